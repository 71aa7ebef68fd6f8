/*
 * Writes timber rows from a tree node into BeamWorks PLX XML, one Product element per row. Each
 * product holds the row's size and copy count, its user columns and the saw parameters from
 * BeamWorksPLX.GetOperations. The instance methods share one document: CreateXMLHeader must run
 * first to create xml and root, then CreateParts or CreatePartsJoined append products, possibly
 * over several nodes, and SaveXML writes the file. CreateXml instead builds, names and writes a
 * complete file for a single node on its own local document. Every path marks each processed row
 * with Status OK and the file name it went to.
 */
using System;
using System.Windows;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using System.Windows.Forms;
using FENDATIX.WOOD.qBOM;

namespace SELDAREX.NCData.BeamWorksPLX
{
    public class PlxExport
    {
        public float DataVersion;
        public string GroupName;
        /// <summary>
        /// The shared document and its root stay null until CreateXMLHeader runs; the Create
        /// methods append to root.
        /// </summary>
        private XDocument xml;
        private XElement root;
        /// <summary>
        /// Running part number read only by CreatePartsJoined. It starts at 1 and CreateXMLHeader
        /// does not reset it, so numbering continues across calls on the same instance.
        /// </summary>
        private int timOrd = 1;
        public IBom bom = new qBom();
        /// <summary>
        /// When set, each product Id also carries the row's TimberId after the part number.
        /// </summary>
        public bool IsDebug { get; set; }

        /// <summary>
        /// Replaces any previous document, so products appended before a second call are dropped
        /// unless SaveXML ran in between.
        /// </summary>
        public void CreateXMLHeader()
        {
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            xml = new XDocument();
            root = new XElement("ArrayOfProduct");
            xml.Add(root);
        }

        /// <summary>
        /// Round-trips the XDocument through an XmlReader into an XmlDocument so it can be written
        /// with the settings below: UTF-8, four-space indent, CRLF line breaks and each attribute
        /// on its own line. The path is dir + filename by plain concatenation, so dir must end with
        /// a directory separator.
        /// </summary>
        public void SaveXML(string dir, string filename)
        {
            XmlDocument xmlsave = new XmlDocument();
            using (XmlReader xr = xml.CreateReader())
            {
                xmlsave.Load(xr);
            }

            Encoding encoding = Encoding.UTF8;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true; /* Default false */
            settings.IndentChars = @"    "; /* Default 2 spaces */
            settings.NewLineChars = "\r\n"; /* Default \r\n */
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineOnAttributes = true; /* Default false */
            settings.ConformanceLevel = ConformanceLevel.Document;


            // XmlWriter.Create creates or overwrites the file, and the using block disposes the
            // writer even if Save throws.
            using (XmlWriter xw = XmlWriter.Create(dir + filename, settings))
            {
                xmlsave.Save(xw);
                xw.Flush();
                xw.Close();
            }
        }

        /// <summary>
        /// Appends one Product per row in node.Tag, which must hold a
        /// List&lt;BomDataSet.TimberRow&gt; or the cast throws. CreateXMLHeader must have run
        /// first, since products go onto root. The Id comes from the row's TimlDx, so 7 gives Part
        /// 0007. Returns projectnr_onderdeel.plx, the same name recorded on each row; P1 and A give
        /// P1_A.plx.
        /// </summary>
        public string CreateParts(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            foreach (BomDataSet.TimberRow tdr in (List<BomDataSet.TimberRow>)node.Tag)
            {
                Timber tim = Timber.ParseTimber(tdr);
                XElement productNode = new XElement("Product");
                productNode.SetAttributeValue("Done", "0");
                productNode.SetAttributeValue("Todo", tdr.ProdCopies);
                productNode.SetAttributeValue("Height", tdr.H);
                productNode.SetAttributeValue("Length", tdr.Length);
                productNode.SetAttributeValue("Width", tdr.B);

                XElement hashNode = new XElement("OriginalHashCode");
                hashNode.Value = "0";
                productNode.Add(hashNode);

                // Added before the user columns so it comes first in the output. GetOperations
                // fills it later, and a null result adds nothing, leaving it empty.
                XElement toolprodparameslist = new XElement("ToolProductParamsList");
                productNode.Add(toolprodparameslist);



                XElement usercolumnsNode = new XElement("UserColumnsList");

                XElement usercolumnNode = new XElement("UserColumns");

                XElement itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Werk NR");
                itemNode.SetAttributeValue("value", projectnr);
                usercolumnNode.Add(itemNode);

                itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Id");
                if (IsDebug)
                    itemNode.SetAttributeValue("value", "Part " + tdr.TimlDx.ToString("0000") + " " + tdr.TimberId);
                else
                    itemNode.SetAttributeValue("value", "Part " + tdr.TimlDx.ToString("0000"));

                usercolumnNode.Add(itemNode);

                // Positie NR is written only for a non-empty onderdeel.
                if (onderdeel != "")
                {
                    itemNode = new XElement("item");
                    itemNode.SetAttributeValue("key", "Positie NR");
                    itemNode.SetAttributeValue("value", onderdeel);
                    usercolumnNode.Add(itemNode);
                }
                usercolumnsNode.Add(usercolumnNode);
                productNode.Add(usercolumnsNode);

                toolprodparameslist.Add(BeamWorksPLX.GetOperations(tim));
                root.Add(productNode);
                // Rows are marked only after their product is appended, so an exception mid-loop
                // leaves later rows unmarked.
                tdr.Status = "OK";
                tdr.FileName = projectnr + "_" + onderdeel + ".plx";
            }
            return projectnr + "_" + onderdeel + ".plx";
        }

