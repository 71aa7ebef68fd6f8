/*
 * Unit tests check the angle and compare helpers and the report-set reader against fixed inputs,
 * so each assertion is also a worked example of a range or tolerance rule. The report test writes
 * an info.xml into a fresh temp folder and reads it. It then changes two Checked flags, saves, and
 * reads the file a second time.
 */
using System;
using System.IO;
using System.Linq;
using FendaTix.AutoCAD.Tools;
using FENDATIX.WOOD.qBOM;
using SELDAREX.NCData;
using Xunit;

namespace NCData.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void AngleToolsWrapAround()
        {
            Assert.Equal(-170, AngleTools.CorrectAnglePosNeg(190));
            // 180 comes back as -180, so this form keeps -180 and drops +180, while 190 loses one
            // turn and becomes -170.
            Assert.Equal(-180, AngleTools.CorrectAnglePosNeg(180));
            Assert.Equal(-10, AngleTools.CorrectAnglePosNeg(-10));
            // The plain form keeps 360 as it is, and -90 gains one turn to become 270.
            Assert.Equal(360, AngleTools.CorrectAngle(360));
            Assert.Equal(270, AngleTools.CorrectAngle(-90));
            Assert.Equal(40, AngleTools.CorrectAngle(400, 0, 90));
            // No whole turn brings 200 into 0..90, and the expected result is 45, the middle of
            // that range; -200 gives 270, the middle of 180..360, in the same way.
            Assert.Equal(45, AngleTools.CorrectAngle(200, 0, 90));
            Assert.Equal(300, AngleTools.CorrectAngle(-60, 180, 360));
            Assert.Equal(270, AngleTools.CorrectAngle(-200, 180, 360));
            Assert.Equal(90, AngleTools.RadToDeg(AngleTools.DegToRad(90)), 9);
        }

        [Fact]
        public void CompareToolsToleranceEdges()
        {
            // The default tolerance lies between 0.005 and 0.02, and a third argument of 0.5 still
            // accepts a gap of exactly 0.5.
            Assert.True(CompareTools.IsSameValue(1.0, 1.005));
            Assert.False(CompareTools.IsSameValue(1.0, 1.02));
            Assert.True(CompareTools.IsSameValue(1.0, 1.5, 0.5));
            // Strict comparisons ignore gaps inside the tolerance, while the OrSame forms accept
            // them.
            Assert.False(CompareTools.IsBigger(1.005, 1));
            Assert.True(CompareTools.IsBiggerOrSame(1.005, 1));
            Assert.True(CompareTools.IsBigger(1.02, 1));
            Assert.False(CompareTools.IsSmaller(0.995, 1));
            Assert.True(CompareTools.IsSmallerOrSame(0.995, 1));
            Assert.True(CompareTools.IsSmaller(0.98, 1));
        }

        [Fact]
        public void CompareToolsAnglesWrapOneTurn()
        {
            // An angle just under one turn loses a turn and becomes -0.0005; 5π loses only one
            // turn and ends at 3π, not π.
            double v = 2 * Math.PI - 0.0005;
            CompareTools.CorrectAngle(ref v);
            Assert.Equal(-0.0005, v, 9);
            double far = 5 * Math.PI;
            CompareTools.CorrectAngle(ref far);
            Assert.Equal(3 * Math.PI, far, 9);
            // Angles that differ by a whole turn count as the same, and -0.1 is expected to rank
            // above 0.1.
            Assert.True(CompareTools.IsSameAngle(-Math.PI / 2, 3 * Math.PI / 2));
            Assert.True(CompareTools.IsBiggerAngle(-0.1, 0.1));
            Assert.False(CompareTools.IsSmallerAngle(0, 2 * Math.PI));
            Assert.True(CompareTools.IsSmallerOrSameAngle(0.0005, 0));
        }

        [Fact]
        public void XmlReportSetReadsBooksAndSavesCheckedState()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ncdata-reports-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            string info = dir + "info.xml";
            File.WriteAllText(info,
                "<ReportSet Name=\"Set\">" +
                "<ReportBook Name=\"Timber\">" +
                "<Report Name=\"Title\" FileName=\"title.frx\" Type=\"title_report\" Logo=\"logo.png\" IsOrder=\"true\" Checked=\"true\"/>" +
                "<Group><Report Name=\"List\" FileName=\"list.frx\" Type=\"table_report\" DataSource=\"Timber,Plate\"/></Group>" +
                "</ReportBook>" +
                "<ReportBook Name=\"Plates\"><Report Name=\"Pic\" FileName=\"pic.frx\" Type=\"picture_report\" IsOrder=\"yes\"/>" +
                "<Report Name=\"Other\" FileName=\"o.frx\" Type=\"other\"/></ReportBook>" +
                "</ReportSet>");

            var set = new XmlReportSet(info);
            Assert.Equal("Set", set.ReportSetName);
            Assert.Equal(new[] { "Timber", "Plates" }, set.Books.Select(b => b.BookName));
            var title = set.Books[0].Reports[0];
            var list = set.Books[0].Reports[1];
            // FileName and Logo come back joined to the info.xml folder.
            Assert.Equal(dir + "title.frx", title.FileName);
            Assert.Equal(dir + "logo.png", title.Logo);
            // The image index follows Type: title_report gives 1, table_report gives 2 and
            // picture_report gives 3.
            Assert.Equal(1, title.ImageIndex);
            Assert.True(title.IsOrder);
            Assert.True(title.Checked);
            Assert.Equal(2, list.ImageIndex);
            Assert.Equal(new[] { "Timber", "Plate" }, list.DataSource);
            Assert.False(list.Checked);
            Assert.Equal(2, set.Books[0].Nodes.Count);
            var pic = set.Books[1].Reports[0];
            Assert.Equal(3, pic.ImageIndex);
            // IsOrder="yes" reads as false, unlike "true" on the title report.
            Assert.False(pic.IsOrder);
            Assert.NotEqual(3, set.Books[1].Reports[1].ImageIndex);

            // Each change goes through SetChecked before Save, so the second read sees it.
            title.Checked = false;
            title.SetChecked();
            list.Checked = true;
            list.SetChecked();
            set.Save();
            var again = new XmlReportSet(info);
            Assert.False(again.Books[0].Reports[0].Checked);
            Assert.True(again.Books[0].Reports[1].Checked);

            Assert.ThrowsAny<Exception>(() => new XmlReportSet(dir + "missing" + Path.DirectorySeparatorChar + "info.xml"));
        }
    }
}
