/*
 * Writes plate export files for whatever is checked in the tvPlates tree and keeps the plate grid
 * and preview in step with it. The tree is walked as join, panel, sub-task and group levels, and
 * each node's Tag carries the List of BomDataSet.PlateRow that feeds the exports and the grid. DXF
 * output puts one entity record per plate into a text template and writes one file per copy. CSV
 * output writes either one file per checked join node or one file per checked group, depending on
 * the radio buttons. After each export run, a synthetic click on the first root node refills
 * plateRowBindingSource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using SELDAREX.NCData;
using SELDAREX.NCData.PlatesCSV;
using SELDAREX.NCData.PlatesDXF;


namespace SELDAREX.NCData
{
    public partial class Form1 : Form
    {
        public void GeneratePlateDataDXF()
        {
            // Form.Validate validates the active control, so a pending edit in a text box is
            // committed before txtProjNR and txtOnder are read into file names.
            this.Validate();
            char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
            // basedir is joined by plain string concatenation, so it is expected to end with a
            // separator already; the result does, so file names can be appended directly.
            var DirName = basedir + "dxf_plates" + directorySeparatorChar.ToString();
            if (!Directory.Exists(DirName))
                Directory.CreateDirectory(DirName);

            var dxfExp = new DXFExport();
            string dxfTemplate = null;
            try
            {
                // GetDirectoryName on BaseDirectory, which ends in a separator, returns the folder
                // without a trailing separator, which is why the template name below is appended
                // with a leading backslash.
                var appdir = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                var cadtemplatefilename = appdir + @"\template.ncdxf";
                if (!File.Exists(cadtemplatefilename))
                {
                    // When no template sits next to the executable, the folder comes from the
                    // registry "Location" value, with a fixed default folder if that value is
                    // absent.
                    cadtemplatefilename = modRegistry.getRegSettingLocal("", "Location", @"c:\EVNORIA\EVNORIA.NC DATA\") + "template.ncdxf";
                }
                // A failure anywhere in the lookup or the read leaves dxfTemplate null, which
                // leads to the warning below and no DXF files at all.
                dxfTemplate = File.ReadAllText(cadtemplatefilename);
            }
            catch (Exception e) { 
                
            }


            if (dxfTemplate != null)
            {
                // Every level must be checked for a group to be exported. Checking a root node
                // does not by itself include its children.
                foreach (TreeNode JoinNode in tvPlates.Nodes)
                {
                    if (JoinNode.Checked)
                    {
                        foreach (TreeNode PanelNode in JoinNode.Nodes)
                        {
                            if (PanelNode.Checked)
                            {
                                string label = PanelNode.Text;
                                if (PanelNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tSubTasks in PanelNode.Nodes)
                                    {
                                        if (tSubTasks.Checked && tSubTasks.Nodes.Count > 0)
                                        {
                                            foreach (TreeNode tgroup in tSubTasks.Nodes)
                                            {
                                                //Loop bij elke groep
                                                if (tgroup.Checked)
                                                {
                                                    var GroupName = tgroup.Text;
                                                    var taakname = tSubTasks.Text;
                                                    // With label "L" this gives "-L"; the ternary only
                                                    // drops the suffix when Text is null.
                                                    var panelSuffix = label == null ? "" : "-" + label;
                                                    // Example: txtProjNR "P1", txtOnder "A", sub-task
                                                    // "T", group "G", panel "L" gives "P1_A-T_G-L-", to
                                                    // which size, RefIDx and copy number are appended
                                                    // below.
                                                    var filenameField = txtProjNR.Text + "_" + txtOnder.Text + "-" + taakname + "_" + GroupName + panelSuffix + "-";
                                                    var ext = "dxf";

                                                    string aNCFieldName = "";

                                                    // In this mode the plate list comes from the group
                                                    // node's Tag. The CSV per-join mode reads the
                                                    // sub-task node's Tag instead.
                                                    var plates = (List<BomDataSet.PlateRow>)tgroup.Tag;

                                                    foreach (BomDataSet.PlateRow plate in plates)
                                                    {
                                                        int copies = plate.Copies;
                                                        int RefID = plate.RefIDx;



                                                        // success is reset for each plate and only ever set
                                                        // to false, so a single failed copy marks the whole
                                                        // plate as failed. With copies of 0 the loop never
                                                        // runs and it stays true.
                                                        bool success = true;
                                                        if (chkSCM.Checked)
                                                        {
                                                            // The entity record is built once per plate and
                                                            // reused for every copy, so the copies of one plate
                                                            // have identical content and differ only in their
                                                            // file name.
                                                            var entityRecord = dxfExp.CreateDXFEntityRecord(plate);
                                                            for (int i = 1; i <= copies; i++)
                                                            {
                                                                // Math.Round uses banker's rounding and D3 pads to
                                                                // at least three digits. For example, H 12.4, Lenght
                                                                // 2500.6, RefIDx 7 and copy 2 give
                                                                // "12x2501_007-002.dxf"; a RefIDx of 1234 stays
                                                                // "1234".
                                                                aNCFieldName = filenameField + Math.Round(plate.H).ToString() + "x" + Math.Round(plate.Lenght).ToString() + "_" + string.Format("{0:D3}", RefID) + "-" + string.Format("{0:D3}", i) + "."+ext;

                                                                if (entityRecord != null)
                                                                {
                                                                    // The template must contain the
                                                                    // $ENTITYREPLACEMENTPART$ marker; without it every
                                                                    // file is an unchanged copy of the template.
                                                                    string dxfText = dxfTemplate.Replace("$ENTITYREPLACEMENTPART$", entityRecord);
                                                                    try
                                                                    {
                                                                        // WriteAllText replaces any existing file with the
                                                                        // same name, so re-running the export overwrites
                                                                        // earlier output.
                                                                        File.WriteAllText(DirName + aNCFieldName, dxfText);
                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                        success = false;
                                                                    }


                                                                }
                                                                else
                                                                {
                                                                    success = false;
                                                                }
                                                            }
                                                        }
                                                        ListViewItem NCFileOut = new ListViewItem();
                                                        NCFileOut.Name = "FileName";
                                                        if (success)
                                                            NCFileOut.Text = aNCFieldName;
                                                        else
                                                            NCFileOut.Text = "Failed";

                                                    }

                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
                MessageBox.Show("Failed to load the template file. Check installation!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Nodes[0] requires the tree to hold at least one root node; on an empty tree the
            // indexer throws ArgumentOutOfRangeException.
            tvPlates_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(tvPlates.Nodes[0], MouseButtons.Left, 1, 0, 0));


        }

        public void GeneratePlateDataCSV()
        {
            this.Validate();
            char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
            var DirName = basedir + "csv_plates" + directorySeparatorChar.ToString();
            if (!Directory.Exists(DirName))
                Directory.CreateDirectory(DirName);
            // A single CSVExport instance serves every file in the run, whichever of its two
            // CreateCsv overloads is used.
            CSVExport exp = new CSVExport();

            foreach (TreeNode JoinNode in tvPlates.Nodes)
            {

                if (JoinNode.Checked)
                {
                    // In these two modes every checked sub-task under the join node is appended to
                    // one shared StringBuilder, which starts with a single header row.
                    if (rbAllPanels.Checked || radioByPanelJoin.Checked)
                    {
                        var projectName = txtProjNR.Text + "_" + txtOnder.Text;
                        var ext = "csv";
                        // The name depends only on txtProjNR and txtOnder, so every checked join
                        // node writes to the same path, for example "P1_A.csv".
                        var filenameField = projectName + "." + ext;
                        StringBuilder sb = new StringBuilder();
                        exp.CreateCsvHeader(sb);
                        foreach (TreeNode PanelNode in JoinNode.Nodes)
                        {
                            if (PanelNode.Checked)
                            {
                                if (PanelNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tSubTasks in PanelNode.Nodes)
                                    {
                                        // The overload taking a StringBuilder appends the
                                        // sub-task's plates to sb and returns whether it
                                        // succeeded. Because of the && it is only called for
                                        // checked sub-tasks.
                                        if (tSubTasks.Checked && exp.CreateCsv(sb, (List<BomDataSet.PlateRow>)tSubTasks.Tag))
                                        {
                                            ListViewItem NCFileOut = new ListViewItem();
                                            NCFileOut.Name = "FileName";
                                            NCFileOut.Text = filenameField;
                                        }
                                    }
                                }
                            }
                        }

                        // StreamWriter with only a path creates or overwrites the file. WriteLine
                        // adds one line break after the accumulated text.
                        using (StreamWriter outputFile = new StreamWriter(DirName + filenameField))
                        {
                            outputFile.WriteLine(sb.ToString());
                        }
                    }
                    else
                    {
                        // Otherwise each checked group is written to its own file, using the same
                        // naming scheme as the DXF export but without size and copy parts.
                        foreach (TreeNode PanelNode in JoinNode.Nodes)
                        {
                            if (PanelNode.Checked)
                            {
                                string label = PanelNode.Text;
                                if (PanelNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tSubTasks in PanelNode.Nodes)
                                    {
                                        if (tSubTasks.Checked && tSubTasks.Nodes.Count > 0)
                                        {
                                            foreach (TreeNode tgroup in tSubTasks.Nodes)
                                            {
                                                //Loop bij elke groep
                                                if (tgroup.Checked)
                                                {
                                                    var GroupName = tgroup.Text;
                                                    var taakname = tSubTasks.Text;
                                                    var panelSuffix = label == null ? "" : "-" + label;
                                                    var filenameField = txtProjNR.Text + "_" + txtOnder.Text + "-" + taakname + "_" + GroupName + panelSuffix;
                                                    var ext = "csv";
                                                    // Example: "P1_A-T_G-L" becomes "P1_A-T_G-L.csv".
                                                    filenameField = filenameField + "." + ext;

                                                    var plates = (List<BomDataSet.PlateRow>)tgroup.Tag;

                                                    ListViewItem NCFileOut = new ListViewItem();
                                                    NCFileOut.Name = "FileName";
                                                    // This overload writes the file itself, into
                                                    // DirName, and reports success as a bool.
                                                    if (exp.CreateCsv(DirName, filenameField, plates))
                                                    {
                                                        NCFileOut.Text = filenameField;
                                                    }
                                                    else
                                                        NCFileOut.Text = "Failed";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            tvPlates_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(tvPlates.Nodes[0], MouseButtons.Left, 1, 0, 0));

        }


        /// <summary>
        /// Only nodes with a non-null Tag change the grid. For others the grid keeps what it showed
        /// before the click.
        /// </summary>
        private void tvPlates_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                plateRowBindingSource.Clear();
                // The Tag must hold a List of BomDataSet.PlateRow, otherwise the cast throws.
                foreach (BomDataSet.PlateRow p in (List<BomDataSet.PlateRow>)e.Node.Tag)
                {
                    // PanelID is copied from the related PanelRow before binding so that the grid
                    // can show it directly from the plate row. Each row is assumed to have a
                    // parent PanelRow.
                    p.PanelID = p.PanelRow.PanelID;
                    plateRowBindingSource.Add(p);
                }
            }
        }

        private void dgvPlates_SelectionChanged(object sender, System.EventArgs e)
        {
            // The preview updates only when exactly one row is selected; with none or several
            // selected, the previous image stays.
            if (dgvPlates.SelectedRows.Count == 1)
            {
                BomDataSet.PlateRow p = (BomDataSet.PlateRow)dgvPlates.SelectedRows[0].DataBoundItem;
                try
                {
                    // The image bytes come from the plate's related PlateIndexRow. A failure in
                    // the lookup or the conversion is caught here, which leaves the old image in
                    // place.
                    picPlateSideView.Image = SimpleBom.ImageConverter.byteArrayToImage(p.PlateIndexRow.Image);
                }
                catch (System.Exception ee)
                {
                }
            }
        }

        private void cmdPlatesSelectAll_Click(object sender, EventArgs e)
        {

            // Sets Checked only on root nodes; child nodes keep their own state, and the export
            // loops check those separately.
            foreach (TreeNode node in tvPlates.Nodes)
                node.Checked = true;
        }

        private void cmdPlatesDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in tvPlates.Nodes)
                node.Checked = false;
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            // The argument 1 is passed to CheckLicence unchanged.
            Authorize.CheckLicence(1);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds the designer-created components, which are disposed only on an
                // explicit Dispose call and not during finalization.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