        /// <summary>
        /// This differs from CreateParts in two ways. It numbers parts with the running counter and
        /// adds each row's panel name as "Element NR". It always returns an empty string.
        /// </summary>
        public string CreatePartsJoined(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            foreach (BomDataSet.TimberRow tdr in (List<BomDataSet.TimberRow>)node.Tag)
            {
                Timber tim = Timber.ParseTimber(tdr);
                XElement productNode = new XElement("Product");
                productNode.SetAttributeValue("Done", "0");
                productNode.SetAttributeValue("Todo", tdr.ProdCopies);
                productNode.SetAttributeValue("Height", tdr.H);
                productNode.SetAttributeValue("Length", tdr.Length);
                productNode.SetAttributeValue("Width", tdr.B);

                XElement hashNode = new XElement("OriginalHashCode");
                hashNode.Value = "0";
                productNode.Add(hashNode);

                XElement toolprodparameslist = new XElement("ToolProductParamsList");
                productNode.Add(toolprodparameslist);



                XElement usercolumnsNode = new XElement("UserColumnsList");

                XElement usercolumnNode = new XElement("UserColumns");

                XElement itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Werk NR");
                itemNode.SetAttributeValue("value", projectnr);
                usercolumnNode.Add(itemNode);

                itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Id");
                if (IsDebug)
                    itemNode.SetAttributeValue("value", "Part " + timOrd.ToString("0000") + " " + tdr.TimberId);
                else
                    itemNode.SetAttributeValue("value", "Part " + timOrd.ToString("0000"));

                usercolumnNode.Add(itemNode);

                if (onderdeel != "")
                {
                    itemNode = new XElement("item");
                    itemNode.SetAttributeValue("key", "Positie NR");
                    itemNode.SetAttributeValue("value", onderdeel);
                    usercolumnNode.Add(itemNode);
                }

                itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Element NR");
                // Each row supplies its own PanelName, so products from different panels can share
                // one file and stay distinguishable.
                itemNode.SetAttributeValue("value", tdr.PanelName);
                usercolumnNode.Add(itemNode);

                usercolumnsNode.Add(usercolumnNode);
                productNode.Add(usercolumnsNode);

                toolprodparameslist.Add(BeamWorksPLX.GetOperations(tim));
                root.Add(productNode);
                tdr.Status = "OK";
                tdr.FileName = projectnr + "_" + onderdeel + ".plx";
                // Advances after every row, so numbering runs across nodes in processing order;
                // after a node of two rows, the next node's three rows get 0003 to 0005.
                timOrd++;
            }
            return "";
        }

