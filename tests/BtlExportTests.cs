using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.qBOM;
using SELDAREX.NCData.BeamWorksPLX;
using SELDAREX.NCData.Design2MachineBTL;
using Xunit;
using static NCData.Tests.Out;

namespace NCData.Tests
{
    /// <summary>The Design2machine writers (BTLX, plain BTL) and BeamWorks PLX.</summary>
    public class BtlExportTests
    {
        static readonly XNamespace D2m = "https://www.design2machine.com";

        /// <summary>The Processings of the one part a joined BTLX file of the row holds.</summary>
        static XElement Btlx(BomDataSet.TimberRow row, float version = 4)
        {
            var bom = new qBom();
            bom.SetData((BomDataSet)row.Table.DataSet);
            var x = new BtlxExport { bom = bom, DataVersion = version };
            x.CreateXMLHeader();
            x.CreatePartsJoined(Trees.Of(row), "P100", "G1", false);
            string dir = Trees.Dir();
            x.SaveXML(dir, "p.btlx");
            return XDocument.Load(dir + "p.btlx").Descendants(D2m + "Processings").Single();
        }

        /// <summary>The PROCESSKEY and PROCESSPARAMETERS values a joined BTL file of the row holds.</summary>
        static string[] Btl(BomDataSet.TimberRow row, float version = 4)
        {
            var x = new BtlExport { DataVersion = version };
            x.CreatePartsJoined(Trees.Of(row), "P100", "G1", false);
            string dir = Trees.Dir();
            x.SaveBTL(dir, "p.btl");
            return File.ReadAllLines(dir + "p.btl").Where(l => l.StartsWith("PROCESSKEY") || l.StartsWith("PROCESSPARAMETERS"))
                .Select(l => l.Substring(l.StartsWith("PROCESSKEY") ? 13 : 19)).ToArray();
        }

        [Fact]
        public void BtlxJoinedFileHasTheProjectHeaderAndOnePartPerRow()
        {
            qBom bom = Bom.Load();
            BomDataSet ds = bom.GetData();
            ds.Timber.Single(t => t.TimberId == "1A03").Code = "3";   // a numeric code above 1: profiled timber
            var x = new BtlxExport { bom = bom, GroupName = "G1", DataVersion = 4 };
            x.CreateXMLHeader();
            foreach (TreeNode n in Trees.Codes(Trees.Joined(ds)))
                Assert.Equal("", x.CreatePartsJoined(n, "P100", "G1", false));
            string dir = Trees.Dir(), file = x.AddPartsJoined("P100", "G1");
            Assert.Equal("P100_G1.btlx", file);
            x.SaveXML(dir, file);

            XElement btlx = XDocument.Load(dir + file).Root;
            Assert.Equal(D2m + "BTLx", btlx.Name);
            Assert.Equal("2.0.0", (string)btlx.Attribute("Version"));
            Assert.Equal(new[] { D2m + "FileHistory", D2m + "Project" }, btlx.Elements().Select(e => e.Name));
            XElement project = btlx.Element(D2m + "Project");
            Assert.Equal(new[] { "Test house|P100|Timber Frame Ltd|automatic" },
                new[] { project }.Select(p => string.Join("|", new[] { "Name", "Number", "Customer", "ProcessingQuality" }.Select(a => (string)p.Attribute(a)))));
            var parts = project.Element(D2m + "Parts").Elements(D2m + "Part").ToList();
            Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005", "0006" }, parts.Select(p => (string)p.Attribute("SingleMemberNumber")));
            Assert.Equal(new[] { "W1 G1 1 3600", "W2 G1 1 4200", "W2 G1 1 3600", "W1 G1 2 2400", "W2 G1 1 2700", "W1 G1 1 3000" },
                Values(parts, "ElementNumber", "Group", "Count", "Length"));
            Assert.Equal(new[] { null, null, null, null, null, "geprofileerd hout" }, parts.Select(p => (string)p.Attribute("Annotation")));
            Assert.Equal("P100_G1.btlx", ds.Timber.Single(t => t.TimberId == "2B03").FileName);

            // By panel, a node gets its own file named like the BVX ones.
            TreeNode s1 = Trees.Codes(Trees.Joined(ds)).Single(n => n.Text == "S1");
            Assert.Equal("P100_G1_W1_C24-45x95_45x95_S1.btlx", x.CreateXml(s1, dir, "P100", "G1", "W1", false, false));
            Assert.Equal("P100_G1_C24-45x95_45x95_S1.btlx", x.CreateXml(s1, dir, "P100", "G1", "W1", true, false));
            // That file holds a Part for each of the node's rows: 1A01, 1A02 and 2B01 in the
            // tree built again above.
            Assert.Equal(Enumerable.Repeat("W1 45x95 1", 3), Values(XDocument.Load(dir + "P100_G1_W1_C24-45x95_45x95_S1.btlx")
                .Root.Element("Job").Element("Parts").Elements("Part"), "Name", "PartId", "ReqQuantity"));
        }

