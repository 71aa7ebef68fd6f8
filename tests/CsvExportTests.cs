using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using Xunit;
using EasyStop = SELDAREX.NCData.EasyStopCSV.CsvExport;
using HaM = SELDAREX.NCData.HaMCSV.CsvExport;

namespace NCData.Tests
{
    /// <summary>The saw-station CSV writers: HaM, TigerStop (both HaMCSV) and EasyStop.</summary>
    public class CsvExportTests
    {
        static TreeNode Node(BomDataSet ds, string code)
        {
            return Trees.Codes(Trees.Joined(ds)).Single(n => n.Text == code);
        }

        [Fact]
        public void CsvFilesHoldALinePerRowWithBothEnds()
        {
            BomDataSet ds = Bom.Load().GetData();
            TreeNode s2 = Node(ds, "S2");
            string ham = Trees.Dir(), ts = Trees.Dir(), es = Trees.Dir();
            // Joined, as the window calls them: no panel in the name.
            string file = "P100_G1_C24-45x95_45x95_S2.csv";
            Assert.Equal(file, new HaM().CreateHaMCsv(s2, ham, "P100", "G1", "", true));
            Assert.Equal(file, new HaM().CreateTSCsv(s2, ts, "P100", "G1", "", true));
            Assert.Equal(file, new EasyStop().CreateESCsv(s2, es, "P100", "G1", "", true));
            Assert.Equal("OK", ds.Timber.Single(t => t.TimberId == "1A03").Status);

            // 1A03, 3000 long: left end side 2 at 60° (angle 1 = 120, offset 95), right end side -2
            // at 120° (angle 4 = 60, offset 95); the cut length loses 95 / tan 60 at the left.
            string line = "2945.2 95.0 45.0 1 0 0 95.0 45.0 120.00 95.0 90.00 0.0 90.00 0.0 60.00 95.0 3000.0 90.00 90.00 90.00 90.00"
                + string.Concat(Enumerable.Repeat(" 0", 15)) + new string(' ', 15);
            Assert.Equal(new[] { line.Replace(' ', ',') }, File.ReadAllLines(ham + file));
            Assert.Equal(new[] { line.Replace(' ', ';') }, File.ReadAllLines(ts + file));
            Assert.Equal(new[] { "S2;45x95;" + line.Replace(' ', ';') }, File.ReadAllLines(es + file));

            // By panel: the panel follows the group.
            Assert.Equal("P100_G1_W1_C24-45x95_45x95_S2.csv", new HaM().CreateHaMCsv(s2, ham, "P100", "G1", "W1", false));
            Assert.Equal("P100_G1_W1_C24-45x95_45x95_S2.csv", new EasyStop().CreateESCsv(s2, es, "P100", "G1", "W1", false));

            // 1A04: left end side 7 (alfa 60, beta 45, A 20, B 30) gives two angled faces and
            // shortens the cut by (145 - 20 - 30) / tan 45; right end side 9 (alfa 45, A 25) adds
            // a notch at the far end, 145 - 25 deep.
            file = new HaM().CreateHaMCsv(Node(ds, "B1"), ham, "P100", "G1", "", true);
            string[] f = File.ReadAllLines(ham + file).Single().Split(',');
            Assert.Equal("3505.0", f[0]);
            Assert.Equal("135.00 95.0 90.00 0.0 60.00 20.0 135.00 25.0", string.Join(" ", f.Skip(8).Take(8)));
            Assert.Equal("1/90;3600.0;120.0;0.0;0;0;90;90;90;90;0;90", f[47]);

            // The right end reads its own codes. 2B01's side -3 (alfa 60) leaves angle 2 square;
            // 1A01's notch at side 5 (C 300, A 20) ends where its top cut 2 at 45° takes 45 off
            // the cut length, though the left top code is -2. TigerStop keeps the notch's commas.
            ds = Bom.Load().GetData();
            BomDataSet.TimberRow r = ds.Timber.Single(t => t.TimberId == "2B01");
            r["SR_EndCode"] = "-3"; r["SR_Alfa"] = Math.PI / 3; r["SR_Beta"] = Math.PI / 4;
            r = ds.Timber.Single(t => t.TimberId == "1A01");
            r["SR_EndCode"] = "5"; r["SR_A"] = 20.0; r["SR_C"] = 300.0;
            r["TR_EndCode"] = "2"; r["TR_Alfa"] = Math.PI / 4; r["TL_EndCode"] = "-2";
            file = new HaM().CreateTSCsv(Node(ds, "S1"), ts, "P100", "G1", "", true);
            string[][] rows = File.ReadAllLines(ts + file).Select(l => l.Split(';')).ToArray();
            Assert.Equal("2355.0 1/90,2055.0,20.0,300.0,0,0,90,90,90,90,0,90", rows[0][0] + " " + rows[0][47]);
            Assert.Equal("90.00 0.0 90.00 0.0 120.00 95.0", string.Join(" ", rows[1].Skip(10).Take(6)));
            file = new EasyStop().CreateESCsv(Node(ds, "S1"), es, "P100", "G1", "", true);
            rows = File.ReadAllLines(es + file).Select(l => l.Split(';')).ToArray();
            Assert.Equal("2055.0 90.00", rows[0][50] + " " + rows[1][12]);
        }

        [Fact]
        public void RowThatFailsSetTimberIsLeftOutAndMarked()
        {
            // End code 0 fails the side step (SR) or the top step (TL) of 2B01, which shares
            // node S1 with 1A01.
            foreach (string end in new[] { "SR", "TL" })
            {
                BomDataSet ds = Bom.Load().GetData();
                BomDataSet.TimberRow bad = ds.Timber.Single(t => t.TimberId == "2B01"), good = ds.Timber.Single(t => t.TimberId == "1A01");
                bad[end + "_EndCode"] = "0";
                TreeNode s1 = Node(ds, "S1");
                foreach (Func<string, string> write in new Func<string, string>[]
                {
                    d => new HaM().CreateHaMCsv(s1, d, "P100", "G1", "", true),
                    d => new HaM().CreateTSCsv(s1, d, "P100", "G1", "", true),
                    d => new EasyStop().CreateESCsv(s1, d, "P100", "G1", "", true),
                })
                {
                    string dir = Trees.Dir(), file = write(dir);
                    string line = File.ReadAllLines(dir + file).Single();
                    Assert.Contains("2400.0", line);
                    Assert.DoesNotContain("2700.0", line);
                    Assert.Equal("OK " + file, good.Status + " " + good.FileName);
                    Assert.Equal("Failed ", bad.Status + " " + bad.FileName);
                }
            }
        }
    }
}