        /// <summary>
        /// Builds and writes a file for one node without touching the shared document or timOrd.
        /// The node must sit at least two levels deep, because the Text of its parent and
        /// grandparent goes into the file name. Returns the file name without basedir.
        /// </summary>
        public string CreateXml(TreeNode node, string basedir, string projectnr, string onderdeel, string panelname, bool joined, bool usePrinterTool)
        {
            string uur = node.Text;
            string dag = node.Parent.Text;
            string maand = node.Parent.Parent.Text;

            string panelnameMid = (panelname == null ? "" : "_" + panelname);

            char sep = Path.DirectorySeparatorChar;
            // A panel part enters the name only when a panel name is given and joined is false;
            // otherwise panelname becomes empty.
            if (panelname == null || panelname == "" || joined)
            {
                panelname = "";
            }
            else
            {
                panelname = "_" + panelname;
            }
            string outputFile = basedir;
            // For example, projectnr P1, onderdeel A, panelname W3, not joined, and node, parent
            // and grandparent Texts 10, 12 and 5 give P1_A_W3_12_5_10.plx; with joined set, _W3
            // drops out.
            string orderfile = projectnr + "_" + onderdeel + panelname + "_" + dag + "_" + maand + "_" + uur + ".plx";

            XDocument xml;

            xml = new XDocument();

            XElement root = new XElement("ArrayOfProduct");
            xml.Add(root);
            foreach (BomDataSet.TimberRow tdr in (List<BomDataSet.TimberRow>)node.Tag)
            {
                Timber tim = Timber.ParseTimber(tdr);
                XElement productNode = new XElement("Product");
                productNode.SetAttributeValue("Done", "0");
                productNode.SetAttributeValue("Todo", tdr.ProdCopies);
                productNode.SetAttributeValue("Height", tdr.H);
                productNode.SetAttributeValue("Length", tdr.Length);
                productNode.SetAttributeValue("Width", tdr.B);

                XElement hashNode = new XElement("OriginalHashCode");
                hashNode.Value = "0";
                productNode.Add(hashNode);

                XElement toolprodparameslist = new XElement("ToolProductParamsList");
                productNode.Add(toolprodparameslist);


                // When joined, the Id uses each row's own PanelName, otherwise the shared panel
                // name. TrimStart removes the leading underscore, so an empty panel name gives an
                // empty Id.
                if (joined)
                    panelnameMid = "_" + tdr.PanelName;
                else
                    panelnameMid = panelname;


                XElement usercolumnsNode = new XElement("UserColumnsList");

                XElement usercolumnNode = new XElement("UserColumns");

                XElement itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Werk NR");
                itemNode.SetAttributeValue("value", projectnr);
                usercolumnNode.Add(itemNode);

                itemNode = new XElement("item");
                itemNode.SetAttributeValue("key", "Id");
                itemNode.SetAttributeValue("value", panelnameMid.TrimStart('_'));
                usercolumnNode.Add(itemNode);

                if (onderdeel != "")
                {
                    itemNode = new XElement("item");
                    itemNode.SetAttributeValue("key", "Positie NR");
                    itemNode.SetAttributeValue("value", onderdeel);
                    usercolumnNode.Add(itemNode);
                }
                // panelname is non-empty only when not joined, so joined output carries no Element
                // NR.
                if (panelname != "")
                {
                    itemNode = new XElement("item");
                    itemNode.SetAttributeValue("key", "Element NR");
                    itemNode.SetAttributeValue("value", panelname.TrimStart('_'));
                    usercolumnNode.Add(itemNode);
                }

                usercolumnsNode.Add(usercolumnNode);
                productNode.Add(usercolumnsNode);

                toolprodparameslist.Add(BeamWorksPLX.GetOperations(tim));
                root.Add(productNode);
                tdr.Status = "OK";
                tdr.FileName = orderfile;

            }


            // Uses the same writer settings as SaveXML. The target path is basedir + orderfile, so
            // basedir must end with a separator.
            XmlDocument xmlsave = new XmlDocument();
            using (XmlReader xr = xml.CreateReader())
            {
                xmlsave.Load(xr);
            }

            Encoding encoding = Encoding.UTF8;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true; /* Default false */
            settings.IndentChars = @"    "; /* Default 2 spaces */
            settings.NewLineChars = "\r\n"; /* Default \r\n */
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineOnAttributes = true; /* Default false */
            settings.ConformanceLevel = ConformanceLevel.Document;


            using (XmlWriter xw = XmlWriter.Create(outputFile + orderfile, settings))
            {
                xmlsave.Save(xw);
                xw.Flush();
                xw.Close();
            }
            return orderfile;
        }




    }
}
