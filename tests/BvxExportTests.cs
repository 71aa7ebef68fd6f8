using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.qBOM;
using SELDAREX.NCData.HundeggerBVX;
using Xunit;
using static NCData.Tests.Out;

namespace NCData.Tests
{
    /// <summary>The Hundegger writers: XmlExport (BVX 2.0/4.0) and XmlExport2_1 (BVX 2.1).</summary>
    public class BvxExportTests
    {
        static BomDataSet.TimberRow Row(string id)
        {
            return Bom.Read().Timber.Single(t => t.TimberId == id);
        }

        /// <summary>Sets one end (SL, SR, TL or TR) of a row; the data set keeps angles in radians.</summary>
        static void End(BomDataSet.TimberRow r, string end, string code, double alfa = 90, double beta = 90, double a = 0, double c = 0)
        {
            r[end + "_EndCode"] = code;
            r[end + "_Alfa"] = alfa * Math.PI / 180;
            r[end + "_Beta"] = beta * Math.PI / 180;
            r[end + "_A"] = a;
            r[end + "_C"] = c;
        }

        /// <summary>The Operations of the one part that a per-node BVX 2.0/4.0 file of the row holds.</summary>
        static XElement Ops20(BomDataSet.TimberRow row, int version = 4, bool enforce20 = false)
        {
            var x = new XmlExport { Enforce20 = enforce20 };
            x.SetDataVersion(version);
            string dir = Trees.Dir();
            return XDocument.Load(dir + x.CreateXml(Trees.Of(row), dir, "P100", "G1", "W1", false, false)).Descendants("Operations").Single();
        }

        static XElement Ops21(BomDataSet.TimberRow row, int version = 4, bool enforce20 = false)
        {
            var x = new XmlExport2_1 { Enforce20 = enforce20 };
            x.SetDataVersion(version);
            string dir = Trees.Dir();
            return XDocument.Load(dir + x.CreateXml(Trees.Of(row), dir, "P100", "G1", "W1", false, false)).Descendants("Operations").Single();
        }

        [Fact]
        public void JoinedExportCollectsEveryCodeNodeInOneFile()
        {
            qBom bom = Bom.Load();
            BomDataSet ds = bom.GetData();
            var x20 = new XmlExport { bom = bom, GroupName = "G1" };
            var x21 = new XmlExport2_1 { bom = bom, GroupName = "G1" };
            x20.SetDataVersion(4);
            x21.SetDataVersion(4);
            x20.CreateXMLHeader();
            x21.CreateXMLHeader();
            foreach (TreeNode n in Trees.Codes(Trees.Joined(ds)))
            {
                Assert.Equal("", x20.CreatePartsJoined(n, "P100", "G1", false));
                Assert.Equal("", x21.CreatePartsJoined(n, "P100", "G1", false));
            }
            string d20 = Trees.Dir(), d21 = Trees.Dir(), file = x20.AddPartsJoined("P100", "G1");
            Assert.Equal("P100_G1.bvx", file);
            Assert.Equal(file, x21.AddPartsJoined("P100", "G1"));
            x20.SaveXML(d20, file);
            x21.SaveXML(d21, file);

            // Code nodes in tree order (45x145 before 45x95); 1A01 stands for 1A02 as well.
            XElement job = XDocument.Load(d20 + file).Root;
            Assert.Equal(new[] { "AttDefs", "Parts", "Boards" }, job.Elements().Select(e => e.Name.LocalName));
            var parts = job.Element("Parts").Elements("Part").ToList();
            Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005", "0006" }, parts.Select(p => (string)p.Attribute("PartId")));
            Assert.Equal(new[] { "W1 code B1 1", "W2 code B2 1", "W2 code B3 1", "W1 code S1 2", "W2 code S1 1", "W1 code S2 1" },
                Values(parts, "Unit", "Profile", "ReqQuantity"));

            job = XDocument.Load(d21 + file).Root;
            Assert.Equal("2.1", (string)job.Attribute("BvxVersion"));
            Assert.Equal(new[] { "AttDefs", "Parts", "Boards" }, job.Elements().Select(e => e.Name.LocalName));
            parts = job.Element("Parts").Elements("RectangularPart").ToList();
            Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005", "0006" }, parts.Select(p => (string)p.Attribute("PartNo")));
            Assert.Equal(new[] { "Part 0006 1A04", "Part 0004 2B02", "Part 0005 2B03", "Part 0001 1A01", "Part 0002 2B01", "Part 0003 1A03" },
                parts.Select(p => (string)p.Attribute("Name")));
            Assert.Equal(new[] { "3600 145 45 1" }, Values(parts.Take(1), "DimensionX", "DimensionY", "DimensionZ", "ReqQuantity"));

            Assert.Equal(new[] { "1A01", "1A03", "1A04", "2B01", "2B02", "2B03" },
                ds.Timber.Where(t => t.Status == "OK" && t.FileName == file).Select(t => t.TimberId).OrderBy(id => id));
        }

