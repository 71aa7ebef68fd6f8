/*
 * Tests the plate writers: the DXF entity records of DXFExport, spliced into a template file and
 * read back, and the semicolon-separated file of CSVExport. Entities turns DXF text into
 * group-code/value pairs and groups them under each code-0 entity between the ENTITIES header and
 * ENDSEC, and At reads one group's value from an entity. The DXF test checks the outline polyline,
 * vertices and circles of a shaped plate and of a rectangle, and that a plate with no points gives
 * null. The CSV test writes plates into a fresh temporary folder, then checks the header, one data
 * line and the result for a missing folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using SELDAREX.NCData.PlatesCSV;
using SELDAREX.NCData.PlatesDXF;
using Xunit;

namespace NCData.Tests
{
    public class PlateExportTests
    {
        // The entities of a DXF file as (type, group code/value pairs), read the way a DXF reader
        // reads it: a group code line, then its value line.
        static List<(string Type, List<(int Code, string Value)> Groups)> Entities(string dxf)
        {
            string[] l = dxf.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            var pairs = new List<(int, string)>();
            // Lines are taken two at a time; the bound drops a last unpaired line, such as the
            // empty one after a final newline, and int.Parse throws if a misaligned value lands on
            // a code line.
            for (int i = 0; i + 1 < l.Length; i += 2) pairs.Add((int.Parse(l[i].Trim()), l[i + 1].Trim()));
            Assert.Equal((0, "EOF"), pairs.Last());
            // If there is no ENTITIES header, IndexOf gives -1, so start is 0 and the scan begins
            // at the first pair.
            int start = pairs.IndexOf((2, "ENTITIES")) + 1;
            int end = pairs.IndexOf((0, "ENDSEC"));
            var entities = new List<(string, List<(int, string)>)>();
            for (int i = start; i < end; i++)
            {
                // A group with code 0 opens a new entity, and every other group joins the last one
                // opened.
                if (pairs[i].Item1 == 0) entities.Add((pairs[i].Item2, new List<(int, string)>()));
                else entities.Last().Item2.Add(pairs[i]);
            }
            return entities;
        }

        static string Dxf(BomDataSet.PlateRow plate)
        {
            string template = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template.ncdxf"));
            return template.Replace("$ENTITYREPLACEMENTPART$", new DXFExport().CreateDXFEntityRecord(plate));
        }

        static string At(List<(int Code, string Value)> g, int code)
        {
            return g.Single(p => p.Code == code).Value;
        }

        [Fact]
        public void DxfEntitiesAreThePlatesOwnOutlineAndHoles()
        {
            BomDataSet ds = Bom.Read();
            var shaped = Entities(Dxf(ds.Plate.Single(p => p.PlateID == "PL04")));
            Assert.Equal(new[] { "POLYLINE", "VERTEX", "VERTEX", "VERTEX", "VERTEX", "VERTEX", "VERTEX", "SEQEND", "CIRCLE", "CIRCLE" }, shaped.Select(e => e.Type));
            // Group 70 with value 1 marks the polyline as closed in DXF, so no vertex repeats the
            // first point.
            Assert.Equal("1", At(shaped[0].Groups, 70));
            Assert.Equal(new[] { "0.0,0.0", "1200.0,0.0", "1200.0,1000.0", "600.0,1000.0", "600.0,2600.0", "0.0,2600.0" },
                shaped.Where(e => e.Type == "VERTEX").Select(e => At(e.Groups, 10) + "," + At(e.Groups, 20)));
            Assert.Equal(new[] { "300.0,300.0,10.0", "900.0,500.0,10.0" },
                shaped.Where(e => e.Type == "CIRCLE").Select(e => At(e.Groups, 10) + "," + At(e.Groups, 20) + "," + At(e.Groups, 40)));

            var rectangle = Entities(Dxf(ds.Plate.Single(p => p.PlateID == "PL01")));
            Assert.Equal(new[] { "POLYLINE", "VERTEX", "VERTEX", "VERTEX", "VERTEX", "SEQEND" }, rectangle.Select(e => e.Type));
            // Index 0 is the POLYLINE itself, so index 3 is the third vertex, the corner opposite
            // the origin.
            Assert.Equal("2400.0,1200.0", At(rectangle[3].Groups, 10) + "," + At(rectangle[3].Groups, 20));

            BomDataSet.PlateRow empty = ds.Plate.Single(p => p.PlateID == "PL02");
            empty.PointsStr = "";
            Assert.Null(new DXFExport().CreateDXFEntityRecord(empty));
        }

        [Fact]
        public void CsvHasTheHeaderAndOneLinePerPlate()
        {
            BomDataSet ds = Bom.Read();
            List<BomDataSet.PlateRow> plates = ds.Plate.Where(p => p.PlateID != "PL04").ToList();
            // The trailing separator is needed because the test builds file paths by plain
            // concatenation of dir and file name.
            string dir = Path.Combine(Path.GetTempPath(), "ncdata-csv-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            var exp = new CSVExport();
            Assert.True(exp.CreateCsv(dir, "plates.csv", plates));
            // Blank lines are dropped, leaving the header plus three plate lines.
            string[] lines = File.ReadAllLines(dir + "plates.csv").Where(l => l != "").ToArray();
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("Ibom ID;Copies;Art NR;Code;Length;Width;X1;Y1;", lines[0]);
            Assert.Equal("0;1;OSB-12;OSB-H;2400;1200;0;0;2400;0;2400;1200;0;1200", lines[3]);

            // For a folder that does not exist, CreateCsv returns false and creates no file.
            Assert.False(exp.CreateCsv(dir + "missing" + Path.DirectorySeparatorChar, "plates.csv", plates));
            Assert.False(File.Exists(dir + "missing" + Path.DirectorySeparatorChar + "plates.csv"));
        }
    }
}
