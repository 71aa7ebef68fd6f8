/*
 * Checks the BOM model against the test file. Reading fills every table and links rows to their
 * panels and operations, and ParseTimber turns rows into timbers with ends, shapes, holes and
 * operations. NormaliseData numbers groups and lengths and builds index rows with pictures, and a
 * second run rebuilds them rather than adding to them. DataVersion falls back when no version is
 * stored, and saved data reads back with its index rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM;
using Xunit;

namespace NCData.Tests
{
    public class BomModelTests
    {
        [Fact]
        public void BomFileFillsEveryTable()
        {
            BomDataSet ds = Bom.Read();
            Assert.Equal("P100", ds.Project[0].ProjectNumber);
            Assert.Equal("G1", ds.Groups.Single().GroupName);
            // These counts are those of data/bom.xml; changing that file means changing them here
            // too.
            Assert.Equal(2, ds.Panel.Rows.Count);
            Assert.Equal(7, ds.Timber.Rows.Count);
            Assert.Equal(4, ds.Plate.Rows.Count);
            Assert.Equal(6, ds.PlateShape.Rows.Count);
            Assert.Equal(3, ds.PlateHole.Rows.Count);
            Assert.Equal(3, ds.PlateDims.Rows.Count);
            Assert.Equal("4.0", ds.AppData.Single().BOMDataVersion);
            Assert.IsType<BomDataSet.TimberRow>(ds.Timber.Rows[0]);

            BomDataSet.TimberRow beam = ds.Timber.Single(t => t.TimberId == "2B02");
            // PanelRow follows the timber-to-panel relation: 2B02 sits on W2, which has two
            // copies.
            Assert.Equal("W2", beam.PanelRow.Name);
            Assert.Equal(2, beam.PanelRow.Copies);
            // 1A03 carries three operation rows; the next test reads them as types -1, 1 and 3.
            Assert.Equal(3, ds.Timber.Single(t => t.TimberId == "1A03").GetTimberNCOperationRows().Length);
            BomDataSet.PlateRow sheet = ds.Plate.Single(p => p.PlateID == "PL03");
            Assert.Equal("P-W2", sheet.PanelRow.PanelID);
            Assert.Equal("PL03", sheet.Field<string>("PlateId"));
        }

        [Fact]
        public void ParseTimberTurnsTheRowIntoATimber()
        {
            BomDataSet ds = Bom.Read();
            Timber rafter = Timber.ParseTimber(ds.Timber.Single(t => t.TimberId == "1A03"));
            Assert.Equal("S2", rafter.Code);
            Assert.Equal(45, rafter.H);
            Assert.Equal(95, rafter.B);
            Assert.Equal(3000, rafter.Length);
            // The two side ends carry opposite codes, 2 on the left and -2 on the right.
            Assert.Equal(2, rafter.SideLeftEnd.Code);
            Assert.Equal(-2, rafter.SideRightEnd.Code);
            // Angles are compared to nine decimal places, so a tiny floating-point error in a
            // converted angle still passes.
            Assert.Equal(60, rafter.SideLeftEnd.Alfa, 9);
            Assert.Equal(120, rafter.SideRightEnd.Alfa, 9);
            Assert.Equal(15, rafter.SideLeftEnd.Inclin, 9);
            Assert.Equal(1, rafter.TopLeftEnd.Code);
            Assert.Empty(rafter.TopShape);
            Assert.Empty(rafter.TopShapeHoles);
            Assert.Equal(new[] { -1, 1, 3 }, rafter.NCOperations.Select(o => o.OperationType).OrderBy(o => o));
            TimberNCOperation drill = rafter.NCOperations.Single(o => o.OperationType == 3);
            Assert.Equal(2, drill.ReferenceSide);
            Assert.Equal(1500, drill.LengthX);
            Assert.Equal(22.5, drill.CrossMeasY);
            Assert.Equal(16, drill.DrillDiam);
            Assert.Equal(95, drill.HoleDepth);

            Timber beam = Timber.ParseTimber(ds.Timber.Single(t => t.TimberId == "1A04"));
            Assert.Equal(7, beam.SideLeftEnd.Code);
            Assert.Equal(45, beam.SideLeftEnd.Beta, 9);
            Assert.Equal(20, beam.SideLeftEnd.A);
            Assert.Equal(30, beam.SideLeftEnd.B);
            // Read with the next line, the top outline is (0,0), (3600,0), (3600,45), (1800,60),
            // (0,45): a five-point shape rising to 60 at mid-length.
            Assert.Equal(new[] { 0, 3600, 3600, 1800, 0.0 }, beam.TopShape.Select(p => p.X));
            Assert.Equal(new[] { 0, 0, 45, 60, 45.0 }, beam.TopShape.Select(p => p.Y));
            Assert.Empty(beam.SideShape);
            // Two holes at X 600 and 3000, both at Y 22.5 with radius 8.
            Assert.Equal(new[] { 600, 3000.0 }, beam.TopShapeHoles.Select(h => h.X));
            Assert.All(beam.TopShapeHoles, h => { Assert.Equal(22.5, h.Y); Assert.Equal(8, h.Radius); });
            Assert.True(beam.NCOperations.Single().OpenLap);

            Timber cs = Timber.ParseTimber(ds.Timber.Single(t => t.TimberId == "2B02"));
            Assert.Equal(4, cs.CSShape.Count);
            Assert.Empty(cs.NCOperations);
        }

        [Fact]
        public void NormaliseDataNumbersGroupsLengthsAndPictures()
        {
            qBom bom = Bom.Load();
            BomDataSet ds = bom.GetData();
            Func<string, BomDataSet.TimberRow> tim = id => ds.Timber.Single(t => t.TimberId == id);

            // Alike timbers share a group number; "Rect" shapes are numbered before "Shaped".
            Assert.Equal(new[] { 1, 1, 1 }, new[] { "1A01", "1A02", "2B01" }.Select(id => tim(id).Field<int>("ReflDx")));
            // The other four each get a number of their own, 2 to 5 in the order listed.
            Assert.Equal(new[] { 2, 3, 4, 5 }, new[] { "1A03", "2B02", "2B03", "1A04" }.Select(id => tim(id).Field<int>("ReflDx")));
            // Equal lengths in a group share a length number; the numbers run on across groups,
            // so two groups of the same length still get two numbers.
            Assert.Equal(new[] { 1, 1, 2, 3, 4, 5, 6 }, new[] { "1A01", "1A02", "2B01", "1A03", "2B02", "2B03", "1A04" }.Select(id => tim(id).TimlDx));
            // Five index rows, one for each group number 1 to 5.
            Assert.Equal(5, ds.TimberIndex.Rows.Count);
            // Group 2 is 1A03 alone; its side ends 2 and -2 and its top-left end 1 match the first
            // three of the slash-joined end codes.
            Assert.Equal("2/-2/1/1", ds.TimberIndex.Single(i => i.Field<int>("RefIDx") == 2).Field<string>("EndCodes"));
            Assert.NotNull(tim("1A03").TimberIndexRow.ImageTop);
            Assert.NotNull(tim("1A03").TimberIndexRow.ImageSide);
            // 1A03 has no cross-section shape and so no cross-section picture, while 2B02, which
            // has one, gets it.
            Assert.Null(tim("1A03").TimberIndexRow.ImageCS);
            Assert.NotNull(tim("2B02").TimberIndexRow.ImageCS);
            // 1A04's top picture, decoded back from its stored bytes, is 400 pixels wide.
            using (var img = Image.FromStream(new MemoryStream(tim("1A04").TimberIndexRow.ImageTop)))
                Assert.Equal(400, img.Width);

            // One index row per plate group; a plain rectangle gets no picture.
            Func<string, BomDataSet.PlateRow> plate = id => ds.Plate.Single(p => p.PlateID == id);
            // PL04 comes first with group 1; PL01 and PL02 share group 2.
            Assert.Equal(new[] { 1, 2, 2, 3 }, new[] { "PL04", "PL01", "PL02", "PL03" }.Select(id => plate(id).RefIDx));
            Assert.Equal(3, ds.PlateIndex.Rows.Count);
            Assert.NotNull(plate("PL04").PlateIndexRow.Image);
            Assert.Null(plate("PL01").PlateIndexRow.Image);
            Assert.NotNull(plate("PL03").PlateIndexRow.Image);

            // A second run rebuilds the numbers and index rows rather than adding to them.
            bom.NormaliseData();
            Assert.Equal(5, ds.TimberIndex.Rows.Count);
            Assert.Equal(3, ds.PlateIndex.Rows.Count);
            // 1A04 keeps length number 6, so the numbering restarts rather than running on from
            // the first run.
            Assert.Equal(6, tim("1A04").TimlDx);
        }

        [Fact]
        public void DataVersionFallsBackToOnePointZero()
        {
            // Without normalising, the version stored in the file's AppData row, 4.0, is returned.
            Assert.Equal("4.0", Bom.Load(false).DataVersion());
            var bom = new qBom();
            bom.SetData(new BomDataSet());
            // An empty data set has no stored version, so 1.0 is returned.
            Assert.Equal("1.0", bom.DataVersion());
        }

        [Fact]
        public void SaveDataReadsBack()
        {
            qBom bom = Bom.Load();
            // A GUID in the name keeps each run's file apart in the shared temp folder.
            string file = Path.Combine(Path.GetTempPath(), "ncdata-save-" + Guid.NewGuid().ToString("N") + ".xml");
            bom.SaveData(file);
            var back = new BomDataSet();
            back.ReadXml(file, XmlReadMode.ReadSchema);
            Assert.Equal(7, back.Timber.Rows.Count);
            Assert.Equal(5, back.TimberIndex.Rows.Count);
            // Through the restored relation, 1A03's index row still has RefIDx 2, the group number
            // NormaliseData gave it.
            Assert.Equal(3, back.Timber.Single(t => t.TimberId == "1A03").TimberIndexRow.Field<int>("RefIDx") + 1);
            Assert.NotNull(back.Timber.Single(t => t.TimberId == "1A03").TimberIndexRow.ImageTop);
        }
    }
}