        [Fact]
        public void PerNodeFileIsNamedByPanelArticleSectionAndCode()
        {
            BomDataSet ds = Bom.Load().GetData();
            TreeNode s1 = Trees.Codes(Trees.Joined(ds)).Single(n => n.Text == "S1");
            string dir = Trees.Dir();
            var x20 = new XmlExport();
            var x21 = new XmlExport2_1();
            x20.SetDataVersion(4);
            x21.SetDataVersion(4);

            // By panel: the panel goes into the file name and into every part's name.
            string file = x20.CreateXml(s1, dir, "P100", "G1", "W1", false, false);
            Assert.Equal("P100_G1_W1_C24-45x95_45x95_S1.bvx", file);
            Assert.Equal(new[] { "Part 0001_W1 45x95", "Part 0002_W1 45x95" },
                Values(XDocument.Load(dir + file).Descendants("Part"), "Name", "PartId"));
            Assert.Equal(file, ds.Timber.Single(t => t.TimberId == "2B01").FileName);
            Assert.Equal(file, x21.CreateXml(s1, Trees.Dir(), "P100", "G1", "W1", false, false));

            // Joined: no panel in the file name; each part carries its own panel.
            file = x20.CreateXml(s1, dir, "P100", "G1", "W1", true, false);
            Assert.Equal("P100_G1_C24-45x95_45x95_S1.bvx", file);
            Assert.Equal(new[] { "Part 0001_W1", "Part 0002_W2" }, Values(XDocument.Load(dir + file).Descendants("Part"), "Name"));
            dir = Trees.Dir();
            Assert.Equal(file, x21.CreateXml(s1, dir, "P100", "G1", "W1", true, false));
            Assert.Equal(new[] { "1 Part 0001_W1", "2 Part 0002_W2" }, Values(XDocument.Load(dir + file).Descendants("RectangularPart"), "PartNo", "Name"));
        }

        [Fact]
        public void StoredOperationsNeedDataVersionAndNoEnforce20()
        {
            BomDataSet.TimberRow rafter = Row("1A03");
            Func<XElement, string[]> names = ops => ops.Elements().Select(e => e.Name.LocalName).ToArray();
            // Sorted by type: hip/ridge (-1), saw cut (1), drilling (3).
            string[] stored = { "HipRidgeCut", "SawCut", "Drilling" }, ends = { "SawCut", "SawCut" };
            Assert.Equal(stored, names(Ops20(rafter)));
            Assert.Equal(stored, names(Ops21(rafter)));
            Assert.Equal(ends, names(Ops20(rafter, enforce20: true)));
            Assert.Equal(ends, names(Ops21(rafter, enforce20: true)));
            Assert.Equal(ends, names(Ops20(rafter, 1)));
            Assert.Equal(ends, names(Ops21(rafter, 1)));
        }

