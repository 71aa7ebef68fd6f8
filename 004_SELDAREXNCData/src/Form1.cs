/*
 * Lets the user choose timbers and plates from a loaded BOM and write them out in the export
 * formats the licence enables. On load, the licence check enables the format checkboxes, and
 * ShowBom fills the timber and plate trees; the radio groups decide how those trees are built and,
 * on Create, how they are walked. btnCreate_Click sets up the exporters for each ticked format and
 * walks the checked tree nodes down to timber nodes, handing each timber to every enabled
 * exporter. Depending on the grouping, output is either written per timber or collected into one
 * document that is saved at the end. All output goes under basedir, which the two TextChanged
 * handlers rebuild from the BOM file's folder and the two text boxes, and the grouping choices are
 * stored for the user whenever the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using SimpleBom;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using System.IO;
using SELDAREX.NCData.HundeggerBVX;
using SELDAREX.NCData.HaMCSV;
using SELDAREX.NCData.EasyStopCSV;
using SELDAREX.NCData.Design2MachineBTL;
using SELDAREX.NCData.BeamWorksPLX;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Globalization;

namespace SELDAREX.NCData
{
    public partial class Form1 : Form
    {
        // The BOM, its file and the formats GenerateData writes are handed in by the caller.
        public IBom bom;
        public string fileName;
        public List<string> output_formats = new List<string>();
        // The output folder: the BOM file's folder plus "<project>_<group>", ending in a separator.
        private string basedir;
        /// <summary>
        /// Copied into IsDebug of every exporter that btnCreate_Click configures, except ham and
        /// es, which take no such setting.
        /// </summary>
        private bool _debugMode;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole export. Exporters for every format are created, but only the ticked ones
        /// get folders, the BOM and, in the two combined modes, an opened header. The radio choice
        /// then picks one of four tree walks, each ending at timber nodes, and every ticked
        /// exporter receives the same timber node. Combined documents are saved after the walk,
        /// then the grid is refreshed and the plate outputs run.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Validate raises txtOnder_Validating, which only sets or clears the error mark and
            // never cancels, so the export carries on even when txtOnder is empty.
            this.Validate();
            // Only the exact text "1.0" shows this warning, and the export continues once the box
            // is closed.
            if (bom.DataVersion() == "1.0")
            {
                MessageBox.Show("The datafile contains old data format. Not all shapes are supported in this version.","Data format warning",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            char sepchar = Path.DirectorySeparatorChar;
            
            // Both objects exist even when chkHBVX2 is off, so later code can name them; every
            // later use of them sits behind the same checkbox test.
            XmlExport BVx = new XmlExport();
            XmlExport2_1 BV21 = new XmlExport2_1();
            string bvx_user_path = "";
            string bv21_user_path = "";
            // Each path ends in a separator so the exporters can append a file name, and each
            // folder is created here so no later write meets a missing directory. The "bvx_sc3"
            // folder receives XmlExport output and the "bvx_cambium" folder receives XmlExport2_1
            // output.
            if (chkHBVX2.Checked)
            {
                //2.0
                bvx_user_path = basedir + "bvx2\\bvx_sc3" + sepchar;
                CheckDirectory(bvx_user_path);
                bv21_user_path = basedir + "bvx2\\bvx_cambium" + sepchar;
                CheckDirectory(bv21_user_path);

                // Enforce20 is set only on this pair; the chkBVX4 pair below is configured the
                // same way without it and writes under "bvx" instead of "bvx2".
                BVx.Enforce20 = true;
                BVx.IsDebug = _debugMode;
                // The version text is parsed with invariant culture, so "2.1" reads as 2.1 even
                // where the user's decimal separator is a comma, and is then floored to the whole
                // number the exporter takes: "2.1" gives 2 and "1.0" gives 1.
                BVx.SetDataVersion((int)Math.Floor(float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                BVx.GroupName = txtOnder.Text;
                BVx.bom = bom;

                BV21.Enforce20 = true;
                BV21.IsDebug = _debugMode;
                BV21.SetDataVersion((int)Math.Floor(float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                BV21.GroupName = txtOnder.Text;
                BV21.bom = bom;

                // A header is opened only in the two modes that gather all timbers into one
                // document; SaveXML at the end is likewise called only in these two modes.
                if (radioAllPanels.Checked || radioByPanelJoin.Checked)
                {
                    BVx.CreateXMLHeader();
                    BV21.CreateXMLHeader();
                }
            }

            // Second pair of the same exporter types, set up like the first but without Enforce20
            // and with its own folders, so both pairs can run in one export.
            XmlExport BVx4 = new XmlExport();
            XmlExport2_1 BV214 = new XmlExport2_1();
            string bvx4_user_path = "";
            string bv214_user_path = "";
            if (chkBVX4.Checked)
            {
                bvx4_user_path = basedir + "bvx\\bvx_sc3" + sepchar;
                CheckDirectory(bvx4_user_path);
                bv214_user_path = basedir + "bvx\\bvx_cambium" + sepchar;
                CheckDirectory(bv214_user_path);

                BVx4.IsDebug = _debugMode;
                BVx4.SetDataVersion((int)Math.Floor(float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                BVx4.GroupName = txtOnder.Text;
                BVx4.bom = bom;

                BV214.IsDebug = _debugMode;
                BV214.SetDataVersion((int)Math.Floor(float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                BV214.GroupName = txtOnder.Text;
                BV214.bom = bom;

                if (radioAllPanels.Checked || radioByPanelJoin.Checked)
                {
                    BVx4.CreateXMLHeader();
                    BV214.CreateXMLHeader();
                }
            }

            // ham writes both the ham and ts CSV files and es writes the es files; neither gets
            // the BOM or a header, only a timber node and a folder on each call.
            string ham_user_path = "";
            string ts_user_path = "";
            string es_user_path = "";
            SELDAREX.NCData.HaMCSV.CsvExport ham = new SELDAREX.NCData.HaMCSV.CsvExport();
            SELDAREX.NCData.EasyStopCSV.CsvExport es = new SELDAREX.NCData.EasyStopCSV.CsvExport();
            if (chkHaMCSV.Checked)
            {
                ham_user_path = basedir + "csv_ham"+sepchar;
                ts_user_path = basedir + "csv_ts" + sepchar;
                es_user_path = basedir + "csv_es" + sepchar;
                CheckDirectory(ham_user_path);
                CheckDirectory(ts_user_path);
                CheckDirectory(es_user_path);
            }

            BtlxExport d2m = new BtlxExport();
            BtlExport d2m_btl = new BtlExport();
            string d2mbtlx_user_path = "";
            string d2mbtl_user_path = "";
            if (chkD2MBTL.Checked)
            {
                d2mbtlx_user_path = basedir + "btl\\btlx" + sepchar;
                CheckDirectory(d2mbtlx_user_path);
                d2mbtl_user_path = basedir + "btl\\btl" + sepchar;
                CheckDirectory(d2mbtl_user_path);

                d2m.IsDebug = _debugMode;
                // Here DataVersion keeps the full parsed value, so "2.1" stays 2.1, unlike the
                // floored whole number the XmlExport classes receive.
                d2m.DataVersion = float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                d2m.GroupName = txtOnder.Text;
                d2m.bom = bom;

                d2m_btl.IsDebug = _debugMode;
                d2m_btl.DataVersion = float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                d2m_btl.GroupName = txtOnder.Text;
                d2m_btl.bom = bom;

                if (radioAllPanels.Checked || radioByPanelJoin.Checked)
                {
                    d2m.CreateXMLHeader();
                    // The plain BTL exporter is given its folder and file name,
                    // "<project>_<group>.btl", when its header is made; SaveBTL at the end
                    // receives the same folder and name.
                    d2m_btl.CreateBTLHeader(d2mbtl_user_path,txtProjNR.Text + "_" + txtOnder.Text + ".btl");
                }
            }

            // Beam export uses a single exporter and one "plx" folder.
            PlxExport bwplx = new PlxExport();
            string bwplx_user_path = "";
            if (chkBWPLX.Checked)
            {
                bwplx_user_path = basedir + "plx" + sepchar;
                CheckDirectory(bwplx_user_path);

                bwplx.IsDebug = _debugMode;
                bwplx.DataVersion = float.Parse(bom.DataVersion(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                bwplx.GroupName = txtOnder.Text;
                bwplx.bom = bom;

                if (radioAllPanels.Checked || radioByPanelJoin.Checked)
                {
                    bwplx.CreateXMLHeader();
                }
            }

            // Only checked top-level nodes are entered. Every walk below also needs each
            // intermediate node to be checked, so a checked timber node under an unchecked parent
            // is never exported.
            foreach (TreeNode folderNode in treeView1.Nodes)
            {
                if (folderNode.Checked == true)
                {
                    // Joined mode walks folder, panel-type node, transfer node and timber node,
                    // and passes each timber to CreatePartsJoined, so parts collect until the
                    // per-folder flush below.
                    if (radioByPanelJoin.Checked == true)
                    {
                        foreach (TreeNode tpanelNode in folderNode.Nodes)
                        {
                            if (tpanelNode.Checked == true && tpanelNode.Nodes.Count > 0)
                            {
                                
                                foreach (TreeNode transferNode in tpanelNode.Nodes)
                                {
                                    if (transferNode.Checked == true && transferNode.Nodes.Count > 0)
                                    {
                                        foreach (TreeNode tnode in transferNode.Nodes)
                                        {
                                            if (tnode.Checked == true)
                                            {
                                                ListViewItem newitem = new ListViewItem();
                                                newitem.Name = "FileName";
                                                if (chkHBVX2.Checked)
                                                {
                                                    newitem.Text = BVx.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    BV21.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                }
                                                if (chkBVX4.Checked)
                                                {
                                                    BVx4.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    BV214.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                }
                                                if (chkHaMCSV.Checked)
                                                {
                                                    // The last argument is true only in joined mode; the
                                                    // other three walks pass false to these CSV calls.
                                                    ham.CreateHaMCsv(tnode, ham_user_path, txtProjNR.Text, txtOnder.Text, "", true);
                                                    ham.CreateTSCsv(tnode, ts_user_path, txtProjNR.Text, txtOnder.Text, "", true);
                                                    es.CreateESCsv(tnode, es_user_path, txtProjNR.Text, txtOnder.Text, "", true);
                                                }
                                                if (chkD2MBTL.Checked)
                                                {
                                                    newitem.Text = d2m.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    d2m_btl.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                }
                                                if (chkBWPLX.Checked)
                                                {
                                                    newitem.Text = bwplx.CreatePartsJoined(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // This runs once per checked folder, after that folder's timbers have been
                        // added. Joined parts collected so far are flushed into the open document
                        // for each folder rather than once at the end. The plain BTL exporter
                        // writes its parts as it goes and needs no such call.
                        if (chkHBVX2.Checked)
                        {
                            BVx.AddPartsJoined(txtProjNR.Text, txtOnder.Text);
                            BV21.AddPartsJoined(txtProjNR.Text, txtOnder.Text);
                        }
                        if (chkBVX4.Checked)
                        {
                            BVx4.AddPartsJoined(txtProjNR.Text, txtOnder.Text);
                            BV214.AddPartsJoined(txtProjNR.Text, txtOnder.Text);
                        }
                        if (chkD2MBTL.Checked)
                        {
                            d2m.AddPartsJoined(txtProjNR.Text, txtOnder.Text);
                        }
                    }
                    else
                    {
                        // All-panels mode walks the same four levels as joined mode but calls
                        // CreateParts, which needs no per-folder flush before the final save.
                        if (radioAllPanels.Checked == true)
                        {
                            foreach (TreeNode tpanelNode in folderNode.Nodes)
                            {
                                if (tpanelNode.Checked == true && tpanelNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode transferNode in tpanelNode.Nodes)
                                    {
                                        if (transferNode.Checked == true && transferNode.Nodes.Count > 0)
                                        {
                                            foreach (TreeNode tnode in transferNode.Nodes)
                                            {
                                                if (tnode.Checked == true)
                                                {
                                                    ListViewItem newitem = new ListViewItem();
                                                    newitem.Name = "FileName";
                                                    if (chkHBVX2.Checked)
                                                    {
                                                        BVx.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                        newitem.Text = BV21.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    }
                                                    if (chkBVX4.Checked)
                                                    {
                                                        BVx4.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                        newitem.Text = BV214.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    }
                                                    if (chkHaMCSV.Checked)
                                                    {
                                                        ham.CreateHaMCsv(tnode, ham_user_path, txtProjNR.Text, txtOnder.Text, "", false);
                                                        ham.CreateTSCsv(tnode, ts_user_path, txtProjNR.Text, txtOnder.Text, "", false);
                                                        es.CreateESCsv(tnode, es_user_path, txtProjNR.Text, txtOnder.Text, "", false);
                                                    }
                                                    if (chkD2MBTL.Checked)
                                                    {
                                                        d2m.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                        newitem.Text = d2m_btl.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    }
                                                    if (chkBWPLX.Checked)
                                                    {
                                                        newitem.Text =
                                                            bwplx.CreateParts(tnode, txtProjNR.Text, txtOnder.Text, chkUsePrinterTool.Checked);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }                                          
                        }
                        else if (radioByPanel.Checked == true)
                        {
                            // By-panel mode walks one level deeper: folder, panel-type node,
                            // transfer node, panel node, then timber. No header was opened and
                            // nothing is saved afterwards, so the CreateXml calls with a folder
                            // path produce all of this mode's output.
                            foreach (TreeNode tpanelNode in folderNode.Nodes)
                            {
                                if (tpanelNode.Checked == true)
                                {
                                    // The panel-type node's text is passed as panelType to every
                                    // exporter for the timbers beneath it.
                                    string panelType = tpanelNode.Text;
                                    
                                    foreach (TreeNode transferNode in tpanelNode.Nodes)
                                    {
                                        if (transferNode.Checked == true && transferNode.Nodes.Count > 0)
                                        {
                                            foreach (TreeNode panelNode in transferNode.Nodes)
                                            {
                                                if (panelNode.Checked == true && panelNode.Nodes.Count > 0)
                                                {
                                                    foreach (TreeNode tnode in panelNode.Nodes)
                                                    {
                                                        if (tnode.Checked == true)
                                                        {
                                                            ListViewItem newitem = new ListViewItem();
                                                            newitem.Name = "FileName";
                                                            if (chkHBVX2.Checked)
                                                            {
                                                                // In this mode the group argument of CreateXml is
                                                                // empty and panelType is filled; the
                                                                // separate-timbers walk below does the reverse.
                                                                BVx.CreateXml(tnode, bvx_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
                                                                newitem.Text = BV21.CreateXml(tnode, bv21_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
                                                            }
                                                            if (chkBVX4.Checked)
                                                            {
                                                                BVx4.CreateXml(tnode, bvx4_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
                                                                newitem.Text = BV214.CreateXml(tnode, bv214_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
                                                            }
                                                            if (chkHaMCSV.Checked)
                                                            {
                                                                ham.CreateHaMCsv(tnode, ham_user_path, txtProjNR.Text, txtOnder.Text, panelType, false);
                                                                ham.CreateTSCsv(tnode, ts_user_path, txtProjNR.Text, txtOnder.Text, panelType, false);
                                                                es.CreateESCsv(tnode, es_user_path, txtProjNR.Text, txtOnder.Text, panelType, false);
                                                            }
                                                            if (chkD2MBTL.Checked)
                                                            {
                                                                d2m.CreateXml(tnode, d2mbtlx_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
                                                                newitem.Text = d2m_btl.CreateXml(tnode, d2mbtl_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
                                                            }
                                                            if (chkBWPLX.Checked)
                                                            {
                                                                newitem.Text =
                                                                    bwplx.CreateXml(tnode, bwplx_user_path, txtProjNR.Text, "", panelType, false, chkUsePrinterTool.Checked);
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
                        {
                            // The remaining choice, separate timbers, treats the folder's children
                            // directly as transfer nodes: folder, transfer node, panel node,
                            // timber.
                            foreach (TreeNode transferNode in folderNode.Nodes)
                            {
                                if (transferNode.Checked == true && transferNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode panelNode in transferNode.Nodes)
                                    {
                                        if (panelNode.Checked == true && panelNode.Nodes.Count > 0)
                                        {
                                            foreach (TreeNode tnode in panelNode.Nodes)
                                            {
                                                if (tnode.Checked == true)
                                                {
                                                    ListViewItem newitem = new ListViewItem();
                                                    newitem.Name = "FileName";

                                                    if (chkHBVX2.Checked)
                                                    {
                                                        BVx.CreateXml(tnode, bvx_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);
                                                        newitem.Text = BV21.CreateXml(tnode, bv21_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);

                                                    }
                                                    if (chkBVX4.Checked)
                                                    {
                                                        BVx4.CreateXml(tnode, bvx4_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);
                                                        newitem.Text = BV214.CreateXml(tnode, bv214_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);
                                                    }
                                                    if (chkHaMCSV.Checked)
                                                    {
                                                        // The CSV exporters get an empty group and panel
                                                        // type here, unlike the CreateXml calls beside them,
                                                        // which receive txtOnder.Text.
                                                        ham.CreateHaMCsv(tnode, ham_user_path, txtProjNR.Text, "", "", false);
                                                        ham.CreateTSCsv(tnode, ts_user_path, txtProjNR.Text, "", "", false);
                                                        es.CreateESCsv(tnode, es_user_path, txtProjNR.Text, "", "", false);
                                                    }
                                                    if (chkD2MBTL.Checked)
                                                    {
                                                        d2m.CreateXml(tnode, d2mbtlx_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);
                                                        newitem.Text = d2m_btl.CreateXml(tnode, d2mbtl_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);
                                                    }
                                                    if (chkBWPLX.Checked)
                                                    {
                                                        newitem.Text =
                                                            bwplx.CreateXml(tnode, bwplx_user_path, txtProjNR.Text, txtOnder.Text, "", false, chkUsePrinterTool.Checked);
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

            // Only the two combined modes save here. The two BVX pairs use the same
            // "<project>_<group>.bvx" name in different folders, so neither overwrites the other.
            // For project "123" and group "A", the files are "123_A.bvx", "123_A.btlx",
            // "123_A.btl" and "123_A.plx".
            string txt_filename;
            if (radioAllPanels.Checked || radioByPanelJoin.Checked)
            {
                if (chkHBVX2.Checked)
                {
                    txt_filename = txtProjNR.Text + "_" + txtOnder.Text + ".bvx";
                    BVx.SaveXML(bvx_user_path, txt_filename);
                    BV21.SaveXML(bv21_user_path, txt_filename);
                }
                if (chkBVX4.Checked)
                {
                    txt_filename = txtProjNR.Text + "_" + txtOnder.Text + ".bvx";
                    BVx4.SaveXML(bvx4_user_path, txt_filename);
                    BV214.SaveXML(bv214_user_path, txt_filename);
                }
                if (chkD2MBTL.Checked)
                {
                    txt_filename = txtProjNR.Text + "_" + txtOnder.Text + ".btlx";
                    d2m.SaveXML(d2mbtlx_user_path, txt_filename);
                    txt_filename = txtProjNR.Text + "_" + txtOnder.Text + ".btl";
                    d2m_btl.SaveBTL(d2mbtl_user_path, txt_filename);
                }
                if (chkBWPLX.Checked)
                {
                    txt_filename = txtProjNR.Text + "_" + txtOnder.Text + ".plx";
                    bwplx.SaveXML(bwplx_user_path, txt_filename);
                }
            }

            treeView1_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0], MouseButtons.Left, 1, 0, 0));  // for updating datagridview to first selected node
            // Plate outputs run after all timber exports, whatever timber grouping is chosen.
            if (chkSCM.Checked)
            {
                GeneratePlateDataDXF();
            }
            if (chkCSVPlates.Checked)
            {
                GeneratePlateDataCSV();
            }
        }

        /// <summary>
        /// Creates the folder, together with any missing parent folders, when it is absent; an
        /// existing folder is left as it is.
        /// </summary>
        private void CheckDirectory(string dpath)
        {
            if (!Directory.Exists(dpath))
            {
                Directory.CreateDirectory(dpath);
            }
        }

        /// <summary>
        /// Fills the timber grid from the clicked node's Tag, which must hold a List of TimberRow,
        /// or the cast throws. A node with no Tag leaves the grid unchanged. Each row's PanelName
        /// is copied from its panel row on every click, just before the row is bound.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                timberRowBindingSource.Clear();
                List < BomDataSet.TimberRow > list = (List<BomDataSet.TimberRow>)e.Node.Tag;
                foreach (BomDataSet.TimberRow tr in list)
                {
                    tr.PanelName = tr.PanelRow.Name;
                    timberRowBindingSource.Add(tr);
                }

            }
        }
        /// <summary>
        /// Shows the three stored views of the timber selected in the grid; when no row or several
        /// rows are selected, the pictures keep their last images.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                BomDataSet.TimberRow tr = (BomDataSet.TimberRow)dataGridView1.SelectedRows[0].DataBoundItem;
                picCSView.Image = SimpleBom.ImageConverter.byteArrayToImage(tr.TimberIndexRow.ImageCS);
                picSideView.Image = SimpleBom.ImageConverter.byteArrayToImage(tr.TimberIndexRow.ImageSide);
                picTopView.Image = SimpleBom.ImageConverter.byteArrayToImage(tr.TimberIndexRow.ImageTop);
            }
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {

        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {

        }

        private void radioShortFirst_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioLongFirst_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the timber tree for the current grouping and order: radioLongFirst gives
        /// "DESC", anything else "ASC". Column 5 is hidden for all-panels and separate timbers and
        /// shown otherwise; the final else is taken whenever neither earlier test holds, which
        /// covers radioByPanelJoin.
        /// </summary>
        private void radioChanged(object sender, EventArgs e)
        {
            string orderflag="ASC";
            if (radioLongFirst.Checked == true)
            {
                orderflag = "DESC";
            }

            if (radioAllPanels.Checked == true || radioSepTimbers.Checked == true)
            {
                dataGridView1.Columns[5].Visible = false;
                FillTree(orderflag);
            }
            else if (radioByPanel.Checked == true)
            {
                dataGridView1.Columns[5].Visible = true;
                FillTreeByPanel(orderflag);
            }
            else
            {
                dataGridView1.Columns[5].Visible = true;
                FillTreeByPanelJoined(orderflag);
            }
        }


        /// <summary>
        /// Marks txtOnder with an error while it is empty and clears the mark otherwise; e.Cancel
        /// is never set, so neither focus nor the export is held back.
        /// </summary>
        private void txtOnder_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtOnder.Text == "")
            {
                errorProvider1.SetError(txtOnder, "Cannot be empty");
            }
            else
            {
                errorProvider1.SetError(txtOnder, "");
            }
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turns the module names into one letter each, in list order, and stores the resulting
        /// string under "BasePos"; unknown names add nothing. A list naming the plates CSV module
        /// and then the chkHBVX2 module stores "VR", and an empty list stores an empty string.
        /// </summary>
        private void WriteModuleSettings(List<String> mods)
        {
            string modlist = "";
            foreach (string mod in mods)
            {
                switch (mod)
                {
                    case "SCM plates DXF":
                        modlist += "Q";
                        break;
                    case "Plates CSV":
                        modlist += "V";
                        break;
                    case "Hundegger BVX 4.0":
                        modlist += "g";
                        break;
                    case "Hundegger BVX 2.0":
                        modlist += "R";
                        break;
                    case "HaM and Tigerstop CSV":
                        modlist += "U";
                        break;
                    case "Design2machine BTL(X)":
                        modlist += "e";
                        break;
                    case "BeamWorksPLX":
                        modlist += "B";
                        break;
                    default:
                        break;
                }
            }
            modRegistry.saveRegSettingUser("","BasePos",modlist);
        }

        /// <summary>
        /// A null result from Authorize.CheckLicence closes the form; any other result, even an
        /// empty one, is shown in lblError, and the module list is used. Only checkboxes whose
        /// module name appears in Authorize.modules are enabled here; the rest keep the state the
        /// designer gave them.
        /// </summary>
        private void SetLicense(int force_show)
        {
            string validationerror = Authorize.CheckLicence(force_show);
            if (validationerror == null)
            {
                this.Close();
            }
            else
            {

                lblError.Text = validationerror;
                WriteModuleSettings(Authorize.modules);
                foreach (string mod in Authorize.modules)
                {
                    switch (mod)
                    {
                        case "Hundegger BVX 2.0":
                            this.chkHBVX2.Enabled = true;
                            break;
                        case "Hundegger BVX 4.0":
                            this.chkBVX4.Enabled = true;
                            break;
                        case "Design2machine BTL(X)":
                            this.chkD2MBTL.Enabled = true;
                            break;
                        case "HaM and Tigerstop CSV":
                            this.chkHaMCSV.Enabled = true;
                            break;
                        case "BeamWorksPLX":
                            this.chkBWPLX.Enabled = true;
                            break;
                        case "SCM plates DXF":
                            this.chkSCM.Enabled = true;
                            break;
                        case "Plates CSV":
                            this.chkCSVPlates.Enabled = true;
                            break;
                        default:
                            break;
                    }
                }
            } 
        }

        /// <summary>
        /// The licence check runs first; ShowBom then reads bom and fileName, so the caller must
        /// set both before the form loads.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            SetLicense(0);
            ShowBom();
        }

        /// <summary>
        /// Shows the BOM that bom holds, read from fileName: its file and data version, then its
        /// numbered timbers and plates in the two trees, and allows Create.
        /// </summary>
        private void ShowBom()
        {
            txtFile.Text = fileName;
            txtDataVersion.Text = bom.DataVersion();
            // NormaliseData runs before any tree is built, so both trees read the normalised rows.
            bom.NormaliseData();
            // radioChanged is called directly with this form as sender; it reads only the radio
            // states, so the timber tree follows whichever grouping is currently checked.
            radioChanged(this, EventArgs.Empty);
            FillPlateTree();
            btnCreate.Enabled = true;
        }

        /// <summary>
        /// Loads another BOM: the file is read with its embedded schema into a new BomDataSet,
        /// handed to the existing bom through SetData, and shown. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var sd = new System.Windows.Forms.OpenFileDialog();
            sd.Filter = "Evnoria BOM files (.twsbdb)|*.twsbdb|XML BOM files (.xml)|*.xml";
            if (sd.ShowDialog() == DialogResult.OK)
            {
                BomDataSet ds = new BomDataSet();
                ds.ReadXml(sd.FileName, System.Data.XmlReadMode.ReadSchema);
                bom.SetData(ds);
                // fileName must change before ShowBom, which copies it into txtFile. basedir is
                // rebuilt only by the TextChanged handlers of txtProjNR and txtOnder, not by this
                // load.
                fileName = sd.FileName;
                ShowBom();
            }
        }

        /// <summary>
        /// Keeps basedir in step with the group text. For a BOM file C:\jobs\b.twsbdb, project
        /// "123" and group "A", basedir becomes C:\jobs\123_A\. While txtFile is empty, basedir
        /// keeps its previous value.
        /// </summary>
        private void txtOnder_TextChanged(object sender, EventArgs e)
        {
            if (txtFile.Text != "")
            {
                basedir = Path.GetDirectoryName(txtFile.Text) + "\\" + txtProjNR.Text + "_" + txtOnder.Text + "\\";
            }
        }

        /// <summary>
        /// Same rule as txtOnder_TextChanged, so a change to either box rebuilds the whole path.
        /// </summary>
        private void txtProjNR_TextChanged(object sender, EventArgs e)
        {
            if (txtFile.Text != "")
            {
                basedir = Path.GetDirectoryName(txtFile.Text) + "\\" + txtProjNR.Text + "_" + txtOnder.Text + "\\";
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are stored on every close, including a close caused by SetLicense.
            SaveRegSettings();
        }

        /// <summary>
        /// Stores the timber grouping and the plate grouping, as the numbers SetGrouping and
        /// SetPlateGrouping take, and the printer-tool choice for the user.
        /// </summary>
        private void SaveRegSettings()
        {
            // The order of tests matters: radioByPanelJoin has no test of its own and gets 2 when
            // none of the other three is checked, and the third plate option likewise gets 2.
            int grouping = radioAllPanels.Checked ? 0 : radioByPanel.Checked ? 1 : radioSepTimbers.Checked ? 3 : 2;
            int plateGrouping = rbAllPanels.Checked ? 0 : rbByPanel.Checked ? 1 : 2;
            modRegistry.saveRegSettingUser("", "Grouping", grouping.ToString());
            modRegistry.saveRegSettingUser("", "PlateGrouping", plateGrouping.ToString());
            // Stored as the bool's text, "True" or "False".
            modRegistry.saveRegSettingUser("", "UsePrinterTool", chkUsePrinterTool.Checked.ToString());
        }

        /// <summary>
        /// Opens the cross-section image in a modal preview captioned "HxB"; for example, H 45 and
        /// B 120 give "45x120". The preview is disposed by hand because a form shown with
        /// ShowDialog is hidden, not disposed, when it closes.
        /// </summary>
        private void picCSView_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                frmPreview fp = new frmPreview();
                BomDataSet.TimberRow tr = (BomDataSet.TimberRow)dataGridView1.SelectedRows[0].DataBoundItem;
                fp.image = tr.TimberIndexRow.ImageCS;
                fp.hxb = tr.H + "x" + tr.B;
                fp.UpdateImage();
                fp.ShowDialog();
                fp.Dispose();
            }
        }

        /// <summary>
        /// Works like the cross-section preview but uses the top image and sets no size caption; it
        /// is disposed by hand for the same reason.
        /// </summary>
        private void picTopView_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                frmPreview fp = new frmPreview();
                BomDataSet.TimberRow tr = (BomDataSet.TimberRow)dataGridView1.SelectedRows[0].DataBoundItem;
                fp.image = tr.TimberIndexRow.ImageTop;
                fp.UpdateImage();
                fp.ShowDialog();
                fp.Dispose();
            }
        }

        /// <summary>
        /// Side-image preview, built and disposed the same way as the top view.
        /// </summary>
        private void picSideView_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                frmPreview fp = new frmPreview();
                BomDataSet.TimberRow tr = (BomDataSet.TimberRow)dataGridView1.SelectedRows[0].DataBoundItem;
                fp.image = tr.TimberIndexRow.ImageSide;
                fp.UpdateImage();
                fp.ShowDialog();
                fp.Dispose();
            }
        }

        /// <summary>
        /// When several buttons share this handler, a change raises it for both the cleared and the
        /// newly set button; acting only for a checked sender rebuilds the plate tree once per
        /// change. The sender must be a RadioButton for the cast to succeed.
        /// </summary>
        private void radioPlatesChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                string orderflag = "ASC";
                if (rbLongFirst.Checked == true)
                {
                    orderflag = "DESC";
                }

                if (rbAllPanels.Checked == true)
                {
                    dgvPlates.Columns[5].Visible = true;
                    FillPlateTree(orderflag);
                }
                else if (rbByPanel.Checked == true)
                {
                    dgvPlates.Columns[5].Visible = true;
                    FillPlateTreeByPanel(orderflag);
                }
                else
                {
                    dgvPlates.Columns[5].Visible = true;
                    FillPlatesTreeByPanelJoined(orderflag);
                }
            }
           
        }

        /// <summary>
        /// Builds the plate tree when a BOM is shown, with order "DESC" when rbLongFirst is checked
        /// and "ASC" otherwise; ShowBom calls this overload, and radioPlatesChanged calls the ones
        /// taking an order.
        /// </summary>
        private void FillPlateTree()
        {
            string orderflag = "ASC";
            if (rbLongFirst.Checked == true)
            {
                orderflag = "DESC";
            }
            if (rbAllPanels.Checked == true)
            {
                FillPlateTree(orderflag);
            }
            else
            {
                FillPlateTreeByPanel(orderflag);
            }
        }
    }
}