        [Fact]
        public void BtlFileHasTheProjectHeaderAndAPartBlockPerRow()
        {
            qBom bom = Bom.Load();
            BomDataSet ds = bom.GetData();
            TreeNode s1 = Trees.Codes(Trees.Joined(ds)).Single(n => n.Text == "S1");
            var x = new BtlExport { bom = bom, GroupName = "G1", DataVersion = 4 };
            string dir = Trees.Dir();
            x.CreateBTLHeader(dir, "P100_G1.btl");
            Assert.Equal("P100_G1.btl", x.CreateParts(s1, "P100", "G1", false));
            x.SaveBTL(dir, "P100_G1.btl");

            string[] lines = File.ReadAllLines(dir + "P100_G1.btl");
            Assert.Equal(new[] { "VERSION: \"BTL V10.6\"", "BUILD:   \"10600\"", "[GENERAL]", "PROJECTNUMBER: \"P100\"", "PROJECTNAME:   \"Test house\"" }, lines.Take(5));
            Assert.Contains("CUSTOMER:      \"Timber Frame Ltd\"", lines);
            Assert.Contains("EXPORTFILE:    \"" + dir + "P100_G1.btl\"", lines);
            // One block per row (1A01 and 2B01), sizes in tenths; a UID per timber the row stands
            // for, its id read as hex: 1A01 and 1A02 for the first, 2B01 for the second.
            Assert.Equal(2, lines.Count(l => l == "[PART]"));
            Assert.Equal(new[] { "1", "2" }, lines.Where(l => l.StartsWith("SINGLEMEMBERNUMBER:")).Select(l => l.Substring(20)));
            Assert.Equal(new[] { "00024000", "00027000" }, lines.Where(l => l.StartsWith("LENGTH:")).Select(l => l.Substring(20)));
            Assert.Equal(new[] { "6657", "6658", "11009" }, lines.Where(l => l.StartsWith("UID:")).Select(l => l.Substring(20)));
            Assert.Equal(new[] { "2", "1" }, lines.Where(l => l.StartsWith("COUNT:")).Select(l => l.Substring(20)));
            Assert.Equal("P100_G1.btl", ds.Timber.Single(t => t.TimberId == "2B01").FileName);

            // By panel, the node gets its own file holding a Part for each row.
            string file = x.CreateXml(s1, dir, "P100", "G1", "W1", false, false);
            Assert.Equal(new[] { "W1 45x95 2", "W1 45x95 1" }, Values(XDocument.Load(dir + file)
                .Root.Element("Job").Element("Parts").Elements("Part"), "Name", "PartId", "ReqQuantity"));
        }