        [Fact]
        public void HipRidgeLapAndDrillingOperations()
        {
            BomDataSet.TimberRow rafter = Row("1A03");
            XElement ops = Ops20(rafter);
            Assert.Equal(new[] { "1 30 25 45 0" }, Values(ops.Elements("HipRidgeCut"), "ReferenceSide", "Angle1", "Angle2", "HipHeight", "CrossMeas"));
            Assert.Equal(new[] { "Right 60 90 0" }, Values(ops.Elements("SawCut"), "Orientation", "Angle", "Bevel", "LengthMeas"));
            Assert.Equal(new[] { "2 16 1500 22.5 95" }, Values(ops.Elements("Drilling"), "ReferenceSide", "DrillDiam", "LengthMeas", "CrossMeas1", "HoleDepth"));
            Assert.Equal(new[] { "2 16 1500 22.5 95 90" }, Values(Ops21(rafter).Elements("Drilling"), "FrameId", "DrillDiam", "X", "Y", "HoleDepth", "RotationZ"));
            // BVX 2.1 turns side 2 into frame 4 (Y = Z·tan(90 - angle)) and side 4 into frame 2
            // (without an angle Y = H - Z·tan(90 - bevel)); the section's B is the height.
            BomDataSet.TimberNCOperationRow hip = rafter.GetTimberNCOperationRows().Single(o => o.OperationType == -1);
            hip.ReferenceSide = 2;
            Assert.Equal(new[] { "4 30 45 95 0 77.94" }, Values(Ops21(rafter).Elements("HipRidgeCut"), "FrameId", "Angle1", "Angle2", "Height", "X", "Y"));
            hip.ReferenceSide = 4;
            hip.Angle = 0;
            Assert.Equal(new[] { "2 0" }, Values(Ops21(rafter).Elements("HipRidgeCut"), "FrameId", "Y"));

            // The stored lap of 1A04: open, on the left (orientation 1), angle and bevel 90.
            BomDataSet.TimberRow beam = Row("1A04");
            BomDataSet.TimberNCOperationRow lap = beam.GetTimberNCOperationRows().Single();
            string[] lapValues = { "ReferenceSide", "LengthOrientation", "LengthMeas", "CrossMeas2", "Length", "Angle", "Rotation" };
            // An open lap turned towards its offcut grows by |(Z + L·sin b)·sin b| = |(20 - 200)·-1|.
            Assert.Equal(new[] { "3 left 1000 20 380 0 -90" }, Values(Ops20(beam).Elements("Lap"), lapValues));
            Assert.Equal(new[] { "3 1000 0 20 0 90 90" }, Values(Ops21(beam).Elements("Step"), "FrameId", "X", "Y", "Z", "RotationX", "RotationY", "RotationZ"));
            lap.OpenLap = false;
            Assert.Equal(new[] { "3 left 1000 20 200 0 -90" }, Values(Ops20(beam).Elements("Lap"), lapValues));
            // A closed lap is a slot in BVX 2.1; at angle 90 its bevel is mirrored to 360 - 90.
            Assert.Equal(new[] { "3 1000 20 200 270 90" }, Values(Ops21(beam).Elements("Slot"), "FrameId", "X", "Z", "DimensionX", "RotationY", "RotationZ"));
            lap.Orientation = -1;
            Assert.Equal(new[] { "3 center 1000 20 200 180 270" }, Values(Ops20(beam).Elements("Lap"), lapValues));
            lap.OpenLap = true;
            Assert.Equal(new[] { "3 right 1000 20 200 180 270" }, Values(Ops20(beam).Elements("Lap"), lapValues));

            // On the end-code path the top-shape holes are drilled from the right end:
            // X 600 becomes 3600 - 600, and the diameter is twice the radius 8.
            string[] holes = { "2 16 3000 22.5", "2 16 600 22.5" };
            Assert.Equal(holes, Values(Ops20(beam, enforce20: true).Elements("Drilling"), "ReferenceSide", "DrillDiam", "LengthMeas", "CrossMeas1"));
            Assert.Equal(holes, Values(Ops21(beam, enforce20: true).Elements("Drilling"), "ReferenceSide", "DrillDiam", "LengthMeas", "CrossMeas1"));
        }

