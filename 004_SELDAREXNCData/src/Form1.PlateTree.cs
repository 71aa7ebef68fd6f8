using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using SELDAREX.NCData;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.implementation.fendaTix;

namespace SELDAREX.NCData {
    public partial class Form1 : Form {
        
        /// <summary>
        /// Fill the tree with plates
        /// </summary>
        private void FillPlateTree(string orderflag) {
            //clear
            this.tvPlates.Nodes.Clear();
            this.plateRowBindingSource.Clear();

            //get the module
            var projects = from p in this.bom.GetData().Project.AsEnumerable() select p;
            TreeNode rootNode = new TreeNode("Project");
            // With several project rows, a root node is added for each one. Only the last root
            // gets the article nodes, because rootNode is reassigned on every pass. With no
            // project rows, the "Project" node is the root.
            foreach (DataRow row in projects) {
                //reference
                rootNode = new TreeNode(row.Field<string>("ProjectNumber"));
                this.txtProjName.Text = row.Field<string>("ProjectName");
                this.txtProjNR.Text = row.Field<string>("ProjectNumber");
                rootNode.Tag = new List<BomDataSet.PlateRow>();
                rootNode.Checked = true;
                this.tvPlates.Nodes.Add(rootNode);
            }             
            if (this.tvPlates.Nodes.Count == 0) this.tvPlates.Nodes.Add(rootNode);

            //find the Add the pieces
            foreach (BomDataSet.GroupsRow groupRow in this.bom.GetData().Groups.AsEnumerable().Select(g => g)) {
                this.txtOnder.Text = groupRow.GroupName;
            }
            var articleGroups = bom.GetData().Plate.AsEnumerable().
                         GroupBy(at => new { ArtNr = at.Field<string>("ArtNr") }).
                                  Select(artg => new { artg.Key, Plates = artg.ToList() });
            foreach (var articleGroup in articleGroups) {
                TreeNode artN = new TreeNode((articleGroup.Key.ArtNr));
                artN.Checked = true;
                artN.Tag = articleGroup.Plates;
                rootNode.Nodes.Add(artN);

                //codes         
                var codeGroups = articleGroup.Plates.AsEnumerable().
                        GroupBy(ct => new { code = ct.Field<string>("Code") }).
                                 Select(h => new { h.Key, Plates = h.ToList() });
                foreach (var codeGroup in codeGroups) {
                    TreeNode codeN = new TreeNode(codeGroup.Key.code);
                    codeN.Tag = codeGroup.Plates;
                    codeN.Checked = true;
                    artN.Nodes.Add(codeN);
                }
            }

            //store the result in the root tag
            rootNode.Tag = bom.GetData().Plate.AsEnumerable().ToList();
            //expand all nodes
            this.tvPlates_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(this.tvPlates.Nodes[0], MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Fill the tree with plates from the the panels
        /// </summary>
        private void FillPlateTreeByPanel(string orderflag) {
            //clear
            this.tvPlates.Nodes.Clear();
            this.plateRowBindingSource.Clear();

            //get the module
            var projects = from p in this.bom.GetData().Project.AsEnumerable() select p;
            TreeNode rootNode = new TreeNode("Project");
            // As in FillPlateTree, only the last project root receives the panel nodes. With no
            // project rows, the "Project" node is the root.
            foreach (DataRow row in projects) {
                //reference
                rootNode = new TreeNode(row.Field<string>("ProjectNumber"));
                this.txtProjName.Text = row.Field<string>("ProjectName");
                this.txtProjNR.Text = row.Field<string>("ProjectNumber");

                //find the Add the pieces
                foreach (BomDataSet.GroupsRow groupRow in this.bom.GetData().Groups.Select(g => g)) {
                    this.txtOnder.Text = groupRow.GroupName;
                }

                rootNode.Checked = true;
                this.tvPlates.Nodes.Add(rootNode);
            }
            if (this.tvPlates.Nodes.Count == 0) this.tvPlates.Nodes.Add(rootNode);
            //create a list to hold all plates
            rootNode.Tag = new List<BomDataSet.PlateRow>();
            var panels = this.bom.GetData().Panel;
            var plates = this.bom.GetData().Plate;
            // Panels are sorted by name so the tree order stays the same between rebuilds.
            foreach (BomDataSet.PanelRow panelres in panels.AsEnumerable().OrderBy(x => x.Name)) {
                TreeNode panelNode = new TreeNode(panelres.Field<string>("Name"));
                rootNode.Nodes.Add(panelNode);
                panelNode.Checked = true;
                panelNode.Tag = new List<BomDataSet.PlateRow>();
                var res = plates.AsEnumerable().Where(at => at.PanelRow == panelres).GroupBy(pan => new { pan.Thickness, pan.RefIDx }).Select(cgp => new { CNT = cgp.Count(), LPlate = cgp.First() });
                foreach (var r in res) {
                    // Copies is a short, so a count above 32767 wraps around. Only the first plate
                    // of each thickness and drawing number is kept; NormaliseData gives one number
                    // only to plates alike in article, code and shape.
                    r.LPlate.Copies = (short)r.CNT;
                    ((List<BomDataSet.PlateRow>)panelNode.Tag).Add(r.LPlate);
                    ((List<BomDataSet.PlateRow>)rootNode.Tag).Add(r.LPlate);
                }
                //find the plate artike
                var articleGroups = ((List<BomDataSet.PlateRow>)panelNode.Tag).AsEnumerable().
                                            GroupBy(at => new { ArtNr = at.Field<string>("ArtNr") }).
                                                        Select(artg => new { artg.Key, Plates = artg.ToList() });
                foreach (var articleGroup in articleGroups) {
                    TreeNode artN = new TreeNode((articleGroup.Key.ArtNr));
                    artN.Checked = true;
                    artN.Tag = articleGroup.Plates;
                    panelNode.Nodes.Add(artN);

                    //codes         
                    var codeGroups = articleGroup.Plates.AsEnumerable().
                                    GroupBy(ct => new { code = ct.Field<string>("Code") }).
                                            Select(h => new { h.Key, Plates = h.ToList() });
                    foreach (var codeGroup in codeGroups) {
                        TreeNode codeN = new TreeNode(codeGroup.Key.code);
                        codeN.Tag = codeGroup.Plates;
                        codeN.Checked = true;
                        artN.Nodes.Add(codeN);
                    }
                }
            }
            //expand all nodes
            this.tvPlates_NodeMouseClick(this,
                new TreeNodeMouseClickEventArgs(this.tvPlates.Nodes[0], MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Fill the tree with plates from the the panels
        /// </summary>
        private void FillPlatesTreeByPanelJoined(string orderflag) {
            //clear
            this.tvPlates.Nodes.Clear();
            this.plateRowBindingSource.Clear();

            //get the module
            var projects = from p in this.bom.GetData().Project.AsEnumerable() select p;
            TreeNode rootNode = new TreeNode("Project") { Tag = new List<BomDataSet.TimberRow>() };
            // This root shows the project name, not the number, and is never checked here. It is
            // checked inside the size loop only when there is at least one size group. With no
            // project rows, the "Project" node is the root.
            foreach (DataRow row in projects) {
                //reference
                rootNode = new TreeNode(row.Field<string>("ProjectName"));
                this.txtProjName.Text = row.Field<string>("ProjectName");
                rootNode.Tag = new List<BomDataSet.TimberRow>();
                this.tvPlates.Nodes.Add(rootNode);
            }
            if (this.tvPlates.Nodes.Count == 0) this.tvPlates.Nodes.Add(rootNode);
            //find the Add the pieces
            foreach (BomDataSet.GroupsRow groupRow in this.bom.GetData().Groups.AsEnumerable().Select(g => g)) {
                this.txtOnder.Text = groupRow.GroupName;
            }
            //find the distinct prod level nodes
            var timberl = from plt in bom.GetData().Timber orderby plt.H, plt.B descending select plt;
            foreach (var sizeGroup in timberl.GroupBy(p => new { H = p.H, B = p.B }).Select(g => new { g.Key, Timbers = g.ToList() })) {
                // The label uses whole numbers, so 44.5 is shown as 44 or 45 by the "0" format's
                // rounding. Two sizes that round alike still stay as separate nodes.
                TreeNode dimN = new TreeNode((sizeGroup.Key.H.ToString("0") + "x" + sizeGroup.Key.B.ToString("0")));
                dimN.Checked = true;
                // Rows are grouped again by height, width and panel name, and only the first row
                // of each group is kept. One size can hold rows from several panels, so each panel
                // gives one entry.
                var panelGroups = sizeGroup.Timbers.AsEnumerable().GroupBy(grp => new { grp.H, grp.B, grp.PanelRow.Name }).Select(cgp => new { CNT = cgp.Count(), LTimber = cgp.First() });
                dimN.Tag = new List<BomDataSet.TimberRow>();
                rootNode.Nodes.Add(dimN);
                rootNode.Checked = true;
                foreach (var r in panelGroups) {
                    // ProdCopies is set to the number of rows collapsed into this first row. For
                    // example, three identical timbers on one panel become one row with ProdCopies
                    // = 3. The value is written onto the shared data row, so it stays set after
                    // the tree is rebuilt.
                    r.LTimber.ProdCopies = r.CNT;
                    ((List<BomDataSet.TimberRow>)dimN.Tag).Add(r.LTimber);
                    ((List<BomDataSet.TimberRow>)rootNode.Tag).Add(r.LTimber);
                }                
                //find distinct timberects
                var articleGroups = ((List<BomDataSet.TimberRow>)dimN.Tag).AsEnumerable().
                                    GroupBy(at => new { ArtNr = at.Field<string>("ArtNr") }).
                                                Select(artg => new { artg.Key, Timbers = artg.ToList() });
                foreach (var articleGroup in articleGroups) {
                    TreeNode artN = new TreeNode((articleGroup.Key.ArtNr));
                    artN.Checked = true;
                    artN.Tag = articleGroup.Timbers;
                    dimN.Nodes.Add(artN);  
                    var codeGroups = articleGroup.Timbers.AsEnumerable().GroupBy(ct => new { code = ct.Field<string>("Code") }).
                                        Select(h => new { h.Key, Timbers = h.ToList() });
                    foreach (var codeGroup in codeGroups) {
                        TreeNode codeN = new TreeNode(codeGroup.Key.code);
                        codeN.Tag = codeGroup.Timbers;
                        codeN.Checked = true;
                        artN.Nodes.Add(codeN);
                    }
                }
            }
            
            //expand all nodes
            this.tvPlates_NodeMouseClick(this,
                new TreeNodeMouseClickEventArgs(this.tvPlates.Nodes[0], MouseButtons.Left, 1, 0, 0));
        }

      

        private bool checkingParent;

        /// <summary>
        /// If rib is selected check all sub ribs
        /// if sub rib checked check parent rib
        /// </summary>
        private void tvPlates_AfterCheck(object sender, TreeViewEventArgs e) {
            // Setting Checked on a child raises AfterCheck again for that child. This cascades the
            // state down the whole subtree, but not from a parent that its checked child checks,
            // so the parent's other children stay as they are.
            if (!this.checkingParent) {
                foreach (TreeNode childNode in e.Node.Nodes) {
                    childNode.Checked = e.Node.Checked;
                }
            }
            //xelf checked check parent
            if (e.Node.Checked) {
                try {
                    // A root node has no parent. The exception is swallowed so checking a root
                    // does not throw.
                    if (!e.Node.Parent.Checked) {
                        this.checkingParent = true;
                        e.Node.Parent.Checked = true;
                        this.checkingParent = false;
                    }
                }
                catch (NullReferenceException) {
                }
            }
            // The tree is expanded again after every check change, so any node the user collapsed
            // opens again.
            this.tvPlates.ExpandAll();
        }

        /// <summary>
        /// 0 selects all panels and 1 selects by panel. Any other value, including negative ones,
        /// selects the joined grouping.
        /// </summary>
        public void SetPlateGrouping(int gr) {
            if (gr == 0) {
                this.rbAllPanels.Checked = true;
                return;
            }
            if (gr == 1) {
                this.rbByPanel.Checked = true;
                return;
            }
            this.radioByPanelJoin.Checked = true;
        }

        public void GeneratePlateData(string onderdeel) {
            // The part name is put in the text box before generation, which may read the text box.
            this.txtOnder.Text = onderdeel;
            GeneratePlateDataDXF();          
        }

    }  
}