        [Fact]
        public void PlxJoinedFileNumbersEveryProduct()
        {
            qBom bom = Bom.Load();
            BomDataSet ds = bom.GetData();
            var x = new PlxExport { bom = bom, GroupName = "G1", DataVersion = 4 };
            x.CreateXMLHeader();
            foreach (TreeNode n in Trees.Codes(Trees.Joined(ds)))
                Assert.Equal("", x.CreatePartsJoined(n, "P100", "G1", false));
            string dir = Trees.Dir();
            x.SaveXML(dir, "P100_G1.plx");

            var products = XDocument.Load(dir + "P100_G1.plx").Root.Elements("Product").ToList();
            Assert.Equal(new[] { "1 3600 145 45", "1 4200 145 45", "1 3600 145 45", "2 2400 95 45", "1 2700 95 45", "1 3000 95 45" },
                Values(products, "Todo", "Length", "Width", "Height"));
            Assert.Equal(new[] { "P100 Part 0001 G1 W1", "P100 Part 0006 G1 W1" },
                new[] { products[0], products[5] }.Select(p => string.Join(" ", p.Element("UserColumnsList").Descendants("item").Select(i => (string)i.Attribute("value")))));
            // 1A03's saw settings: its left end (side 2 at 60°) as group A1, its right end
            // (side -2 at 120°) as group D1 with the section's width; square tops give bevel 90.
            Assert.Equal(new[] { "A1_a 0", "A1_b 0", "A1_angle 60", "A1_bevel 90", "D1_a 0", "D1_b 95", "D1_angle 120", "D1_bevel 90" },
                Values(products[5].Element("ToolProductParamsList").Descendants("item"), "key", "value"));
            Assert.Equal("P100_G1.plx", ds.Timber.Single(t => t.TimberId == "1A03").FileName);

            TreeNode s1 = Trees.Codes(Trees.Joined(ds)).Single(n => n.Text == "S1");
            Assert.Equal("P100_G1_W1_C24-45x95_45x95_S1.plx", x.CreateXml(s1, dir, "P100", "G1", "W1", false, false));

            // A top-right end of code -2 bevels by its own angle, as the left end does: 60 stays 60.
            BomDataSet.TimberRow rafter = ds.Timber.Single(t => t.TimberId == "1A03");
            rafter["TR_EndCode"] = "-2";
            rafter["TR_Alfa"] = Math.PI / 3;
            string file = x.CreateXml(Trees.Of(rafter), dir, "P100", "G1", "W1", false, false);
            Assert.Equal(new[] { "D1_bevel 60" }, Values(XDocument.Load(dir + file).Descendants("item").Where(i => (string)i.Attribute("key") == "D1_bevel"), "key", "value"));
        }

