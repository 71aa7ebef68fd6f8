using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace SELDAREX.NCData
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each panel, in name order, gets size nodes for the timbers that reference it as Pan1 or
        /// Pan2, with article and code nodes under them.
        /// </summary>
        private void FillTreeByPanel(string orderflag)
        {
            treeView1.Nodes.Clear();
            timberRowBindingSource.Clear();

            IEnumerable<DataRow> mProjects = from miProj in bom.GetData().Project.AsEnumerable()
                                             select miProj;


            // Unlike the joined tree, this default root starts checked.
            TreeNode mNodeProject = new TreeNode("Project") { Checked = true };


            foreach (DataRow r in mProjects)

            {              

                // With several project rows, only the last root, kept in mNodeProject, receives
                // the panel nodes, and the boxes show the last row.
                mNodeProject = new TreeNode(r.Field<string>("ProjectNumber"));
                txtProjName.Text = r.Field<string>("ProjectName");
                txtProjNR.Text = r.Field<string>("ProjectNumber");
                mNodeProject.Checked = true;

                treeView1.Nodes.Add(mNodeProject);
            }
            // Nodes[0] must exist for the click call at the end, so one root is always added.
            if (treeView1.Nodes.Count == 0) treeView1.Nodes.Add(mNodeProject);

            foreach (BomDataSet.GroupsRow mGroupRow in bom.GetData().Groups.AsEnumerable())
            {
                txtOnder.Text = mGroupRow.GroupName;
            }

            // This is set after the loop, so earlier project roots keep no Tag.
            mNodeProject.Tag = new List<BomDataSet.TimberRow>();

            var panels = bom.GetData().Panel;
            var timbers = bom.GetData().Timber;

            foreach (var panelres in from pan1 in panels.AsEnumerable() orderby pan1.Name select pan1)
            {
                TreeNode mNodePanel = new TreeNode(panelres.Field<string>("Name"));
                mNodeProject.Nodes.Add(mNodePanel);
                mNodePanel.Checked = true;

                mNodePanel.Tag = new List<BomDataSet.TimberRow>();

                // A timber referenced by two panels shows up under both. Sizes come in order of
                // height up and width down, because grouping keeps the sorted order.
                var queryPanels =
                    from mTimber in timbers.AsEnumerable().OrderBy(q1 => q1.H).ThenByDescending(q2 => q2.B)
                    where mTimber.Pan1Referenced == panelres.ID || mTimber.Pan2Referenced == panelres.ID
                    group mTimber by new { mTimber.B, mTimber.H }
                    into grp
                    select new { grp.Key, Timbers = grp.ToList() };

                foreach ( var diPanel in queryPanels )
                {               
                    TreeNode mNodeDim = new TreeNode($"{diPanel.Key.H:0}" + "x" + $"{ diPanel.Key.B:0}");

                    mNodeDim.Checked = true;
                    

                    // ProdCopies is part of the key, so rows only collapse when their current
                    // ProdCopies already agree.
                    var queryArt =
                        from tmb in diPanel.Timbers.AsEnumerable()
                        group tmb by new { tmb.Length, tmb.ProdCopies, tmb.ArtNr, tmb.Code } into grp
                        select new
                        {
                            LTimber = grp.First(),
                            CNT = grp.Count()
                        };


                    mNodeDim.Tag = new List<BomDataSet.TimberRow>();

                    mNodePanel.Nodes.Add(mNodeDim);
             
          
                    foreach ( var diTmbr in queryArt )
                    {
                        // The count is written onto the shared first row and stays after a
                        // rebuild. For example, three rows alike in length, article and code
                        // become one row with ProdCopies = 3, listed in the size, panel and
                        // project nodes.
                        diTmbr.LTimber.ProdCopies = diTmbr.CNT;
                        ((List<BomDataSet.TimberRow>)mNodeDim.Tag).Add(diTmbr.LTimber);
                        ((List<BomDataSet.TimberRow>)mNodePanel.Tag).Add(diTmbr.LTimber);
                        ((List<BomDataSet.TimberRow>)mNodeProject.Tag).Add(diTmbr.LTimber);
                    }


                    var queryArticles =
                        from mTimber in ((List<BomDataSet.TimberRow>)mNodeDim.Tag).AsEnumerable()
                        group mTimber by new { mTimber.ArtNr }
                        into grp
                        select new { grp.Key, Timbers = grp.ToList() };


                    foreach (var diArt in queryArticles )
                    {
                        TreeNode mNodeArt = new TreeNode(diArt.Key.ArtNr);

                        mNodeArt.Checked = true;

                        mNodeArt.Tag = diArt.Timbers;


                        var queryCodes =
                            from tmb in diArt.Timbers.AsEnumerable()
                            group tmb by new { tmb.Code } into grp
                            select new
                            {
                                grp.Key,
                                Timbers = grp.ToList()
                            };

                        mNodeDim.Nodes.Add(mNodeArt);

                        foreach (var diCode in queryCodes)
                        {
                            
                            TreeNode mNodeCode = new TreeNode(diCode.Key.Code);
                            mNodeCode.Tag = diCode.Timbers;
                            mNodeCode.Checked = true;
                            
                            mNodeArt.Nodes.Add(mNodeCode);

                        }
                    }

                }
            }
            treeView1_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0], System.Windows.Forms.MouseButtons.Left, 1, 0, 0));
        }


        /// <summary>
        /// Every timber, across all panels, is grouped by size under one project root, with no
        /// panel nodes.
        /// </summary>
        private void FillTreeByPanelJoined(string orderflag)
        {

            treeView1.Nodes.Clear();
            timberRowBindingSource.Clear();

            IEnumerable<DataRow> mProjects = from miProj in bom.GetData().Project.AsEnumerable()
                                             select miProj;


            // This default root has a list but is not checked until a size group is added.
            TreeNode mNodeProject = new TreeNode("Project") { Tag = new List<BomDataSet.TimberRow>() };


            foreach (DataRow r in mProjects)
            {


                mNodeProject = new TreeNode(r.Field<string>("ProjectNumber"));
                txtProjName.Text = r.Field<string>("ProjectName");
                txtProjNR.Text = r.Field<string>("ProjectNumber");
                mNodeProject.Tag = new List<BomDataSet.TimberRow>();

                treeView1.Nodes.Add(mNodeProject);
            }
            if (treeView1.Nodes.Count == 0) treeView1.Nodes.Add(mNodeProject);

            foreach (BomDataSet.GroupsRow mGroupRow in bom.GetData().Groups.AsEnumerable())
            {
                txtOnder.Text = mGroupRow.GroupName;
            }


            var queryGroups =
                from mTimber in bom.GetData().Timber.AsEnumerable().OrderBy(q1 => q1.H).ThenByDescending(q2 => q2.B)
                group mTimber by new { mTimber.B, mTimber.H }
                    into grp
                select new { grp.Key, Timbers = grp.ToList() };

            foreach (var diGroup in queryGroups)
            {
                TreeNode mNodeDim = new TreeNode($"{diGroup.Key.H:0}" + "x" + $"{ diGroup.Key.B:0}");

                mNodeDim.Checked = true;

                // Rows from different panels collapse together here when length, ProdCopies,
                // article and code match.
                var queryArt =
                        from tmb in diGroup.Timbers.AsEnumerable()                      
                        group tmb by new { tmb.Length, tmb.ProdCopies, tmb.ArtNr, tmb.Code } into grp
                        select new
                        {
                            LTimber = grp.First(),
                            CNT = grp.Count()
                        };


                mNodeDim.Tag = new List<BomDataSet.TimberRow>();

                mNodeProject.Nodes.Add(mNodeDim);
                mNodeProject.Checked = true;


                foreach (var diTmbr in queryArt)
                {
                    // Each collapsed row goes to the size node and the root only.
                    diTmbr.LTimber.ProdCopies = diTmbr.CNT;
                    ((List<BomDataSet.TimberRow>)mNodeDim.Tag).Add(diTmbr.LTimber);                   
                    ((List<BomDataSet.TimberRow>)mNodeProject.Tag).Add(diTmbr.LTimber);                 
                }


                var queryArticles =
                    from mTimber in ((List<BomDataSet.TimberRow>)mNodeDim.Tag).AsEnumerable()
                    group mTimber by new { mTimber.ArtNr }
                        into grp
                    select new { grp.Key, Timbers = grp.ToList() };


                foreach (var diArt in queryArticles)
                {
                    TreeNode mNodeArt = new TreeNode(diArt.Key.ArtNr);

                    mNodeArt.Checked = true;

                    mNodeArt.Tag = diArt.Timbers;


                    var queryCodes =
                        from tmb in diArt.Timbers.AsEnumerable()
                        group tmb by new { tmb.Code } into grp
                        select new
                        {
                            grp.Key,
                            Timbers = grp.ToList()
                        };

                    mNodeDim.Nodes.Add(mNodeArt);

                    foreach (var diCode in queryCodes)
                    {

                        TreeNode mNodeCode = new TreeNode(diCode.Key.Code);
                        mNodeCode.Tag = diCode.Timbers;
                        mNodeCode.Checked = true;

                        mNodeArt.Nodes.Add(mNodeCode);

                    }
                }

            }
            treeView1_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0], System.Windows.Forms.MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// The tree of the joined mode, with the rows of every node in length order: shortest
        /// first for "ASC", longest first for "DESC".
        /// </summary>
        private void FillTree(string orderflag)
        {
            FillTreeByPanelJoined(orderflag);
            // Only "DESC" sorts longest first. Any other flag, including null, sorts shortest
            // first.
            SortByLength(treeView1.Nodes, orderflag == "DESC");
            // The handler already ran once inside FillTreeByPanelJoined, before the sort. This
            // second call comes after it.
            treeView1_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0], System.Windows.Forms.MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Every node's Tag must be a List of timber rows, as FillTreeByPanelJoined gives each
        /// node, or the cast throws. List.Sort is not stable, so rows of equal length may change
        /// places.
        /// </summary>
        private static void SortByLength(TreeNodeCollection nodes, bool descending)
        {
            foreach (TreeNode node in nodes)
            {
                ((List<BomDataSet.TimberRow>)node.Tag).Sort((a, b) => descending ? b.Length.CompareTo(a.Length) : a.Length.CompareTo(b.Length));
                SortByLength(node.Nodes, descending);
            }
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
        }
        public void SetGrouping(int gr)
        {
            // 2, and any value other than 0, 1 or 3, selects the joined grouping.
            if (gr == 0)
                radioAllPanels.Checked = true;
            else if (gr == 1)
                radioByPanel.Checked = true;
            else if (gr == 3)
                radioSepTimbers.Checked = true;
            else
                radioByPanelJoin.Checked = true;

        }
        public void SetUsePrinter( bool value)
        {
            chkUsePrinterTool.Checked = value;
        }
        /// <summary>
        /// Each format box is checked only when output_formats contains that name and is cleared
        /// otherwise. The boxes are set before btnCreate_Click runs, so it reads them.
        /// </summary>
        public void GenerateData(string onderdeel)
        {
            txtOnder.Text = onderdeel;
            chkHBVX2.Checked = output_formats.Contains("Hundegger BVX 2.0");
            chkBVX4.Checked = output_formats.Contains("Hundegger BVX 4.0");
            chkSCM.Checked = output_formats.Contains("SCM plates DXF");
            chkD2MBTL.Checked = output_formats.Contains("Design2machine BTL(X)");
            chkHaMCSV.Checked = output_formats.Contains("HaM and Tigerstop CSV");
            chkBWPLX.Checked = output_formats.Contains("BeamWorksPLX");
            chkCSVPlates.Checked = output_formats.Contains("Plates CSV");
            btnCreate_Click(this, EventArgs.Empty);
        }
    }
}
