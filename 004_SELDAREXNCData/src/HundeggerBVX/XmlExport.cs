/*
 * Builds XML job files with a .bvx extension from TreeNode selections whose Tag holds a
 * List<TimberRow>, turning each timber row into a Part element with an Operations child. There are
 * two flows. CreateXml builds and writes a whole file in one call using local elements. The other
 * flow shares the xml, root and parts fields and must run in order: CreateXMLHeader, then either
 * CreateParts or CreatePartsJoined followed by AddPartsJoined, then SaveXML. GetOperations either
 * forwards a timber's stored NC operations to the HundeggerBVX builders or derives saw cuts, laps,
 * dados and drillings from the codes of the four timber ends and the hole lists. Every exported
 * TimberRow is marked with Status "OK" and the name of the file it went into.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using static FENDATIX.WOOD.BOMInterfaces.bom.dataset.BomDataSet;
using System.Data;
using System.IO;
using FENDATIX.WOOD.BOMInterfaces.bom.settings;


namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Holds export state across calls: the shared document fields, the running part number timOrd,
    /// and the data version that GetOperations passes to the NC-operation builders. Nothing in the
    /// class resets timOrd, so numbering carries on for as long as one instance is used.
    /// </summary>
    public class XmlExport
    {
        /// <summary>
        /// Only GetTimberUsage reads this, and it queries the data set again on every call. Being a
        /// public field, it can be replaced from outside with another IBom.
        /// </summary>
        public IBom bom = new FENDATIX.WOOD.qBOM.qBom();
        /// <summary>
        /// Running PartId for CreatePartsJoined. It starts at 1 and is only ever incremented there,
        /// so numbers continue across all joined calls on this instance: five rows give 0001 to
        /// 0005.
        /// </summary>
        private int timOrd = 1;
        /// <summary>
        /// Holds the enum's default value until SetDataVersion runs. GetOperations casts it to int
        /// to decide whether stored NC operations may be used, and passes it to each HundeggerBVX
        /// builder.
        /// </summary>
        private NCDataImp.DBDataVersion DataVersion;

        /// <summary>
        /// When true, part names in CreateParts and CreateXml also carry the row's TimberId after
        /// the number, for example "Part 0012 T7" instead of "Part 0012".
        /// </summary>
        public bool IsDebug { get; set; }

        /// <summary>
        /// When true, GetOperations ignores any stored NC operations and always derives the
        /// operations from the end codes and holes.
        /// </summary>
        public bool Enforce20 { get; set; }
        public string GroupName;
        /// <summary>
        /// Maps 4, 3 and 2 to their versions. Any other value, including 1, 0, negatives and
        /// numbers above 4, falls through to dv1_0, so no input throws.
        /// </summary>
        public void SetDataVersion (int ver)
        {
            switch (ver)
            {
                case 4:
                    DataVersion = NCDataImp.DBDataVersion.dv4_0;
                    break;
                case 3:
                    DataVersion = NCDataImp.DBDataVersion.dv3_0;
                    break;
                case 2:
                    DataVersion = NCDataImp.DBDataVersion.dv2_0;
                    break;
                default:
                    DataVersion = NCDataImp.DBDataVersion.dv1_0;
                    break;
            }
        }
        /// <summary>
        /// Builds the folder basedir/[panelname/]artnr_hxb_code/ from the node's text and the texts
        /// of its parent and grandparent, so the node must sit at least two levels deep or
        /// node.Parent.Parent throws. Example on Windows: basedir "out", panel "W1", node "3",
        /// parent "K12" and grandparent "X" give "out\W1\K12_X_3\".
        /// </summary>
        private void CreateDirs(TreeNode node, string basedir, string panelname)
        {
            string code = node.Text;
            string artnr = node.Parent.Text;
            string hxb = node.Parent.Parent.Text;

            char delim = Path.DirectorySeparatorChar;

            if (panelname == null)
                panelname = "";
            else
                panelname += delim;

            string path = basedir + delim + panelname + artnr + "_" + hxb + "_" + code + delim;

            // Directory.CreateDirectory also creates any missing parent folders; the Exists check
            // only skips the call when the folder is already there.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);


        }
        /// <summary>
        /// Uses the same path rule as the TreeNode overload, but takes code, artnr and hxb directly
        /// instead of reading them from a node and its ancestors.
        /// </summary>
        private void CreateDirs(string code, string artnr, string hxb, string basedir, string panelname)
        {
            char delim = Path.DirectorySeparatorChar;

            if (panelname == null)
                panelname = "";
            else
                panelname += delim;

            string path = basedir + delim + panelname + artnr + "_" + hxb + "_" + code + delim;

            if (!Directory.Exists(path)) Directory.CreateDirectory(path);


        }

        #region XML

        /// <summary>
        /// Starts the shared document for the CreateParts and CreatePartsJoined flows. It creates a
        /// Job root stamped with the running application's name and version and today's date in the
        /// current culture's short format, plus an empty AttDefs child. Calling it again discards
        /// any document that has not been saved.
        /// </summary>
        public void CreateXMLHeader()
        {
            xml = new XDocument();
            root = new XElement("Job");
            // Application.ProductName and ProductVersion come from the running executable's
            // assembly attributes, so the Operator value follows the host application.
            root.SetAttributeValue("Operator", Application.ProductName + " " + Application.ProductVersion);
            root.SetAttributeValue("DeliveryDate", DateTime.Today.ToShortDateString());
            xml.Add(root);
            root.Add(new XElement("AttDefs"));

            // Parts stays detached here so rows can be collected first; CreateParts or
            // AddPartsJoined attach it to the root later.
            parts = new XElement("Parts");
        }
        /// <summary>
        /// Finishes and writes the shared document, so CreateXMLHeader must have run or root is
        /// null. Boards is appended on every call, so saving twice without a new header writes two
        /// Boards elements. The target path is dir + filename by plain concatenation, so dir needs
        /// a trailing separator: "out" and "a.bvx" give "outa.bvx".
        /// </summary>
        public void SaveXML(string dir, string filename)
        {
            root.Add(new XElement("Boards"));
            // The XDocument is loaded into an XmlDocument through a reader, which is then saved
            // through an XmlWriter built with the settings below.
            XmlDocument doc = new XmlDocument();
            using (var xmlReader = xml.CreateReader())
            {
                doc.Load(xmlReader);
            }

            // These settings give UTF-8, a four-space indent, CRLF line ends and one attribute per
            // line; Encoding.UTF8 also writes a byte order mark.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineOnAttributes = true;
            settings.ConformanceLevel = ConformanceLevel.Document;

            // XmlWriter.Create replaces an existing file at this path and throws if the folder
            // does not exist.
            using (XmlWriter writer = XmlWriter.Create(dir + filename, settings))
            {
                doc.Save(writer);
                writer.Flush();
                writer.Close();
            }
  
        }

        /// <summary>
        /// Lists which panels use a timber index and how often, as "panel/count" pairs joined by ",
        /// ". Rows whose TimlDx equals timIdx are grouped per panel, and each row counts its Copies
        /// times its panel row's Copies. The groups come out in PanelName order because GroupBy
        /// keeps the order of the sorted input. Example: two W1 rows with Copies 1 in a panel with
        /// Copies 2, plus one W2 row with Copies 3 in a panel with Copies 1, give "W1/4, W2/3". No
        /// matching rows give an empty string.
        /// </summary>
        private string GetTimberUsage (int timIdx)
        {
            var q = bom.GetData().Timber.AsEnumerable().OrderBy(at => at.Field<string>("PanelName")).Where(at => at.TimlDx == timIdx).GroupBy(at => (new { 
                TimlDx = at.Field<int>("TimlDx"),
                PanelName = at.Field<string>("PanelName")
            })).Select(artg => new { 
                     Key = artg.Key,
                     Timbers = artg.ToList()
            });

            string s = "";
            foreach (var panel in q)
            {
                int copies = 0;
                string panelName = "";
                foreach (TimberRow timberRow in panel.Timbers)
                {
                    // A row's own copies are multiplied by its panel's copies, so a panel built
                    // twice doubles the count for every timber in it.
                    copies += timberRow.Copies * timberRow.PanelRow.Copies;
                    panelName = timberRow.PanelName;
                }
                if (s == "")
                {
                    s = panelName + "/" + copies.ToString();
                }
                else
                {
                    s += ", " + panelName + "/" + copies.ToString();
                }

            }
            return s;
        }

        /// <summary>
        /// Adds one Part per TimberRow in node.Tag to the shared parts element, attaches parts to
        /// the root and returns the file name projectnr_onderdeel.bvx. CreateXMLHeader must run
        /// first. node.Tag must hold a List&lt;TimberRow&gt;; any other object makes the cast
        /// throw.
        /// </summary>
        public string CreateParts(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            // get the timbers for the panel

            foreach (TimberRow timberRow in (List<TimberRow>)node.Tag)
            {
                // Timber.ParseTimber turns the row into the end codes, NC operations and holes
                // that GetOperations reads. The fill-in step in GetOperations can change the end
                // codes on this parsed object.
                Timber timber = Timber.ParseTimber(timberRow);
                XElement part = new XElement("Part");               
                if (IsDebug)
                    part.SetAttributeValue("Name", "Part " + timberRow.TimlDx.ToString("0000") + " " + timberRow.TimberId);
                else
                    part.SetAttributeValue("Name", "Part " + timberRow.TimlDx.ToString("0000"));
                // PartId is TimlDx padded to four digits, so 12 gives "0012"; larger values keep
                // all their digits, so 12345 gives "12345".
                part.SetAttributeValue("PartId", timberRow.TimlDx.ToString("0000"));
                // The width attribute takes H and height takes B; CreatePartsJoined and CreateXml
                // use the same mapping.
                part.SetAttributeValue("width", timberRow.H);
                part.SetAttributeValue("height", timberRow.B);
                part.SetAttributeValue("ReqQuantity", timberRow.ProdCopies);
                part.SetAttributeValue("Unit", timberRow.PanelName);
                part.SetAttributeValue("Profile", "code " + timber.Code);

                int code = 0;

                // The extra Comments attribute is written only when the code parses as an integer
                // above 1. A code of "1", "0" or a non-numeric code leaves it out.
                if (int.TryParse(timber.Code, out code) && code > 1 ) {
                    part.SetAttributeValue("Comments", "geprofileerd hout");
                }
                // The imprint text is TimlDx, a space, and the length rounded to whole units.
                // Math.Round uses banker's rounding by default, so 2399.6 and 2400.5 both give
                // 2400, producing "12 2400".
                part.Add(GetOperations(timber, timberRow.TimlDx + " " + Math.Round(timberRow.Length, 0).ToString(), usePrinterTool));

                // parts is shared, so the rows from every CreateParts call since the last header
                // collect in the same element.
                parts.Add(part);

                // mark the timber row
                timberRow.Status = "OK";
                // Each row is tagged with the same file name this method returns.
                timberRow.FileName = projectnr + "_" + onderdeel + ".bvx";

            }
            root.Add(parts);
            return projectnr + "_" + onderdeel + ".bvx";
        }

        /// <summary>
        /// Joined variant that appends rows to the shared parts element without attaching it, so it
        /// can be called for several nodes and then closed by AddPartsJoined. Part names are the
        /// row's panel name and PartIds come from timOrd. It always returns an empty string;
        /// AddPartsJoined returns the file name.
        /// </summary>
        public string CreatePartsJoined(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            // get the timbers for the panel

            foreach (TimberRow timberRow in (List<TimberRow>)node.Tag)
            {
                Timber timber = Timber.ParseTimber(timberRow);
                XElement part = new XElement("Part");
                part.SetAttributeValue("Name", timberRow.PanelName);
                // timOrd numbers the parts instead of TimlDx, so ids stay distinct within this
                // instance even when rows from different nodes share a TimlDx. Three rows give
                // 0001, 0002 and 0003, and the next call continues at 0004.
                part.SetAttributeValue("PartId", timOrd.ToString("0000"));
                part.SetAttributeValue("width", timberRow.H);
                part.SetAttributeValue("height", timberRow.B);
                part.SetAttributeValue("ReqQuantity", timberRow.ProdCopies);
                part.SetAttributeValue("Unit", timberRow.PanelName);
                part.SetAttributeValue("Profile", "code " + timber.Code);

                int code = 0;

                if (int.TryParse(timber.Code, out code) && code > 1)
                {
                    part.SetAttributeValue("Comments", "geprofileerd hout");
                }
                part.Add(GetOperations(timber, timberRow.TimlDx + " " + Math.Round(timberRow.Length, 0).ToString(), usePrinterTool));

                parts.Add(part);

                // mark the timber row
                timberRow.Status = "OK";
                // The row's file name is set here using the same projectnr_onderdeel.bvx pattern
                // that AddPartsJoined returns, so both calls need the same projectnr and
                // onderdeel.
                timberRow.FileName = projectnr + "_" + onderdeel + ".bvx";
                timOrd++;
            }
            return "";
        }

        /// <summary>
        /// Closes the joined flow by attaching the collected parts to the root. Call it once, after
        /// the last CreatePartsJoined and before SaveXML.
        /// </summary>
        public string AddPartsJoined(string projectnr, string onderdeel)
        {
            root.Add(parts);

            return projectnr + "_" + onderdeel + ".bvx";
        }
        /// <summary>
        /// Self-contained export for one node. It builds a complete job in local xml, root and
        /// parts variables that hide the fields of the same names, writes it to basedir + filename
        /// and returns the file name, leaving the shared header state untouched. The node needs a
        /// parent and grandparent, and its Tag must be a List&lt;TimberRow&gt;.
        /// </summary>
        public string CreateXml(TreeNode node, string basedir, string projectnr, string onderdeel, string panelname, bool joined, bool usePrinterTool)
        {
            string code = node.Text;
            string artnr = node.Parent.Text;
            string hxb = node.Parent.Parent.Text;

            // This first value of prefix is replaced inside the loop before it is ever used.
            string prefix = panelname == null ? "" : "_" + panelname;
            // The panel segment is left out of the file name when the panel is null or empty, or
            // when joined is true. Example: projectnr "P1", onderdeel "A", panel "W1", node "3",
            // parent "K12" and grandparent "X" give "P1_A_W1_K12_X_3.bvx" when not joined, and
            // "P1_A_K12_X_3.bvx" when joined.
            if (panelname == null || panelname == "" || joined)
                panelname = "";
            else
                panelname = "_" + panelname;

            string filename = projectnr + "_" + onderdeel + panelname + "_" + artnr + "_" + hxb + "_" + code + ".bvx";
            XDocument xml  = new XDocument();
            XElement root = new XElement("Job");
            root.SetAttributeValue("Operator", Application.ProductName + " " + Application.ProductVersion);
            root.SetAttributeValue("DeliveryDate", DateTime.Today.ToShortDateString());
            xml.Add(root);
            root.Add(new XElement("AttDefs"));


            XElement parts = new XElement("Parts");

            // Rows become Parts in list order; an empty list still writes a job with an empty
            // Parts element.
            foreach (TimberRow timberRow in (List<TimberRow>)node.Tag)
            {
                Timber timber = Timber.ParseTimber(timberRow);
                XElement part = new XElement("Part");
                // In joined mode each part's suffix is its own row's panel name. Otherwise every
                // part gets the file's panel suffix, or none if that is empty.
                if (joined)
                {
                    prefix = "_" + timberRow.PanelName;
                } else
                {
                    prefix = panelname;
                }
                if (IsDebug)
                    part.SetAttributeValue("Name", "Part " + timberRow.TimlDx.ToString("0000") + prefix + " " + timberRow.TimberId);
                else
                    part.SetAttributeValue("Name", "Part " + timberRow.TimlDx.ToString("0000") + prefix);
                // PartId here is the cross-section H x B, so H 38 and B 89 give "38x89", and parts
                // with equal sections share an id. Unlike CreateParts, no Profile or Comments
                // attribute is written.
                part.SetAttributeValue("PartId", timberRow.H.ToString() + "x" + timberRow.B.ToString());
                part.SetAttributeValue("width", timberRow.H);
                part.SetAttributeValue("height", timberRow.B);
                part.SetAttributeValue("ReqQuantity", timberRow.ProdCopies);
                part.SetAttributeValue("Unit", timberRow.PanelName);

                // The imprint is the rounded length plus the suffix, so 2400 and "_W1" give
                // "2400_W1".
                part.Add(GetOperations(timber, Math.Round(timberRow.Length, 0).ToString() + prefix, usePrinterTool));
                parts.Add(part);

                // mark the timber row
                timberRow.Status = "OK";
                // Each row records the full file name, including the panel segment when there is
                // one.
                timberRow.FileName = filename;

            }

            root.Add(parts);


            // Boards follows Parts, the same order SaveXML produces.
            root.Add(new XElement("Boards"));

            // output XML
            XmlDocument doc = new XmlDocument();
            using (var xmlReader = xml.CreateReader())
            {
                doc.Load(xmlReader);
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineOnAttributes = true;
            settings.ConformanceLevel = ConformanceLevel.Document;
            // basedir is joined to the file name without a separator, so it must already end with
            // one.
            using (XmlWriter writer = XmlWriter.Create(basedir + filename, settings))
            {
                doc.Save(writer);
                writer.Flush();
                writer.Close();
            }

            return filename;
        }

        /// <summary>
        /// This overload writes nothing and always returns an empty string.
        /// </summary>
        public string CreateXml(string code, string artnr, string hxb, string basedir, string projectnr, string onderdeel, string panelname)
        {
            return "";
        }
        #endregion


        /// <summary>
        /// These fields are shared by the header flow: CreateXMLHeader sets them, CreateParts,
        /// CreatePartsJoined and AddPartsJoined fill them, and SaveXML writes them. CreateXml uses
        /// its own locals instead.
        /// </summary>
        private XDocument xml;
        private XElement root;
        private XElement parts;

        /// <summary>
        /// Builds the Operations element for one timber. If Enforce20 is off, the data version cast
        /// to int is at least 1, and the timber has stored NC operations, those operations are
        /// forwarded to HundeggerBVX by type. Otherwise operations are derived from the end codes
        /// in a fixed order: right end top view, right end side view, combined right cuts, then
        /// right laps or dados. The same steps follow for the left end, and drillings come last. A
        /// text operation is added at the end in either path when usePrinterTool is set.
        /// </summary>
        private XElement GetOperations(Timber tim, string imprint, bool usePrinterTool)
        {
            // Limits for notches in the end-code path. A notch up to maxLapLength long becomes one
            // lap. A longer notch gets a dado of depth dadoDepth plus laps every sawMaxDepth, each
            // lapPieceLength wide.
            double maxLapLength = 10000;
            double dadoDepth = 111;
            double sawMaxDepth = 400;
            double lapPieceLength = 40;
            double sideBevel;
            // leftTotal steps along notches at the right end and rightTotal along those at the
            // left end. CutSide and CutDepth carry the chosen notch length and depth into the Lap
            // calls. z is the first value passed to SawDado.
            double leftTotal = 0.0, rightTotal = 0.0, CutSide = 0.0, CutDepth = 0.0, z = 0.0;

            XElement operations = new XElement("Operations");

            if ((!Enforce20) && ((int)DataVersion >= 1) && tim.NCOperations.Count > 0 )
            {
         
                // Sorting by OperationType writes HipRidgeCut results for -1 first, then SawCut
                // for 1, Lap for 2 and Drilling for 3. Operations of any other type add nothing.
                foreach (TimberNCOperation op in (from o in tim.NCOperations
                                              orderby o.OperationType
                                              select o
                                              ))
                {

                    // Each builder receives the data version and the whole timber along with the
                    // single operation.
                    switch (op.OperationType)
                    {
                        case -1: 
                            operations.Add(HundeggerBVX.HipRidgeCut(DataVersion, tim, op));
                            break;
                        case 1:
                            operations.Add(HundeggerBVX.SawCut(DataVersion, tim, op));
                            break;
                        case 2: 
                            operations.Add(HundeggerBVX.Lap(DataVersion, tim, op));
                            break;
                        case 3: 
                            operations.Add(HundeggerBVX.Drilling(DataVersion, tim, op));
                            break;
                    }

                }
            }
            else
            {

                // machine cut fills shape with missing saw cuts.
                if (tim.SideLeftEnd.Code == 0 || tim.SideRightEnd.Code == 0 || tim.TopLeftEnd.Code == 0 || tim.TopRightEnd.Code == 0)
                {
                    // If any of the four end codes is 0, all four become 1, overwriting codes that
                    // were set: side-left 3 with the others at 0 leaves all four at 1. This
                    // changes the Timber object that was passed in.
                    tim.SideLeftEnd.Code = 1;
                    tim.SideRightEnd.Code = 1;
                    tim.TopLeftEnd.Code = 1;
                    tim.TopRightEnd.Code = 1;
                }

                // Top-view cut at the right end. Each case writes only for the side codes it
                // lists. Side codes missing from a list are left to later switches: -2, 2, -9 and
                // 9 for top -2, 2, -3 and 3 go to the combined switch, and the rest go to the
                // side-view switch.
                switch (tim.TopRightEnd.Code)
                { 
                    // Code 1 writes a single cut with 90 as its fourth argument and no angle taken
                    // from the end's values.
                    case 1:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -5:
                            case -4:
                            case 1:
                            case 4:
                            case 5:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, 0, 90, 0, 0));
                                break;
                        }
                        break;
                    // Codes -2 and 2 use Alfa directly or as 180 - Alfa, and code 2 also passes
                    // tim.H. With Alfa 60, top -2 passes 60 and top 2 passes 120.
                    case -2:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, tim.TopRightEnd.Alfa, 0, 0, 0));
                                break;
                        }
                        break;
                    case 2:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, 180 - tim.TopRightEnd.Alfa, 0, tim.H, 0));
                                break;
                        }
                        break;
                    // Codes -3 and 3 write two cuts at the same A, one with 180 - Alfa and one
                    // with Beta.
                    case -3:
                    case 3:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, 180 - tim.TopRightEnd.Alfa, 0, tim.TopRightEnd.A, 0));
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, tim.TopRightEnd.Beta, 0, tim.TopRightEnd.A, 0));
                                break;
                        }
                        break;
                    // Codes 4 and -4 write the same cut as code 2.
                    case 4:
                    case -4:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, 180 - tim.TopRightEnd.Alfa, 0, tim.H, 0));
                                break;
                        }
                        break;
                    default:
                        break;
                }


                // sideBevel is the 90-degree tilt shared by all side-view cuts that follow.
                sideBevel = 90;

                // Side-view cuts at the right end, all using sideBevel. Codes -2 and 2 are skipped
                // when the top code is 2 or -2, because the combined switch below then writes one
                // cut using both angles. Codes 3, 7 and 9 and their negatives write two cuts each;
                // codes 1, 5 and -5 write nothing here.
                switch (tim.SideRightEnd.Code)
                {
                    case -2:
                        if (Math.Abs(tim.TopRightEnd.Code) != 2)
                            operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, 0, 0, 0));
                        break;
                    case 2:
                        if (Math.Abs(tim.TopRightEnd.Code) != 2)
                            operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B, 0, 0));
                        break;
                    case -3:
                    case 3:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.B, 0, 0));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Beta, sideBevel, tim.SideRightEnd.B, 0, 0));
                        break;
                    case 4:
                        // The third argument comes from B and the end's A and B. With timber B 140
                        // and end A 40, code 4 passes 40 and code -4 passes 100.
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.A, 0, 0));
                        break;
                    case -4:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A, 0, 0));
                        break;
                    case -6:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, 0, 0, 0));
                        break;
                    case 6:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B, 0, 0));
                        break;
                    case -7:
                    case 7:
                        // Codes 7 and -7 cut at B - A - B(end) and at B - A: timber B 140, end A
                        // 40 and end B 30 give 70 and 100.
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Beta, sideBevel, tim.B - tim.SideRightEnd.A - tim.SideRightEnd.B, 0, 0));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A, 0, 0));
                        break;
                    case 8:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.A + tim.SideRightEnd.B, 0, 0));
                        break;
                    case -8:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A - tim.SideRightEnd.B, 0, 0));
                        break;
                    // Codes 9 and -9 first write a straight cut with angle 0, then the angled one.
                    case -9:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, sideBevel, 0, 0, 0));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.A, 0, 0));
                        break;
                    case 9:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, sideBevel, 0, 0, 0));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A, 0, 0));
                        break;
                }
         

                // Combined right-end cuts for the pairs the first two switches left out: top ±2
                // with side ±2 or ±9, and top ±3 with side ±2 or ±9. For side -2 the last argument
                // is the sum of the side and top A values, so 30 and 20 give 50.
                switch (tim.TopRightEnd.Code)
                {
                    case -2:
                        switch (tim.SideRightEnd.Code)
                        {
                            case 2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, 180 - tim.TopRightEnd.Alfa, 0, 0, 0));
                                break;
                            case -2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, 0 - tim.TopRightEnd.Alfa, 0, 0, tim.SideRightEnd.A + tim.TopRightEnd.A));
                                break;
                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, 0, tim.H, 0));
                                break;
                        }
                        break;
                    case 2:
                        switch (tim.SideRightEnd.Code)
                        {
                            case 2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, 0 - tim.TopRightEnd.Alfa, 0, 0, 0));
                                break;
                            case -2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, 0 - tim.TopRightEnd.Alfa, 0, 0, tim.SideRightEnd.A + tim.TopRightEnd.A));
                                break;
                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, 0, tim.H, 0));
                                break;
                        }
                        break;
                    case -3:
                    case 3:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -9:
                            case -2:
                            case 2:
                            case 9:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, tim.TopRightEnd.Alfa, 0, tim.TopRightEnd.A, 0));
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsRight, 0, tim.TopRightEnd.Beta, 0, tim.TopRightEnd.A, 0));
                                break;
                        }
                        break;
                    default:
                        break;
                }


                // Right-end notches. Codes ±5 and ±8 use depth A, and ±6 and ±9 use B - A; ±8
                // takes the length from D instead of C. Negative codes pass 2 as the Lap kind and
                // positive codes pass 4, while SawDado always gets 1.
                switch (tim.SideRightEnd.Code)
                {
                    case -9:
                    case -8:
                    case -6:
                    case -5:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -5:
                                (CutSide, CutDepth) = (tim.SideRightEnd.C, tim.SideRightEnd.A);
                                break;
                            case -8:
                                (CutSide, CutDepth) = (tim.SideRightEnd.D, tim.SideRightEnd.A);
                                break;
                            case -9:
                            case -6:
                                (CutSide, CutDepth) = (tim.SideRightEnd.C, tim.B - tim.SideRightEnd.A);
                                break;
                        }

                        // With maxLapLength at 10000, a single lap is written unless the notch is
                        // longer than 10000.
                        if (CutSide <= maxLapLength)
                            operations.Add(HundeggerBVX.Lap(2, 0, 0, CutDepth, CutSide, HundeggerBVX.TimbSide.tsRight, 90, 0, 0));

                        else
                        {
                            // The dado's z is clamped so it is never greater than -tim.H. Example:
                            // CutSide = 10500, H = 100 gives 500, which is clamped to -100.
                            z = CutSide - maxLapLength;
                            if (z > -tim.H)
                                z = -tim.H;
                            // The dado gets B - A for both of its position arguments and a right
                            // blade orientation.
                            operations.Add(HundeggerBVX.SawDado(1, z, CutSide, tim.B - tim.SideRightEnd.A, tim.B - tim.SideRightEnd.A, dadoDepth, 0, HundeggerBVX.DadoSawMeas.DSMOutside, HundeggerBVX.DadoSawBladeOrient.DSBORight, HundeggerBVX.DadoSawOffcut.DSONo));

                            // Long notches are cleared in steps of at most sawMaxDepth. Each step
                            // adds a lap of lapPieceLength just short of the step end. Example: CutSide = 900
                            // gives step ends 400, 800, 900 and laps at 360, 760, 860, each 40
                            // wide. The clamp to CutSide ends the loop, and CutSide <= 0 gives no laps.
                            leftTotal = 0;
                            while (leftTotal < CutSide)
                            {
                                leftTotal = leftTotal + sawMaxDepth;
                                if (leftTotal > CutSide)
                                    leftTotal = CutSide;

                                operations.Add(HundeggerBVX.Lap(2, leftTotal - lapPieceLength, 0, tim.B - tim.SideRightEnd.A, lapPieceLength, HundeggerBVX.TimbSide.tsRight, 90, 0, 0));
                            }

                        }
                        break;
                    // Positive codes choose length and depth the same way as their negatives and
                    // go through the same single-lap or dado-and-steps logic.
                    case 5:
                    case 6:
                    case 8:
                    case 9:
                        switch (tim.SideRightEnd.Code)
                        {
                            case 5:
                                (CutSide, CutDepth) = (tim.SideRightEnd.C, tim.SideRightEnd.A);
                                break;
                            case 8:
                                (CutSide, CutDepth) = (tim.SideRightEnd.D, tim.SideRightEnd.A);
                                break;
                            case 6:
                            case 9:
                                (CutSide, CutDepth) = (tim.SideRightEnd.C, tim.B - tim.SideRightEnd.A);
                                break;
                        }

                        if (CutSide <= maxLapLength)
                            operations.Add(HundeggerBVX.Lap(4, 0, 0, CutDepth, CutSide, HundeggerBVX.TimbSide.tsRight, 90, 0, 0));

                        else
                        {
                            z = CutSide - maxLapLength;
                            if (z > -tim.H)
                                z = -tim.H;
                            // Here both dado position arguments are A and the blade orientation is
                            // left.
                            operations.Add(HundeggerBVX.SawDado(1, z, CutSide, tim.SideRightEnd.A, tim.SideRightEnd.A, dadoDepth, 0, HundeggerBVX.DadoSawMeas.DSMOutside, HundeggerBVX.DadoSawBladeOrient.DSBOLeft, HundeggerBVX.DadoSawOffcut.DSONo));

                            leftTotal = 0;
                            // Same stepping as the negative codes: CutSide 900 gives laps at 360,
                            // 760 and 860.
                            while (leftTotal < CutSide)
                            {
                                leftTotal = leftTotal + sawMaxDepth;
                                if (leftTotal > CutSide)
                                    leftTotal = CutSide;

                                operations.Add(HundeggerBVX.Lap(4, leftTotal - lapPieceLength, 0, tim.B - tim.SideRightEnd.A, lapPieceLength, HundeggerBVX.TimbSide.tsRight, 90, 0, 0));
                            }

                        }
                        break;
                }

                // Top-view cut at the left end. The case pattern follows the right end, but each
                // cut passes tim.Length as its last argument where the right end passes 0. Side
                // codes not listed for a top code are left to the later left-end switches.
                switch (tim.TopLeftEnd.Code)
                {
                    case 1:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -5:
                            case -4:
                            case 1:
                            case 4:
                            case 5:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, 0, 90, 0, tim.Length)); 
                                break;
                        }
                        break;
                    case -2:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case 1:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, tim.TopLeftEnd.Alfa, 0, 0, tim.Length));
                                break;
                        }

                        break;
                    case 2:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case 1:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));
                                break;
                        }

                        break;
                    case -3:
                    case 3:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.TopLeftEnd.A, tim.Length));
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, tim.TopLeftEnd.Beta, 0, tim.TopLeftEnd.A, tim.Length));
                                break;
                        }

                        break;
                    // Codes 4 and -4 write identical cuts.
                    case 4:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));
                                break;
                        }

                        break;
                    case -4:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -8:
                            case -7:
                            case -6:
                            case -5:
                            case -4:
                            case -3:
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));
                                break;
                        }
                        break;
                    default:
                        break;
                }


                // sideBevel is still 90 here; the assignment restates it for the left-end block.
                sideBevel = 90;
                // Left side-view cuts use the same cases and offsets as the right end, with
                // tim.Length as the last argument. Codes -2 and 2 are again skipped when the top
                // code is ±2.
                switch (tim.SideLeftEnd.Code)
                {
                    case -2:
                        if (Math.Abs(tim.TopLeftEnd.Code) != 2)
                            operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, 0, 0, tim.Length));
                        break;
                    case 2:
                        if (Math.Abs(tim.TopLeftEnd.Code) != 2)
                            operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B, 0, tim.Length));
                        break;
                    case -3:
                    case 3:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.B, 0, tim.Length));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Beta, sideBevel, tim.SideLeftEnd.B, 0, tim.Length));
                        break;
                    case 4:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                    case -4:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                    case -6:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, 0, 0, tim.Length));
                        break;
                    case 6:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B, 0, tim.Length));
                        break;
                    case -7:
                    case 7:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Beta, sideBevel, tim.B - tim.SideLeftEnd.A - tim.SideLeftEnd.B, 0, tim.Length));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                    case 8:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.A + tim.SideLeftEnd.B, 0, tim.Length));
                        break;
                    case -8:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A - tim.SideLeftEnd.B, 0, tim.Length));
                        break;
                    case -9:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, sideBevel, 0, 0, tim.Length));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                    case 9:
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, sideBevel, 0, 0, tim.Length));
                        operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                }

                // Combined left-end cuts for the pairs the earlier left switches skipped. Top -2
                // and 2 with side -2 pass tim.B as the third argument.
                switch (tim.TopLeftEnd.Code)
                {
                    case 2:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case 2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));
                                break;
                            case -2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, tim.B, tim.H, tim.Length));
                                break;
                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, 0, tim.H, tim.Length));
                                break;
                        }
                        break;
                    case -2:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case 2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, 0, 0, tim.Length));
                                break;
                            case -2:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, tim.B, 0, tim.Length));
                                break;
                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, 0, 0, tim.Length));
                                break;
                        }
                        break;
                    case -3:
                    case 3:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -9:
                            case -2:
                            case 2:
                            case 9:
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, tim.TopLeftEnd.Alfa, 0, tim.TopLeftEnd.A, tim.Length));
                                operations.Add(HundeggerBVX.SawCut(HundeggerBVX.TimbSide.tsLeft, 0, tim.TopLeftEnd.Beta, 0, tim.TopLeftEnd.A, tim.Length));
                                break;
                        }
                        break;
                    default:
                        break;
                }

                // Left-end notches choose length and depth as at the right end. A notch no longer
                // than maxLapLength gets one Lap with tim.Length as its second argument: CutSide
                // 300 on a 5000 timber passes 5000 and 300.
                switch (tim.SideLeftEnd.Code)
                {
                    case -9:
                    case -8:
                    case -6:
                    case -5:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -5:
                                (CutSide, CutDepth) = (tim.SideLeftEnd.C, tim.SideLeftEnd.A);
                                break;
                            case -8:
                                (CutSide, CutDepth) = (tim.SideLeftEnd.D, tim.SideLeftEnd.A);
                                break;
                            case -9:
                            case -6:
                                (CutSide, CutDepth) = (tim.SideLeftEnd.C, tim.B - tim.SideLeftEnd.A);
                                break;
                        }
                        if (CutSide <= maxLapLength)
                            operations.Add(HundeggerBVX.Lap(2, tim.Length, 0, CutDepth, CutSide, HundeggerBVX.TimbSide.tsLeft, 90, 0, 0));

                        else
                        {
                            // z starts at Length - CutSide - maxLapLength and is replaced by
                            // Length - CutSide + maxLapLength when it is above -H. With H 100 and
                            // CutSide 10500, Length 30000 first gives 9500, which is above -100,
                            // so z becomes 29500. Length 15000 gives -5500, which stays.
                            z = tim.Length - CutSide - maxLapLength;
                            if (z > -tim.H)
                                z = tim.Length - CutSide + maxLapLength;
                            // The dado position is Length - CutSide, which is 19500 for the 30000
                            // example.
                            operations.Add(HundeggerBVX.SawDado(1, z, tim.Length - CutSide, tim.B - tim.SideLeftEnd.A, tim.B - tim.SideLeftEnd.A, dadoDepth, 0, HundeggerBVX.DadoSawMeas.DSMOutside, HundeggerBVX.DadoSawBladeOrient.DSBOLeft, HundeggerBVX.DadoSawOffcut.DSONo));

                            // This mirrors the right-end stepping, working inward from tim.Length.
                            // Example: Length = 5000, CutSide = 900 gives step ends 4600, 4200, 4100 and
                            // laps at 4640, 4240, 4140. The clamp to Length - CutSide ends the loop.
                            rightTotal = tim.Length;
                            while (rightTotal > tim.Length - CutSide)
                            {
                                rightTotal = rightTotal - sawMaxDepth;
                                if (rightTotal < tim.Length - CutSide)
                                    rightTotal = tim.Length - CutSide;

                                operations.Add(HundeggerBVX.Lap(2, rightTotal + lapPieceLength, 0, tim.B - tim.SideLeftEnd.A, lapPieceLength, HundeggerBVX.TimbSide.tsLeft, 90, 0, 0));
                            }
                        }
                        break;
                    case 5:
                    case 6:
                    case 8:
                    case 9:
                        // Both values are zeroed before the inner switch, which then sets them for
                        // each of these four codes.
                        CutSide = 0;
                        CutDepth = 0;
                        switch (tim.SideLeftEnd.Code)
                        {
                            case 5:
                                (CutSide, CutDepth) = (tim.SideLeftEnd.C, tim.SideLeftEnd.A);
                                break;
                            case 8:
                                (CutSide, CutDepth) = (tim.SideLeftEnd.D, tim.SideLeftEnd.A);
                                break;
                            case 6:
                            case 9:
                                (CutSide, CutDepth) = (tim.SideLeftEnd.C, tim.B - tim.SideLeftEnd.A);
                                break;
                        }

                        if (CutSide <= maxLapLength)
                                operations.Add(HundeggerBVX.Lap(4, tim.Length, 0, CutDepth, CutSide, HundeggerBVX.TimbSide.tsLeft, 90, 0, 0));

                        else
                        {
                            // Uses the same z rule as the negative-code left notches.
                            z = tim.Length - CutSide - maxLapLength;
                            if (z > -tim.H)
                                z = tim.Length - CutSide + maxLapLength;
                            operations.Add(HundeggerBVX.SawDado(1, z, tim.Length - CutSide, tim.SideLeftEnd.A, tim.SideLeftEnd.A, dadoDepth, 0, HundeggerBVX.DadoSawMeas.DSMOutside, HundeggerBVX.DadoSawBladeOrient.DSBOLeft, HundeggerBVX.DadoSawOffcut.DSONo));

                            rightTotal = tim.Length;
                            // Steps inward from tim.Length as above, with 4 as the Lap kind:
                            // Length 5000 and CutSide 900 give laps at 4640, 4240 and 4140.
                            while (rightTotal > tim.Length - CutSide)
                            {
                                rightTotal = rightTotal - sawMaxDepth;
                                if (rightTotal < tim.Length - CutSide)
                                    rightTotal = tim.Length - CutSide;

                                operations.Add(HundeggerBVX.Lap(4, rightTotal + lapPieceLength, 0, tim.B - tim.SideLeftEnd.A, lapPieceLength, HundeggerBVX.TimbSide.tsLeft, 90, 0, 0));
                            }

                        }
                        break;
                }

                // Holes are drilled only in the end-code path. Top-view holes use kind 2 and
                // side-view holes kind 1. The diameter is twice the radius, and X is mirrored
                // against the length: radius 6 at X 500 on a 3600 timber gives diameter 12 at
                // 3100.
                foreach (TimberHole h in tim.TopShapeHoles)
                {
                    operations.Add(HundeggerBVX.Drilling(2, 2 * h.Radius, tim.Length - h.X, h.Y));
                }
                foreach (TimberHole h in tim.SideShapeHoles)
                {
                    operations.Add(HundeggerBVX.Drilling(1, 2 * h.Radius, tim.Length - h.X, h.Y));
                }
            }

            // Runs for both paths. The imprint is placed at H/2 and Length/2, so H 140 and Length
            // 3600 give 70 and 1800, centred, in small text with 4 as the first argument.
            if (usePrinterTool)
                operations.Add(HundeggerBVX.TextOutput(4, imprint, tim.H / 2, tim.Length / 2, "Normal", "Center", "Center", 0, "Small"));

            return operations;
        }
    }
}
