using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace NCData.Tests
{
    /// <summary>
    /// The timber tree as Form1.FillTreeByPanelJoined builds it: project → "HxB" → article → code,
    /// each node's Tag a List of TimberRow. Rows alike in length, copies, article and code join into the
    /// first of them, whose ProdCopies then counts them; every row gets PanelName as the window sets it.
    /// </summary>
    static class Trees
    {
        public static TreeNode Joined(BomDataSet ds, Func<BomDataSet.TimberRow, bool> keep = null)
        {
            var project = new TreeNode(ds.Project[0].ProjectNumber) { Tag = new List<BomDataSet.TimberRow>() };
            foreach (var dim in ds.Timber.Where(keep ?? (t => true)).OrderBy(t => t.H).ThenByDescending(t => t.B).GroupBy(t => new { t.B, t.H }))
            {
                var rows = dim.GroupBy(t => new { t.Length, t.ProdCopies, t.ArtNr, t.Code })
                    .Select(g => { g.First().ProdCopies = g.Count(); return g.First(); }).ToList();
                var dimNode = new TreeNode($"{dim.Key.H:0}x{dim.Key.B:0}") { Tag = rows };
                project.Nodes.Add(dimNode);
                ((List<BomDataSet.TimberRow>)project.Tag).AddRange(rows);
                foreach (var art in rows.GroupBy(t => t.ArtNr))
                {
                    var artNode = new TreeNode(art.Key) { Tag = art.ToList() };
                    dimNode.Nodes.Add(artNode);
                    foreach (var code in art.GroupBy(t => t.Code))
                        artNode.Nodes.Add(new TreeNode(code.Key) { Tag = code.ToList() });
                }
            }
            foreach (BomDataSet.TimberRow t in ds.Timber) t.PanelName = t.PanelRow.Name;
            return project;
        }

        /// <summary>The code nodes, in tree order: the nodes the window hands to the exporters.</summary>
        public static List<TreeNode> Codes(TreeNode project)
        {
            return (from TreeNode d in project.Nodes from TreeNode a in d.Nodes from TreeNode c in a.Nodes select c).ToList();
        }

        /// <summary>The code node of one row alone.</summary>
        public static TreeNode Of(BomDataSet.TimberRow row)
        {
            return Codes(Joined((BomDataSet)row.Table.DataSet, t => t == row)).Single();
        }

        /// <summary>A new empty folder, ending with a separator as the exporters expect.</summary>
        public static string Dir()
        {
            string d = Path.Combine(Path.GetTempPath(), "ncdata-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(d);
            return d;
        }
    }

    static class Out
    {
        /// <summary>
        /// Each element's named attributes (or child elements) joined by spaces, numbers rounded to
        /// two decimals, e.g. "3 left 1000".
        /// </summary>
        public static string[] Values(IEnumerable<XElement> elements, params string[] names)
        {
            return elements.Select(e => string.Join(" ", names.Select(n =>
            {
                string s = (string)e.Attribute(n) ?? e.Elements().Where(c => c.Name.LocalName == n).Select(c => c.Value).FirstOrDefault();
                double v;
                return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? (Math.Round(v, 2) + 0.0).ToString(CultureInfo.InvariantCulture) : s;
            }))).ToArray();
        }
    }
}