        [Fact]
        public void EndCodesCutEachEndFromItsOwnValues()
        {
            Func<XElement, string[]> cuts20 = ops => Values(ops.Elements("SawCut"), "Angle", "Bevel", "CrossMeas1", "CrossMeas2", "LengthMeas");
            Func<XElement, string[]> cuts21 = ops => Values(ops.Elements("SawCut"), "RotationZ", "RotationY", "Y", "Z", "X");

            // 2B02 as the file has it: right end top -2 over side -4, left end top 2 over side 4.
            BomDataSet.TimberRow beam = Row("2B02");
            Assert.Equal(new[] { "0 105 0 0 0", "90 90 115 0 0", "0 105 0 45 4200", "90 90 30 0 4200" }, cuts20(Ops20(beam)));
            Assert.Equal(new[] { "0 75 0 0 0", "0 90 115 0 0", "180 75 0 45 4200", "180 90 30 0 4200" }, cuts21(Ops21(beam)));

            // 1A01 (2400 long, square) given other ends. Right-end cuts sit at 0, left-end cuts at
            // 2400; the left end's top cut follows its own side code and angles, not the right end's.
            var cases = new[]
            {
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "TL", "3", 60, 45, 20); End(r, "SR", "-2", 120); }),
                      C20 = new[] { "120 90 0 0 0", "0 120 0 20 2400", "0 45 0 20 2400" },
                      C21 = new[] { "30 90 0 0 0", "270 120 0 20 2400", "270 45 0 20 2400" } },
                new { Set = (Action<BomDataSet.TimberRow>)(r => End(r, "TL", "4", 60)),
                      C20 = new[] { "0 0 90 0 0", "0 120 0 45 2400" },
                      C21 = new[] { "0 90 90 0 0", "270 120 0 45 2400" } },
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "TL", "-4", 60); End(r, "SR", "-2", 120); }),
                      C20 = new[] { "120 90 0 0 0", "0 120 0 45 2400" },
                      C21 = new[] { "30 90 0 0 0", "270 120 0 45 2400" } },
                // Top ±3 over side ±2: the side cut, then the double top cut at Alfa and Beta.
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "TL", "3", 60, 45, 20); End(r, "SL", "2", 80); }),
                      C20 = new[] { "0 0 90 0 0", "100 90 95 0 2400", "0 60 0 20 2400", "0 45 0 20 2400" },
                      C21 = new[] { "0 90 90 0 0", "170 90 95 0 2400", "270 60 0 20 2400", "270 45 0 20 2400" } },
                // Side -8 at both ends (Alfa 60, A 20, B 10) cuts at B - A - B = 95 - 20 - 10, where 8 cuts at A + B.
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "SR", "-8", 60, a: 20); End(r, "SL", "-8", 60, a: 20); r["SR_B"] = r["SL_B"] = 10.0; }),
                      C20 = new[] { "0 0 90 0 0", "120 90 65 0 0", "0 0 90 0 2400", "120 90 65 0 2400" },
                      C21 = new[] { "0 90 90 0 0", "30 90 65 0 0", "180 90 90 0 2400", "150 90 65 0 2400" } },
                // Any end code 0 squares all four ends.
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "TL", "3", 60, 45, 20); End(r, "SR", "0"); }),
                      C20 = new[] { "0 0 90 0 0", "0 0 90 0 2400" },
                      C21 = new[] { "0 90 90 0 0", "180 90 90 0 2400" } },
            };
            foreach (var c in cases)
            {
                BomDataSet.TimberRow r = Row("1A01");
                c.Set(r);
                Assert.Equal(c.C20, cuts20(Ops20(r)));
                Assert.Equal(c.C21, cuts21(Ops21(r)));
            }

            // A notch longer than 10000 (A 20, length 10400 on a 12000 timber) is sawn as a dado on
            // reference side 1, at the depth of its code: at the right end from -H to 10400, at the
            // left end from 12000 - 10400 - 10000 to 12000 - 10400. Side ±5 takes the length from C,
            // side ±8 from D.
            var notches = new[]
            {
                new { Set = (Action<BomDataSet.TimberRow>)(r => End(r, "SL", "-5", a: 20, c: 10400)), Dado = new[] { "1 -8400 1600 75 75" } },
                new { Set = (Action<BomDataSet.TimberRow>)(r => End(r, "SL", "5", a: 20, c: 10400)), Dado = new[] { "1 -8400 1600 20 20" } },
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "SR", "-8", a: 20); End(r, "SL", "8", a: 20); r["SR_D"] = r["SL_D"] = 10400.0; }),
                      Dado = new[] { "1 -45 10400 75 75", "1 -8400 1600 20 20" } },
                new { Set = (Action<BomDataSet.TimberRow>)(r => { End(r, "SR", "8", a: 20); End(r, "SL", "-8", a: 20); r["SR_D"] = r["SL_D"] = 10400.0; }),
                      Dado = new[] { "1 -45 10400 20 20", "1 -8400 1600 75 75" } },
            };
            string[] dadoValues = { "ReferenceSide", "StartLengthMeas", "EndLengthMeas", "StartCrossMeas", "EndCrossMeas" };
            foreach (var n in notches)
            {
                BomDataSet.TimberRow r = Row("1A01");
                r.Length = 12000;
                n.Set(r);
                Assert.Equal(n.Dado, Values(Ops20(r).Elements("SawDado"), dadoValues));
                Assert.Equal(n.Dado, Values(Ops21(r).Elements("SawDado"), dadoValues));
            }
        }
    }
}