        [Fact]
        public void StoredOperationsBecomeBtlxProcessingsAndBtlProcesses()
        {
            BomDataSet.TimberRow rafter = Bom.Read().Timber.Single(t => t.TimberId == "1A03");
            // Before data version 4 no operation is written.
            Assert.Empty(Btlx(rafter, 3.9f).Elements());
            Assert.Empty(Btl(rafter, 3.9f));

            // Sorted by type: the hip/ridge cut (-1), the saw cut, the drilling.
            XElement p = Btlx(rafter);
            Assert.Equal(new[] { "LongitudinalCut", "JackRafterCut", "Drilling" }, p.Elements().Select(e => e.Name.LocalName));
            Assert.Equal(new[] { "2 start 0 120 90" }, Values(p.Elements(D2m + "JackRafterCut"), "ReferencePlaneID", "Orientation", "StartX", "Angle", "Inclination"));
            Assert.Equal(new[] { "1 1500 22.5 180 95 16" }, Values(p.Elements(D2m + "Drilling"), "ReferencePlaneID", "StartX", "StartY", "Inclination", "Depth", "Diameter"));
            string[] btl = Btl(rafter);
            Assert.Equal(new[] { "4-010-0        Longitudinal Cut", "2-010-3        Cut", "3-040-2        Drilling" }, btl.Where((l, i) => i % 2 == 0));
            Assert.Contains("P06:00000600   P07:00000900", btl[3]);
            Assert.EndsWith("P11:00000950P12:00000160", btl[5]);

            // A hip/ridge cut on side 2 at an angle of 30: from plane 4 (BTLX) or 3 (BTL), inclined 90 - 30.
            BomDataSet.TimberNCOperationRow hip = rafter.GetTimberNCOperationRows().Single(o => o.OperationType == -1);
            hip.ReferenceSide = 2;
            Assert.Equal(new[] { "4 45 60" }, Values(Btlx(rafter).Elements(D2m + "LongitudinalCut"), "ReferencePlaneID", "StartY", "Inclination"));
            Assert.Equal("4-010-3        Longitudinal Cut", Btl(rafter)[0]);
            // On side 4 without an angle it mirrors side 2: from plane 3 (BTLX) or 2 (BTL), the
            // depth 45 projected through a bevel of 60, 45·tan 30.
            hip.ReferenceSide = 4;
            hip.Angle = 0;
            hip.Bevel = 60;
            Assert.Equal(new[] { "3 25.98 60" }, Values(Btlx(rafter).Elements(D2m + "LongitudinalCut"), "ReferencePlaneID", "StartY", "Inclination"));
            Assert.Equal("4-010-2        Longitudinal Cut", Btl(rafter)[0]);
            Assert.StartsWith("P01:00000000   P02:00000260", Btl(rafter)[1]);
            // A drilling on side 3 without a depth: BTLX keeps 0, BTL drills through the height.
            BomDataSet.TimberNCOperationRow drill = rafter.GetTimberNCOperationRows().Single(o => o.OperationType == 3);
            drill.ReferenceSide = 3;
            drill.HoleDepth = 0;
            Assert.Equal(new[] { "4 0" }, Values(Btlx(rafter).Elements(D2m + "Drilling"), "ReferencePlaneID", "Depth"));
            Assert.Equal("3-040-3        Drilling", Btl(rafter)[4]);
            Assert.Contains("P11:00000450", Btl(rafter)[5]);

            // 1A04's lap on side 3, orientation 1, bevel 0. At angle 90 it trims the whole end.
            BomDataSet.TimberRow beam = Bom.Read().Timber.Single(t => t.TimberId == "1A04");
            BomDataSet.TimberNCOperationRow lap = beam.GetTimberNCOperationRows().Single();
            lap.Bevel = 0;
            string[] lapValues = { "ReferencePlaneID", "Orientation", "StartX", "StartY", "Angle", "Inclination", "Length", "Width", "Depth" };
            Assert.Equal(new[] { "2 end 3600 0 90 90 3600 200 20" }, Values(Btlx(beam).Elements(D2m + "Lap"), lapValues));
            Assert.Equal(new[] { "3-030-3        Lap Joint (end)" }, Btl(beam).Take(1));
            // At angle 30 and bevel 15 an open lap across the width starts at X - H/2·tan 30 +
            // Z·tan 15, grows by |(Z + L·sin -15)·sin -15|, and turns 270 - 30 folded into 0..180;
            // BTL gives the same start and angle.
            lap.Angle = 30;
            lap.Bevel = 15;
            Assert.Equal(new[] { "2 end 992.37 72.5 60 105 208.22 145 20" }, Values(Btlx(beam).Elements(D2m + "Lap"), lapValues));
            Assert.StartsWith("P01:00009924   P02:00000725   P03:00000000   P04:00000320   P06:00000600   P07:00001050", Btl(beam)[1]);
            // A closed lap (bevel 0) starts at its ClosedLap corner, half its length before X.
            lap.Bevel = 0;
            lap.OpenLap = false;
            Assert.Equal(new[] { "2 end 900 72.5 60 90 200 145 20" }, Values(Btlx(beam).Elements(D2m + "Lap"), lapValues));
        }
    }
}
