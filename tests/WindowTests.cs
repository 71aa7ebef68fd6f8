/*
 * Tests drive the main window without showing it. Each test copies the sample BOM into a new temp
 * folder, builds the form around that copy and reaches its private methods and controls through
 * reflection. Outputs land in a folder beside the copy, named from the project number and group,
 * and the tests check those folders by file name and content. State stays on the form between
 * calls, so later steps in a test see the groupings, checks and data that earlier steps left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.qBOM;
using Microsoft.Win32;
using SELDAREX.NCData;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NCData.Tests
{
    /// <summary>
    /// The window behind its licence check: built and handed the BOM as Program does, then what
    /// Load runs after SetLicense.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Each call gets its own Guid-named folder and BOM copy, so the output folders of
        /// different tests never overlap.
        /// </summary>
        static Form1 Window()
        {
            // The window looks for the DXF template in the folder part of its base directory. The
            // runner's test domain gives that directory without a closing separator, so its folder
            // part is one folder up: the template is put there too.
            string appdir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template.ncdxf"), Path.Combine(appdir, "template.ncdxf"), true);
            string dir = Path.Combine(Path.GetTempPath(), "ncdata-window-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "bom.xml");
            File.Copy(Bom.File, file);
            var ds = new BomDataSet();
            ds.ReadXml(file, System.Data.XmlReadMode.ReadSchema);
            var window = new Form1();
            window.bom = new qBom();
            window.fileName = file;
            window.bom.SetData(ds);
            // ShowBom fills the text boxes and both trees that the tests read; the last test calls
            // it again after changing the data.
            Call(window, "ShowBom");
            return window;
        }

        /// <summary>
        /// Looks up a method by name, public or not; an exception thrown inside the method arrives
        /// wrapped in a TargetInvocationException.
        /// </summary>
        static object Call(Form1 w, string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(w, args);
        }

        static T Get<T>(Form1 w, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w);
        }

        static string Out(Form1 w, string group)
        {
            // The project number is fixed at the sample's P100; once the project number changes,
            // the test builds the path itself.
            return Path.Combine(Path.GetDirectoryName(w.fileName), "P100_" + group) + Path.DirectorySeparatorChar;
        }

        static string[] Files(string dir)
        {
            // A missing folder reads as no files, so an absent output fails the comparison with
            // the expected names instead of throwing.
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        static string Shape(TreeNodeCollection nodes)
        {
            // A leaf gives its text and an inner node gives its text followed by its children in
            // brackets: a root P100 holding size 45x95, with article A and codes S1 and S2, gives
            // P100(45x95(A(S1,S2))).
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Nodes.Count == 0 ? n.Text : n.Text + "(" + Shape(n.Nodes) + ")"));
        }

        /// <summary>
        /// Seven format check boxes: the tests turn all of them on, and they are also the boxes a
        /// refused licence must disable.
        /// </summary>
        static readonly string[] Formats = { "chkHBVX2", "chkBVX4", "chkHaMCSV", "chkD2MBTL", "chkBWPLX", "chkSCM", "chkCSVPlates" };

        [Fact]
        public void CreateWritesEveryFormatIntoTheProjectFolder()
        {
            Form1 w = Window();
            // The click writes under P100_G1, where G1 is the group the window shows in txtOnder.
            w.SetGrouping(2);
            foreach (string f in Formats) Get<CheckBox>(w, f).Checked = true;
            Call(w, "btnCreate_Click", w, EventArgs.Empty);
            string dir = Out(w, "G1");
            foreach (string d in new[] { "bvx2/bvx_sc3", "bvx2/bvx_cambium", "bvx/bvx_sc3", "bvx/bvx_cambium" })
            {
                Assert.Equal(new[] { "P100_G1.bvx" }, Files(dir + d));
                // SC3 files list pieces as Part and Cambium files as RectangularPart, and each
                // file holds six.
                Assert.Equal(6, System.Xml.Linq.XDocument.Load(dir + d + "/P100_G1.bvx").Descendants(d.EndsWith("sc3") ? "Part" : "RectangularPart").Count());
            }
            Assert.Equal(new[] { "P100_G1.btlx" }, Files(dir + "btl/btlx"));
            Assert.Equal(new[] { "P100_G1.btl" }, Files(dir + "btl/btl"));
            Assert.Equal(new[] { "P100_G1.plx" }, Files(dir + "plx"));
            // Each code node yields one CSV named by project, group, article, size and code, and
            // the same five names appear in all three CSV folders.
            string[] csv = { "P100_G1_C24-45x145_45x145_B1.csv", "P100_G1_C24-45x145_45x145_B2.csv", "P100_G1_C24-45x145_45x145_B3.csv", "P100_G1_C24-45x95_45x95_S1.csv", "P100_G1_C24-45x95_45x95_S2.csv" };
            foreach (string d in new[] { "csv_ham", "csv_ts", "csv_es" })
                Assert.Equal(csv, Files(dir + d));
            Assert.Equal(new[] { "P100_G1-GYP-15_GK-W2-2600x1200_001-001.dxf", "P100_G1-OSB-12_OSB-H-W2-1200x2400_003-001.dxf", "P100_G1-OSB-12_OSB-W1-1200x2400_002-001.dxf", "P100_G1-OSB-12_OSB-W1-1200x2400_002-002.dxf" }, Files(dir + "dxf_plates"));
            Assert.Equal(new[] { "P100_G1.csv" }, Files(dir + "csv_plates"));
            // Blank lines are skipped, so the count covers only the four filled lines.
            Assert.Equal(4, File.ReadAllLines(dir + "csv_plates/P100_G1.csv").Count(l => l != ""));
            Assert.All(Get<BindingSource>(w, "timberRowBindingSource").Cast<BomDataSet.TimberRow>(), r => Assert.Equal("OK", r.Status));
        }

        [Fact]
        public void GenerateDataWritesTheFormatsItIsGiven()
        {
            Form1 w = Window();
            w.SetGrouping(0);
            // The formats are given by display name; afterwards the matching box is checked and
            // SCM's is not.
            w.output_formats = new List<string> { "Hundegger BVX 2.0", "Plates CSV" };
            w.GenerateData("G2");
            string dir = Out(w, "G2");
            Assert.Equal(new[] { "bvx2", "csv_plates" }, Directory.GetDirectories(dir).Select(Path.GetFileName).OrderBy(d => d));
            Assert.Equal(new[] { "P100_G2.bvx" }, Files(dir + "bvx2/bvx_sc3"));
            Assert.True(Get<CheckBox>(w, "chkCSVPlates").Checked);
            Assert.False(Get<CheckBox>(w, "chkSCM").Checked);

            // A new project number moves the output folder too.
            Get<TextBox>(w, "txtProjNR").Text = "P200";
            w.GenerateData("G2");
            // The folder now follows the new project number, so the fixed P100 in Out no longer
            // fits.
            Assert.Equal(new[] { "P200_G2.bvx" }, Files(Path.Combine(Path.GetDirectoryName(w.fileName), "P200_G2", "bvx2", "bvx_sc3")));
        }

        [Fact]
        public void GeneratePlateDataWritesThePlateDrawings()
        {
            Form1 w = Window();
            Get<CheckBox>(w, "chkSCM").Checked = true;
            w.SetPlateGrouping(0);
            // Each SetPlateGrouping call redraws the plate tree, as the shape checks further down
            // show.
            w.SetPlateGrouping(1);
            w.GeneratePlateData("G3");
            // GeneratePlateData puts its group into txtOnder, and here it writes the four drawings
            // but no plate CSV.
            Assert.Equal("G3", Get<TextBox>(w, "txtOnder").Text);
            Assert.Equal(4, Files(Out(w, "G3") + "dxf_plates").Length);
            Assert.False(Directory.Exists(Out(w, "G3") + "csv_plates"));

            // A BOM without a project row shows its timbers and plates under a "Project" root.
            w.bom.GetData().Project.Clear();
            foreach (int grouping in new[] { 0, 1 })
            {
                w.SetGrouping(grouping);
                Call(w, "radioChanged", w, EventArgs.Empty);
                Assert.Equal("Project", Get<TreeView>(w, "treeView1").Nodes[0].Text);
            }
            w.SetPlateGrouping(0);
            // Plate grouping 0 drops the panel level, so the article groups sit directly under the
            // root.
            Assert.Equal("Project(OSB-12(OSB,OSB-H),GYP-15(GK))", Shape(Get<TreeView>(w, "tvPlates").Nodes));
            w.SetPlateGrouping(1);
            w.output_formats = new List<string> { "HaM and Tigerstop CSV", "SCM plates DXF" };
            w.GenerateData("G5");
            Assert.NotEmpty(Files(Out(w, "G5") + "csv_ham"));
            Assert.Equal(4, Files(Out(w, "G5") + "dxf_plates").Length);
        }

        [Fact]
        public void SelectAllChecksAPanelUncheckedByHandAgain()
        {
            Form1 w = Window();
            Get<CheckBox>(w, "chkSCM").Checked = true;
            // The W1 panel is unchecked by hand; deselect all followed by select all must bring it
            // back, which again gives four drawings.
            Get<TreeView>(w, "tvPlates").Nodes[0].Nodes[0].Checked = false;
            Call(w, "cmdPlatesDeselectAll_Click", w, EventArgs.Empty);
            Call(w, "cmdPlatesSelectAll_Click", w, EventArgs.Empty);
            w.GeneratePlateData("G4");
            Assert.Equal(4, Files(Out(w, "G4") + "dxf_plates").Length);

            // Checking one plate checks its article, panel and project, and no other plate.
            Call(w, "cmdPlatesDeselectAll_Click", w, EventArgs.Empty);
            // From the root P100 the path goes to W2, then to its second group GYP-15, then to
            // that group's only plate, GK.
            Get<TreeView>(w, "tvPlates").Nodes[0].Nodes[1].Nodes[1].Nodes[0].Checked = true;
            w.GeneratePlateData("G6");
            Assert.Equal(new[] { "P100_G6-GYP-15_GK-W2-2600x1200_001-001.dxf" }, Files(Out(w, "G6") + "dxf_plates"));
        }

        [Fact]
        public void SelectedTimberShowsItsPictures()
        {
            Form1 w = Window();
            DataGridView grid = Get<DataGridView>(w, "dataGridView1");
            // A shown window hands its binding context to the grid, which then makes its rows.
            grid.BindingContext = w.BindingContext;
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => ((BomDataSet.TimberRow)r.DataBoundItem).TimberId == "2B02").Selected = true;
            // The handler is called directly after the selection changes; the expected image
            // widths are 400 for the top and side views and 150 for the cross-section.
            Call(w, "dataGridView1_SelectionChanged", grid, EventArgs.Empty);
            Assert.Equal(400, Get<PictureBox>(w, "picTopView").Image.Width);
            Assert.Equal(400, Get<PictureBox>(w, "picSideView").Image.Width);
            Assert.Equal(150, Get<PictureBox>(w, "picCSView").Image.Width);
        }

        [Fact]
        public void ClosingStoresTheSettings()
        {
            Form1 w = Window();
            w.SetGrouping(1);
            w.SetPlateGrouping(0);
            w.SetUsePrinter(true);
            // Closing writes both groupings and the printer choice as strings into the current
            // user's real registry hive, which is read back below.
            Call(w, "Form1_FormClosing", w, new FormClosingEventArgs(CloseReason.UserClosing, false));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\SELDAREX\NCData"))
            {
                Assert.Equal("1", key.GetValue("Grouping"));
                Assert.Equal("0", key.GetValue("PlateGrouping"));
                Assert.Equal("True", key.GetValue("UsePrinterTool"));
            }
        }

        [Fact]
        public void RefusedLicenceClosesTheWindowAndEnablesNoFormat()
        {
            Form1 w = Window();
            // The -1 refuses the licence: the window disposes itself, yet its fields can still be
            // read, and every format box is disabled.
            Call(w, "SetLicense", -1);
            Assert.True(w.IsDisposed);
            Assert.All(Formats, f => Assert.False(Get<CheckBox>(w, f).Enabled));
        }

        [Fact]
        public void LoadedWindowShowsTheBomInEachGrouping()
        {
            Form1 w = Window();
            Assert.Equal(w.fileName, Get<TextBox>(w, "txtFile").Text);
            Assert.Equal("4.0", Get<TextBox>(w, "txtDataVersion").Text);
            Assert.Equal("P100", Get<TextBox>(w, "txtProjNR").Text);
            Assert.Equal("Test house", Get<TextBox>(w, "txtProjName").Text);
            Assert.Equal("G1", Get<TextBox>(w, "txtOnder").Text);
            Assert.True(Get<Button>(w, "btnCreate").Enabled);
            TreeView timbers = Get<TreeView>(w, "treeView1");
            TreeView plates = Get<TreeView>(w, "tvPlates");
            string joined = "P100(45x145(C24-45x145(B1,B2,B3)),45x95(C24-45x95(S1,S2)))";
            Assert.Equal(joined, Shape(timbers.Nodes));
            Assert.Equal("P100(W1(OSB-12(OSB)),W2(OSB-12(OSB-H),GYP-15(GK)))", Shape(plates.Nodes));
            Assert.Equal(3, Get<BindingSource>(w, "plateRowBindingSource").Count);

            w.SetGrouping(1);
            Call(w, "radioChanged", w, EventArgs.Empty);
            // Grouping 1 adds a panel level, so a code used in both panels, such as S1, appears
            // under both W1 and W2.
            Assert.Equal("P100(W1(45x145(C24-45x145(B1)),45x95(C24-45x95(S1,S2))),W2(45x145(C24-45x145(B2,B3)),45x95(C24-45x95(S1))))", Shape(timbers.Nodes));

            // Groupings 0 and 3 give the joined tree, and the radio buttons sort the rows: long
            // first gives 1A03, 2B01, 1A01 for 45x95, and short first gives 3600, 3600, 4200 for
            // 45x145.
            foreach (int grouping in new[] { 0, 3 })
            {
                w.SetGrouping(grouping);
                Get<RadioButton>(w, "radioLongFirst").Checked = true;
                Call(w, "radioChanged", w, EventArgs.Empty);
                Assert.Equal(joined, Shape(timbers.Nodes));
                var rows = (List<BomDataSet.TimberRow>)timbers.Nodes[0].Nodes[1].Tag;
                Assert.Equal(new[] { "1A03", "2B01", "1A01" }, rows.Select(r => r.TimberId));
                Get<RadioButton>(w, "radioShortFirst").Checked = true;
                Call(w, "radioChanged", w, EventArgs.Empty);
                rows = (List<BomDataSet.TimberRow>)timbers.Nodes[0].Nodes[0].Tag;
                Assert.Equal(new[] { 3600, 3600, 4200.0 }, rows.Select(r => r.Length));
            }
            Assert.True(Get<RadioButton>(w, "radioSepTimbers").Checked);

            w.SetPlateGrouping(0);
            Assert.Equal("P100(OSB-12(OSB,OSB-H),GYP-15(GK))", Shape(plates.Nodes));

            // By panel, rows of one size or thickness stay apart when their code, article or
            // shape differs.
            BomDataSet ds = w.bom.GetData();
            // With every copy count set to 1, one changed length, article, plate length and
            // thickness each split rows that were alike.
            foreach (BomDataSet.TimberRow t in ds.Timber) t.ProdCopies = 1;
            ds.Timber.Single(t => t.TimberId == "1A03").Length = 2400;
            ds.Timber.Single(t => t.TimberId == "1A02").ArtNr = "GL24-45x95";
            ds.Plate.Single(p => p.PlateID == "PL02").Lenght = 1200;
            ds.Plate.Single(p => p.PlateID == "PL04").Thickness = 12;
            w.SetGrouping(1);
            w.SetPlateGrouping(1);
            Call(w, "ShowBom");
            // In the timber tree only the article change shows, as a new GL24-45x95 node in W1;
            // the longer 1A03 stays inside the C24-45x95 code node.
            Assert.Equal("P100(W1(45x145(C24-45x145(B1)),45x95(C24-45x95(S1,S2),GL24-45x95(S1))),W2(45x145(C24-45x145(B2,B3)),45x95(C24-45x95(S1))))", Shape(timbers.Nodes));
            Assert.Equal("P100(W1(OSB-12(OSB)),W2(OSB-12(OSB-H),GYP-15(GK)))", Shape(plates.Nodes));
            // The plate tree keeps its shape, while the W1 panel node now holds two plate rows.
            Assert.Equal(2, ((List<BomDataSet.PlateRow>)plates.Nodes[0].Nodes[0].Tag).Count);
        }
    }
}
