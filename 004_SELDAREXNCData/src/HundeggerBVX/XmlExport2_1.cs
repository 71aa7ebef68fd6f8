/*
 * Builds a Version 2.1 job XML for timber machining and writes it as an indented UTF-8 .bvx file.
 * CreateXMLHeader creates the document, its Job root and a detached Parts element. CreateParts,
 * CreatePartsJoined or CreateXml then add one RectangularPart per timber row, taken from a tree
 * node's Tag. Each part gets fixed attributes plus an Operations element from GetOperations, which
 * uses either the timber's NC operation list or cuts, laps and drillings derived from its four end
 * codes and holes. Parts is attached to root before SaveXML appends Boards and writes the file,
 * and each exported row is marked with Status and FileName.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Create an XML file in Hundegger BVX file Version=2.1
    /// </summary>
    public class XmlExport2_1
    {
        #region Modifiers

        /// <summary>
        /// Set only through SetDataVersion; until then it holds the enum's default value.
        /// GetOperations casts it to int and needs a value above 1, together with Enforce20 false
        /// and at least one NC operation, before it emits the timber's NC operations. It is also
        /// passed to every NC operation helper call on that path.
        /// </summary>
        private NCDataImp.DBDataVersion DataVersion;
        /// <summary>
        /// When true, GetOperations ignores both the NC operation list and DataVersion. The
        /// operations are then always built from the four end codes, the holes and the optional
        /// imprint.
        /// </summary>
        public bool Enforce20 { get; set; } = false;
        /// <summary>
        /// Read only by the TreeNode overload of CreateXml. When true, each part Name also carries
        /// the row's TimberId after the panel suffix.
        /// </summary>
        public bool IsDebug { get; set; } = false;

        #endregion

        #region default constructor
        public string GroupName;
        /// <summary>
        /// These three fields are replaced on every CreateXMLHeader call, and every other builder
        /// writes into them, so that call must come first. Otherwise root and parts are null.
        /// </summary>
        private XDocument xml;
        private XElement root;
        /// <summary>
        /// parts is not attached to root when it is created. CreateParts, AddPartsJoined or
        /// CreateXml attach it after the parts are added, and SaveXML appends Boards later, so
        /// Boards ends up after Parts.
        /// </summary>
        private XElement parts;

        #endregion
        /// <summary>
        /// Maps 4, 3 and 2 to the matching enum members. Any other number, such as 0, 1, a negative
        /// value or 5 and up, falls to dv1_0.
        /// </summary>
        public void SetDataVersion(int ver)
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
        /// Starts a fresh document, dropping any parts built before. The Job root gets fixed
        /// version attributes, the running application's product name and version as Operator, and
        /// today's date in the current culture's short format as DeliveryDate. An empty AttDefs
        /// child is added. timOrd is not reset here, so joined part numbers keep counting across
        /// documents.
        /// </summary>
        public void CreateXMLHeader()
        {
            xml = new XDocument();
            root = new XElement("Job");
            root.SetAttributeValue("Version", "2.1.0");
            root.SetAttributeValue("Operator", System.Windows.Forms.Application.ProductName + " " + System.Windows.Forms.Application.ProductVersion);
            root.SetAttributeValue("DeliveryDate", DateTime.Today.ToShortDateString());
            root.SetAttributeValue("BvxVersion", "2.1");
            root.SetAttributeValue("CADVendor", "EVNORIA b.v.");
            xml.Add(root);
            root.Add(new XElement("AttDefs"));
            parts = new XElement("Parts");
            parts.SetAttributeValue("Version", "2.1.0");
        }

        /// <summary>
        /// Appends an empty Boards element to root and writes the whole document. The path is dir +
        /// filename with no separator added, so dir must already end with one, e.g. "C:\out\" plus
        /// "P1_W.bvx". Each call adds one more Boards element to root.
        /// </summary>
        public void SaveXML(string dir, string filename)
        {
            root.Add(new XElement("Boards"));
            // The XDocument is read into an XmlDocument through its XmlReader, and that
            // XmlDocument is what gets written with the settings below.
            XmlDocument doc = new XmlDocument();
            using (System.Xml.XmlReader xReader = xml.CreateReader())
            {
                doc.Load(xReader);
            }
            // UTF-8 output with four-space indentation and CRLF line ends, and each attribute on
            // its own line. With NewLineHandling.Replace, line breaks inside text values are also
            // written as CRLF.
            XmlWriterSettings settings = new XmlWriterSettings()
            {

                Encoding = Encoding.UTF8,
                Indent = true,
                IndentChars = "    ",
                NewLineChars = "\r\n",
                NewLineHandling = NewLineHandling.Replace,
                NewLineOnAttributes = true,
                ConformanceLevel = ConformanceLevel.Document

            };
            // XmlWriter.Create with a path creates the file or overwrites an existing one. The
            // using block disposes the writer after the explicit Flush and Close, which releases
            // the file.
            using (XmlWriter writer = XmlWriter.Create(dir + filename, settings))
            {
                doc.Save(writer);
                writer.Flush();
                writer.Close();
            }
        }
        /// <summary>
        /// Determines where a timber is used. Returns a string containing cnt and panelname
        /// </summary>
        /// <param name="timIdx">Indx of Timber</param>
        /// <returns>A string containing the number Copies and the panelname</returns>
        private string GetTimberUsage(int timIdx)
        {
            string usage = "";
            // Takes the timber table rows with the given TimlDx, sorted by PanelName, and groups
            // them by TimlDx and PanelName. All rows share one TimlDx, so each group is one panel.
            // GroupBy keeps the order in which keys first appear, so the groups come out in
            // panel-name order.
            var v = from tim in bom.GetData().Timber.AsEnumerable().OrderBy(at => at.Field<string>("PanelName")).Where(at => at.TimlDx == timIdx)
                    group tim by new { timlDx = tim.Field<int>("TimlDx"), panelName = tim.Field<string>("PanelName") } into artg
                    select new { artg.Key, Timbers = artg.ToList() };
            foreach (var tprs in v)
            {
                // Per panel, the count is the sum of each row's Copies times its panel row's
                // Copies. Example: two rows on panel P1 with Copies 2 and 1, on a panel with
                // Copies 3, give 2*3 + 1*3 = 9, written as "P1/9".
                int cnt = 0;
                string panelname = "";
                foreach (BomDataSet.TimberRow tpr in tprs.Timbers)
                {
                    cnt += tpr.Copies * tpr.PanelRow.Copies;
                    panelname = tpr.PanelName;
                }
                // Entries are joined with ", ", giving for example "P1/9, P2/4". When no row
                // matches, the loop never runs and the empty string is returned.
                if (usage == "")
                    usage = panelname + "/" + cnt.ToString();
                else
                    usage = usage + ", " + panelname + "/" + cnt.ToString();
            }
            return usage;
        }
        /// <summary>
        /// Creates the XML content for a timber.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="projectnr"></param>
        /// <param name="onderdeel"></param>
        /// <returns>Filename to send to machine</returns>
        public String CreateParts(TreeNode node, string projectnr, string onderdeel,bool usePrinterTool)
        {
            // node.Tag must hold a List of TimberRow. Any other Tag type makes this cast throw,
            // and a null Tag makes the foreach below throw.
            List<BomDataSet.TimberRow> lBomTim;
            lBomTim = (List<BomDataSet.TimberRow>)node.Tag;

            foreach (BomDataSet.TimberRow timrow in lBomTim)
            {
                // The parsed Timber supplies the profile Code, the end codes and the holes read by
                // GetOperations. The row itself supplies the dimensions, quantity, panel and
                // material.
                Timber tim = Timber.ParseTimber(timrow);
                XElement timber = new XElement("RectangularPart");

                // PartNo is TimlDx padded to four digits, e.g. 7 becomes "0007", and Name starts
                // with the same padded number.
                timber.SetAttributeValue("PartNo", timrow.TimlDx.ToString("0000"));
                timber.SetAttributeValue("Name", "Part " + timrow.TimlDx.ToString("0000") + " " + timrow.TimberId);
                // PartId joins the row's H and B as text, e.g. H 45 and B 70 give "45x70".
                // DimensionY takes B, DimensionZ takes H and DimensionX takes Length.
                timber.SetAttributeValue("PartId", timrow.H.ToString() + "x" + timrow.B.ToString());
                timber.SetAttributeValue("DimensionX", timrow.Length);
                timber.SetAttributeValue("DimensionY", timrow.B);
                timber.SetAttributeValue("DimensionZ", timrow.H);
                timber.SetAttributeValue("ReqQuantity", timrow.ProdCopies);
                timber.SetAttributeValue("Unit", timrow.PanelName);

                //Profile
                timber.SetAttributeValue("Profile", "code " + tim.Code);
                // Comments is set only when Code parses as a whole number above 1. "3" sets it,
                // while "1", "0" or a non-numeric code such as "A2" leave it out.
                if ((Int32.TryParse(tim.Code, out _)) && Int32.Parse(tim.Code) > 1)
                {
                    timber.SetAttributeValue("Comments", "geprofileerd hout");
                }

                // From here to ForcedCriticalGripping, every part gets the same fixed values; only
                // Material comes from the row.
                timber.SetAttributeValue("FinishedQuantity", 0);
                timber.SetAttributeValue("ReservedQuantity", 0);
                timber.SetAttributeValue("Offset1", 0.0);
                timber.SetAttributeValue("Offset2", 0.0);
                timber.SetAttributeValue("Offset3", 0.0);
                timber.SetAttributeValue("Offset4", 0.0);
                timber.SetAttributeValue("DeltaYUsage", "Center");
                timber.SetAttributeValue("DeltaZUsage", "Center");
                timber.SetAttributeValue("RoughMachined", "False");
                timber.SetAttributeValue("OverturnTx", 0.0);
                timber.SetAttributeValue("OverturnTy", 0.0);
                timber.SetAttributeValue("OverturnTz", 0.0);
                timber.SetAttributeValue("OverturnRx", 0.0);
                timber.SetAttributeValue("OverturnRy", 0.0);
                timber.SetAttributeValue("OverturnRz", 0.0);
                timber.SetAttributeValue("PositionInNestingFixed", "False");
                timber.SetAttributeValue("Material", timrow.ArtNr);
                timber.SetAttributeValue("GrainDirection", "DirectionX");
                timber.SetAttributeValue("ForceGrainDirection", "False");
                timber.SetAttributeValue("VisibleFaceFrameId", "1");
                timber.SetAttributeValue("ForceVisibleFaceOnTop", "False");
                timber.SetAttributeValue("StrategyKey", "");
                timber.SetAttributeValue("FeedOutProcess", "");
                timber.SetAttributeValue("Pba3ProcessName", "");
                timber.SetAttributeValue("ProductionState", "Unknown");
                timber.SetAttributeValue("Converted", "True");
                timber.SetAttributeValue("ForcedCriticalGripping", "Auto");
                // The imprint text is the length rounded to whole units. Math.Round rounds halves
                // to even, so 2399.6 gives "2400" and 2400.5 also gives "2400".
                timber.Add(GetOperations(tim, Math.Round(timrow.Length, 0).ToString(),usePrinterTool));
                parts.Add(timber);

                // The source row is marked as exported and records the file name that this method
                // also returns.
                timrow.Status = "OK";
                timrow.FileName = projectnr + "_" + onderdeel + ".bvx";
            }
            // parts is attached to root once per call, after the loop. An empty row list still
            // attaches an empty Parts element.
            root.Add(parts);
            return projectnr + "_" + onderdeel + ".bvx";
        }
        /// <summary>
        /// BOM source queried by GetTimberUsage; each exporter instance starts with its own new
        /// qBom.
        /// </summary>
        public IBom bom = new qBom();
        /// <summary>
        /// Running part number for CreatePartsJoined. It starts at 1, grows by one per row across
        /// all calls on this instance, and no shown method resets it.
        /// </summary>
        int timOrd = 1;
        /// <summary>
        /// Works like CreateParts, but numbers PartNo from timOrd instead of TimlDx, so rows from
        /// several nodes share one sequence: nodes of 3 and 2 rows give 0001 to 0005. It neither
        /// attaches parts nor returns a name. The expected order is CreateXMLHeader, this method
        /// once per node, AddPartsJoined, then SaveXML.
        /// </summary>
        public String CreatePartsJoined(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            List<BomDataSet.TimberRow> lBomTim;
            lBomTim = (List<BomDataSet.TimberRow>)node.Tag;
            foreach (BomDataSet.TimberRow timrow in lBomTim)
            {
                XElement timber = new XElement("RectangularPart");
                Timber tim = Timber.ParseTimber(timrow);
                timber.SetAttributeValue("PartNo", timOrd.ToString("0000"));
                // Name still uses the row's own padded TimlDx, so it can differ from the running
                // PartNo.
                timber.SetAttributeValue("Name", "Part " + timrow.TimlDx.ToString("0000") + " " + timrow.TimberId);
                timber.SetAttributeValue("PartId", timrow.H.ToString() + "x" + timrow.B.ToString());
                timber.SetAttributeValue("DimensionX", timrow.Length);
                timber.SetAttributeValue("DimensionY", timrow.B);
                timber.SetAttributeValue("DimensionZ", timrow.H);
                timber.SetAttributeValue("ReqQuantity", timrow.ProdCopies);
                timber.SetAttributeValue("Unit", timrow.PanelName);

                //Profile
                timber.SetAttributeValue("Profile", "code " + tim.Code);
                if ((Int32.TryParse(tim.Code, out _)) && Int32.Parse(tim.Code) > 1)
                {
                    timber.SetAttributeValue("Comments", "geprofileerd hout");
                }

                timber.SetAttributeValue("FinishedQuantity", 0);
                timber.SetAttributeValue("ReservedQuantity", 0);
                timber.SetAttributeValue("Offset1", 0.0);
                timber.SetAttributeValue("Offset2", 0.0);
                timber.SetAttributeValue("Offset3", 0.0);
                timber.SetAttributeValue("Offset4", 0.0);
                timber.SetAttributeValue("DeltaYUsage", "Center");
                timber.SetAttributeValue("DeltaZUsage", "Center");
                timber.SetAttributeValue("RoughMachined", "False");
                timber.SetAttributeValue("OverturnTx", 0.0);
                timber.SetAttributeValue("OverturnTy", 0.0);
                timber.SetAttributeValue("OverturnTz", 0.0);
                timber.SetAttributeValue("OverturnRx", 0.0);
                timber.SetAttributeValue("OverturnRy", 0.0);
                timber.SetAttributeValue("OverturnRz", 0.0);
                timber.SetAttributeValue("PositionInNestingFixed", "False");
                timber.SetAttributeValue("Material", timrow.ArtNr);
                timber.SetAttributeValue("GrainDirection", "DirectionX");
                timber.SetAttributeValue("ForceGrainDirection", "False");
                timber.SetAttributeValue("VisibleFaceFrameId", "1");
                timber.SetAttributeValue("ForceVisibleFaceOnTop", "False");
                timber.SetAttributeValue("StrategyKey", "");
                timber.SetAttributeValue("FeedOutProcess", "");
                timber.SetAttributeValue("Pba3ProcessName", "");
                timber.SetAttributeValue("ProductionState", "Unknown");
                timber.SetAttributeValue("Converted", "True");
                timber.SetAttributeValue("ForcedCriticalGripping", "Auto");
                timber.Add(GetOperations(tim, Math.Round(timrow.Length, 0).ToString(), usePrinterTool));
                parts.Add(timber);

                timrow.Status = "OK";
                // Every row gets the shared name projectnr_onderdeel.bvx, which is the same name
                // AddPartsJoined returns.
                timrow.FileName = projectnr + "_" + onderdeel + ".bvx";
                timOrd++;

            }
            return "";
        }

        /// <summary>
        /// Attaches the parts collected by CreatePartsJoined to root and returns the file name to
        /// pass to SaveXML. If no rows were added, it still attaches an empty Parts element.
        /// </summary>
        public String AddPartsJoined(string projectnr, string onderdeel)
        {
            root.Add(parts);
            return projectnr + "_" + onderdeel + ".bvx";
        }
        /// <summary>
        /// Creates the XML content for a timber.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="basedir"></param>
        /// <param name="projectnr"></param>
        /// <param name="onderdeel"></param>
        /// <returns>Filename to send to machine</returns>
        public String CreateXml(TreeNode node, string basedir, string projectnr, string onderdeel, string panelname, bool joined,bool usePrinterTool)
        {
            // The node must sit two levels below another node. Its own Text is the profile, its
            // parent's Text is the article number and its grandparent's Text is the size text; a
            // node without a parent or grandparent makes these reads throw.
            string profile = node.Text;
            string artnr = node.Parent.Text;
            string hxb = node.Parent.Parent.Text;
            string pnl = panelname == null ? "" : "_" + panelname;

            // The file name includes "_" plus the panel name only when a panel name is given and
            // joined is false. Example: P1, W, panel A, article X, size 45x70 and profile 1 give
            // "P1_W_A_X_45x70_1.bvx"; with joined true the result is "P1_W_X_45x70_1.bvx".
            if ((panelname == null) || joined)
                panelname = "";
            else
                panelname = "_" + panelname;

            string filename = projectnr + "_" + onderdeel + panelname + "_" + artnr + "_" + hxb + "_" + profile + ".bvx";
            // Each call starts its own document, so earlier parts are discarded and every call
            // writes exactly one file.
            CreateXMLHeader();
            List<BomDataSet.TimberRow> lBomTim;
            lBomTim = (List<BomDataSet.TimberRow>)node.Tag;
            foreach (BomDataSet.TimberRow timrow in lBomTim)
            {
                XElement timber = new XElement("RectangularPart");
                Timber tim = Timber.ParseTimber(timrow);
                // With joined, each part takes its own row's panel as its suffix, e.g. "_A".
                // Otherwise all parts use panelname, which is already prefixed with "_" or is
                // empty.
                if (joined)
                    pnl = "_" + timrow.PanelName;
                else
                    pnl = panelname;

                // Here PartNo is the raw TimlDx, e.g. 7 rather than "0007", while Name still uses
                // the padded form.
                timber.SetAttributeValue("PartNo", timrow.TimlDx);

                // With IsDebug, Name is "Part 0007_A" followed by a space and the TimberId;
                // without it, Name ends at the panel suffix.
                if (IsDebug)
                    timber.SetAttributeValue("Name", "Part " + timrow.TimlDx.ToString("0000") + pnl +" "+ timrow.TimberId);
                else
                    timber.SetAttributeValue("Name", "Part " + timrow.TimlDx.ToString("0000") + pnl);
                timber.SetAttributeValue("PartId", timrow.H.ToString() + "x" + timrow.B.ToString());
                timber.SetAttributeValue("DimensionX", timrow.Length);
                timber.SetAttributeValue("DimensionY", timrow.B);
                timber.SetAttributeValue("DimensionZ", timrow.H);
                timber.SetAttributeValue("ReqQuantity", timrow.ProdCopies);
                timber.SetAttributeValue("Unit", timrow.PanelName);
                
                //Profile
                timber.SetAttributeValue("Profile", "code " + tim.Code);
                if ((Int32.TryParse(tim.Code, out _)) && Int32.Parse(tim.Code) > 1)
                {
                    timber.SetAttributeValue("Comments", "geprofileerd hout");
                }

                timber.SetAttributeValue("FinishedQuantity", 0);
                timber.SetAttributeValue("ReservedQuantity", 0);
                timber.SetAttributeValue("Offset1", 0.0);
                timber.SetAttributeValue("Offset2", 0.0);
                timber.SetAttributeValue("Offset3", 0.0);
                timber.SetAttributeValue("Offset4", 0.0);
                timber.SetAttributeValue("DeltaYUsage", "Center");
                timber.SetAttributeValue("DeltaZUsage", "Center");
                timber.SetAttributeValue("RoughMachined", "False");
                timber.SetAttributeValue("OverturnTx", 0.0);
                timber.SetAttributeValue("OverturnTy", 0.0);
                timber.SetAttributeValue("OverturnTz", 0.0);
                timber.SetAttributeValue("OverturnRx", 0.0);
                timber.SetAttributeValue("OverturnRy", 0.0);
                timber.SetAttributeValue("OverturnRz", 0.0);
                timber.SetAttributeValue("PositionInNestingFixed", "False");
                timber.SetAttributeValue("Material", timrow.ArtNr);
                timber.SetAttributeValue("GrainDirection", "DirectionX");
                timber.SetAttributeValue("ForceGrainDirection", "False");
                timber.SetAttributeValue("VisibleFaceFrameId", "1");
                timber.SetAttributeValue("ForceVisibleFaceOnTop", "False");
                timber.SetAttributeValue("StrategyKey", "");
                timber.SetAttributeValue("FeedOutProcess", "");
                timber.SetAttributeValue("Pba3ProcessName", "");
                timber.SetAttributeValue("ProductionState", "Unknown");
                timber.SetAttributeValue("Converted", "True");
                timber.SetAttributeValue("ForcedCriticalGripping", "Auto");
                // The imprint appends the panel suffix to the rounded length, e.g. "2400_A", or
                // just "2400" when the suffix is empty.
                timber.Add(GetOperations(tim, Math.Round(timrow.Length, 0).ToString()+pnl, usePrinterTool));
                parts.Add(timber);

                timrow.Status = "OK";
                timrow.FileName = filename;
            }
            root.Add(parts);
            // basedir must end with a path separator, because SaveXML joins it to the file name
            // without adding one.
            SaveXML(basedir, filename);
            return (filename);
        }

        public String CreateXml(string code, string artnr, string hxb, string basedir, string projectnr,
        string onderdeel, string panelname)
        {
            return ("") ;
        }
       
        /// <summary>
        /// Creates basedir\[panel\]article_HxB_profile\ if it does not exist. A null panel name
        /// leaves out that level.
        /// </summary>
        private void CreateDirs(TreeNode node, string basedir, string panelname)
        {
            string profile = node.Text;
            string artnr = node.Parent.Text;
            string hxb = node.Parent.Parent.Text;

            char dsc = Path.DirectorySeparatorChar;
            if (panelname == null)
                panelname = "";
            else
                panelname = panelname + dsc;
            // Example: basedir "C:\out", panel "A", article X, size 45x70 and profile 1 give
            // "C:\out\A\X_45x70_1\". A null panel leaves out the "A\" level.
            // Directory.CreateDirectory also creates any missing parent folders.
            string directory = basedir + dsc + panelname + artnr + "_" + hxb + "_" + profile + dsc;

            if (!(Directory.Exists(directory)))
            {
                Directory.CreateDirectory(directory);
            }

        }
        /// <summary>
        /// Same as above, with the three name parts passed in directly.
        /// </summary>
        private void CreateDirs(string code, string artnr, string hxb, string basedir, string panelname)
        {
            char dsc = Path.DirectorySeparatorChar;
            if (panelname == null)
                panelname = "";
            else
                panelname = panelname + dsc;
            // Same layout with code as the last name part, e.g. "C:\out\X_45x70_1\" for a null
            // panel.
            string directory = basedir + dsc + panelname + artnr + "_" + hxb + "_" + code + dsc;

            if (!(Directory.Exists(directory)))
            {
                Directory.CreateDirectory(directory);
            }

        }

        #region Create and Append operations

        /// <summary>
        /// Create the operations xml element containing all the cuts etc to be applied to the timber.
        /// </summary>
        /// <param name="tim"></param>
        /// <returns></returns>
        private XElement GetOperations(Timber tim, string imprint, bool usePrinterTool)
        {
            #region Pos
            // A Pos value up to dt_nocut is written as one lap. A longer one becomes a saw dado
            // followed by a row of short laps.
            double dt_nocut = 10000;//deze maten lopen uit omdat we het niet op V oop kunnen nemen.
            double lap_brdth = 111; //breedte van de zaag
            // When Pos exceeds dt_nocut, the short laps are stepped maxlap_piece apart and each
            // has length laplengte.
            double maxlap_piece = 400;
            double laplengte = 40;
            // loper is the running position of the short-lap loops. Pos, LapCd and dado are set by
            // each lap switch before they are used.
            double loper = 0;
            double Pos = 0;
            double dado = 0, LapCd = 0;
            #endregion
            XElement operations = new XElement("Operations");
            // Every path fills this one Operations element, and the optional text imprint is added
            // last whichever path ran.
            operations.SetAttributeValue("Version", "2.1.0");

            // NC operations are used only when Enforce20 is off, DataVersion as an int is above 1
            // and the timber has at least one NC operation. Otherwise the end codes decide the
            // cuts. Holes are added only on the end-code path.
            if (!Enforce20 && (int)DataVersion > 1 && tim.NCOperations.Count>0)
            {
                // Operations are emitted in ascending OperationType order: -1 first, then 1, 2 and
                // 3. OrderBy is stable, so operations of the same type keep their list order. Any
                // other type adds nothing.
                foreach (TimberNCOperation op in tim.NCOperations.OrderBy(o =>o.OperationType))
                {
                    switch (op.OperationType)
                    {
                        case -1:
                            operations.Add(HundeggerBVX2_1.HipRidgeCut(DataVersion,tim, op));
                            break;
                        case 1:
                            // Saw cuts have the timber's full Length written into the operation
                            // object before SawCut reads it.
                            op.Length = tim.Length;
                            operations.Add(HundeggerBVX2_1.SawCut(DataVersion, tim, op));
                            break;
                        case 2:
                            operations.Add(HundeggerBVX2_1.Lap(DataVersion, tim, op));
                            break;
                        case 3:
                            operations.Add(HundeggerBVX2_1.Drilling(DataVersion,tim, op));
                            break;
                        default: break;
                    }
                }
            }
            else
            {
                // If any of the four end codes is 0, all four are overwritten with 1, not only the
                // zero ones, and this writes into tim itself. Trace: codes 0,2,2,2 become 1,1,1,1.
                // The right end then adds only SawCut(tsRight, 90, 90, 90, 0, 0), the left end
                // only SawCut(tsLeft, 90, 90, 90, 0, Length), and no side or lap case matches code
                // 1.
                if ((tim.SideLeftEnd.Code == 0) ||
                    (tim.SideRightEnd.Code == 0) ||
                    (tim.TopLeftEnd.Code == 0) ||
                    (tim.TopRightEnd.Code == 0))
                {
                    tim.SideLeftEnd.Code = 1;
                    tim.SideRightEnd.Code = 1;
                    tim.TopLeftEnd.Code = 1;
                    tim.TopRightEnd.Code = 1;
                }
                #region working order 10 dec 2024
                // First right-end pass: the TopRightEnd code picks the cut and the SideRightEnd
                // code only gates it. Side codes ±2 and ±9 are in none of these lists; those
                // combinations get their top cut in the third pass instead. For top code 1, side
                // codes ±3 and ±6 are also left out. Top codes not listed, such as -1, add nothing
                // here.
                switch (tim.TopRightEnd.Code)
                {
                    case 1: //TopEndCut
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
                                // Top code 1 adds the fixed 90/90/90 cut at the right end with all
                                // offsets 0.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 90, 90, 90, 0, 0));
                                break;
                            default: break;
                        }
                        break;

                    case -2: //RightEnd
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
                                // The second angle is 180 - Alfa, so Alfa 60 gives 120, with 0 in
                                // the fourth argument.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 90, 180 - tim.TopRightEnd.Alfa, 0, 0, 0));
                                break;
                            default: break;
                        }
                        break;

                    case 2:   //Left End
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
                                // Code 2 passes Alfa unchanged, so Alfa 60 stays 60, and puts H in
                                // the fourth argument where code -2 puts 0.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 90, tim.TopRightEnd.Alfa, 0, tim.H, 0));
                                break;
                            default: break;
                        }
                        break;
                    case -3:   //Double H cut -----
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
                                // Codes ±3 add two cuts that share offset TopRightEnd.A in the
                                // fourth argument, one at 180 - Alfa and one at Beta. For example,
                                // Alfa 70 and Beta 45 give 110 and 45.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 0, 180 - tim.TopRightEnd.Alfa, 0, tim.TopRightEnd.A, 0));
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 0, tim.TopRightEnd.Beta, 0, tim.TopRightEnd.A, 0));
                                break;
                            default: break;
                        }
                        break;

                    // Codes 4 and -4 produce the same single cut: 180 - Alfa with H in the fourth
                    // argument.
                    case 4:
                        //RightBottomCorner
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 0, 180 - tim.TopRightEnd.Alfa, 0, tim.H, 0));
                                break;

                            default: break;
                        }
                        break;
                    case -4:
                        //RightTopCorner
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 0, 180 - tim.TopRightEnd.Alfa, 0, tim.H, 0));
                                break;

                            default: break;
                        }
                        break;
                    default: break;
                }
                
                // Second right-end pass: side cuts with the second angle fixed at sideBevel 90.
                // Codes ±2 are skipped when the top code is also ±2, because the third pass then
                // emits one cut carrying both angles for that pair. Every other listed code adds
                // its cuts whatever the top code is.
                double sideBevel = 90;
                switch (tim.SideRightEnd.Code)
                {
                    case -2:  //LeftEnd
                        if (Math.Abs(tim.TopRightEnd.Code) != 2)
                        {
                            operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, 0, 0, 0));
                        }
                        break;
                    case 2:    //RightEnd
                        if (Math.Abs(tim.TopRightEnd.Code) != 2)
                        {
                            // Code 2 uses 180 - Alfa with tim.B as the third argument, where code
                            // -2 uses Alfa with 0. For example, Alfa 75 gives 105.
                            operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B, 0, 0));
                        }
                        break;
                    case -3:  //Double Bevel
                    case 3:
                        // Double bevel: two cuts at the same offset SideRightEnd.B, one at 180 -
                        // Alfa and one at Beta.
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.B, 0, 0));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Beta, sideBevel, tim.SideRightEnd.B, 0, 0));
                        break;
                    case 4:    //RightBottomCorner
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.A, 0, 0));
                        break;
                    case -4:    //RightTopCorner                
                        // The offset is tim.B minus A, e.g. tim.B 120 and A 30 give 90.
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A, 0, 0));
                        break;

                    case -6: //90LeftEndRelativeTopQuat
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, 0, 0, 0));
                        break;

                    case 6: //90RightEndRelativeInwards
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B, 0, 0));

                        break;
                    case -7:   //90RelativeBothPositive
                    case 7:
                        // Codes ±7 add two cuts: one at offset tim.B - A - SideRightEnd.B with
                        // angle 180 - Beta, and one at offset tim.B - A with Alfa. For example,
                        // tim.B 120, A 30 and SideRightEnd.B 20 give offsets 70 and 90.
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Beta, sideBevel, tim.B - tim.SideRightEnd.A - tim.SideRightEnd.B, 0, 0));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A, 0, 0));

                        break;

                    case 8: //90EndOdd
                        // Code 8 offsets by A + SideRightEnd.B, while code -8 uses tim.B minus
                        // that sum. For example, tim.B 120, A 30 and SideRightEnd.B 20 give 50 and
                        // 70.
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.A + tim.SideRightEnd.B, 0, 0));
                        break;

                    case -8: //90EndEven
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A - tim.SideRightEnd.B, 0, 0));

                        break;

                    case -9: //90LeftEnd
                        // Codes ±9 start with a 90 cut at offset 0 and then add a second cut: -9
                        // at 180 - Alfa with offset A, and 9 at Alfa with offset tim.B - A.
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 90, sideBevel, 0, 0, 0));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, tim.SideRightEnd.A, 0, 0));

                        break;

                    case 9: //90RightEnd
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 90, sideBevel, 0, 0, 0));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, tim.B - tim.SideRightEnd.A, 0, 0));

                        break;

                    default: break;
                }

                // Third right-end pass, for the pairs left out of the first pass. Top ±2 with side
                // ±2 gives one cut carrying both angles. Top ±2 with side ±9 gives a further cut
                // with H in the fourth argument. Top ±3 with side ±2 or ±9 gives the double top
                // cut here.
                switch (tim.TopRightEnd.Code)
                {
                    case -2:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -2:
                                // For top -2 with side -2, the fifth argument is SideRightEnd.A +
                                // TopRightEnd.A, e.g. 15 + 25 = 40, and the second angle is
                                // negative: Alfa 60 gives -60.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, 0 - tim.TopRightEnd.Alfa, 0, 0, tim.SideRightEnd.A + tim.TopRightEnd.A));
                                break;

                            case 2:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, 180 - tim.TopRightEnd.Alfa, 0, 0, 0));
                                break;

                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, sideBevel, 0, tim.H, 0));
                                break;
                            default: break;
                        }
                        break;
                    case 2:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -2:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 180 - tim.SideRightEnd.Alfa, 0 - tim.TopRightEnd.Alfa, 0, 0, tim.SideRightEnd.A + tim.TopRightEnd.A));
                                break;

                            case 2:
                                // Top 2 with side 2 uses 0 - TopRightEnd.Alfa, where top -2 with
                                // side 2 uses 180 minus it. Alfa 60 gives -60 here and 120 there.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, 0 - tim.TopRightEnd.Alfa, 0, 0, 0));
                                break;

                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, tim.SideRightEnd.Alfa, sideBevel, 0, tim.H, 0));
                                break;
                            default: break;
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
                                // Unlike the first pass, the first of the two cuts here takes
                                // TopRightEnd.Alfa unchanged rather than 180 - Alfa.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 0, tim.TopRightEnd.Alfa, 0, tim.TopRightEnd.A, 0));
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsRight, 0, tim.TopRightEnd.Beta, 0, tim.TopRightEnd.A, 0));
                                break;
                            default: break;
                        }
                        break;
                    default: break;
                }
                // Fourth right-end pass: a lap for side codes ±5, ±6, ±8 and ±9, using lap type 2
                // for negative codes and 4 for positive ones. Codes ±7 and all others add none.
                // Pos comes from C, or from D for ±8. LapCd is A for ±5 and ±8, and tim.B - A for
                // ±6 and ±9.
                switch (tim.SideRightEnd.Code)
                {
                    case -5:
                    case -8:
                    case -9:
                    case -6:
                        switch (tim.SideRightEnd.Code)
                        {
                            case -5: 
                                Pos = tim.SideRightEnd.C;
                                LapCd = tim.SideRightEnd.A; 
                                break;
                            case -8:
                                Pos = tim.SideRightEnd.D;
                                LapCd = tim.SideRightEnd.A;
                                break;
                            case -9:
                            case -6:
                                Pos = tim.SideRightEnd.C;
                                LapCd = tim.B - tim.SideRightEnd.A;
                                break;
                            default: Pos = 0;  LapCd = 0; break;
                        }
                        
                        
                        // Example: C 3000 is at most 10000, so a single type 2 Lap is written with
                        // start 0, LapCd, and 3000 in the fifth argument.
                        if (Pos <= dt_nocut)
                        {
                            operations.Add(HundeggerBVX2_1.Lap(2, 0, 0, LapCd, Pos, HundeggerBVX2_1.TimbSide.tsRight, 90, 0, 0));
                        }
                        else
                        {
                            // With Pos above 10000 this difference is positive, so the check below
                            // always replaces it with -H.
                            dado = Pos - dt_nocut;
                            if (dado > -tim.H)
                            { dado = -tim.H; }
                            operations.Add(HundeggerBVX2_1.SawDado(1, dado, Pos, tim.B - tim.SideRightEnd.A, tim.B - tim.SideRightEnd.A, lap_brdth, 0, HundeggerBVX2_1.DadoSawMeas.DSMOutside, HundeggerBVX2_1.DadoSawBladeOrient.DSBORight, HundeggerBVX2_1.DadoSawOffcut.DSONo));

                            loper = 0;
                            // Splits the length Pos into 400 steps, with the last step clamped to Pos.
                            // For example, Pos=10900 gives laps ending at 400, 800, ..., 10800 and
                            // 10900: 28 laps, each starting 40 before its end.
                            while (loper < Pos)
                            {
                                loper = loper + maxlap_piece;
                                if (loper > Pos)
                                    loper = Pos;
                                operations.Add(HundeggerBVX2_1.Lap(2, loper - laplengte, 0, tim.B - tim.SideRightEnd.A, laplengte, HundeggerBVX2_1.TimbSide.tsRight, 90, 0, 0));
                            }

                        }
                        break;
                    case 5:
                    case 6:
                    case 8:
                    case 9:
                        switch (tim.SideRightEnd.Code)
                        {
                            case 5:
                                Pos = tim.SideRightEnd.C;
                                LapCd = tim.SideRightEnd.A;
                                break;
                            case 8:
                                Pos = tim.SideRightEnd.D;
                                LapCd = tim.SideRightEnd.A;
                                break;
                            case 6:
                            case 9:
                                Pos = tim.SideRightEnd.C;
                                LapCd = tim.B - tim.SideRightEnd.A;
                                break;
                            default: Pos = 0; LapCd = 0; break;
                        }
                   
                        if (Pos <= dt_nocut)
                        {
                            operations.Add(HundeggerBVX2_1.Lap(4, 0, 0, LapCd, Pos, HundeggerBVX2_1.TimbSide.tsRight, 90, 0, 0));
                        }
                        else
                        {
                            // This is the same clamp as in the negative-code branch: for Pos above
                            // 10000 the difference is positive, so dado always ends as -H.
                            dado = Pos - dt_nocut;
                            if (dado > -tim.H)
                            { dado = -tim.H; }
                            // Here the dado uses A for both offsets and the left blade
                            // orientation, where the negative codes use tim.B - A and the right
                            // one. The laps that follow use tim.B - A in both branches.
                            operations.Add(HundeggerBVX2_1.SawDado(1, dado, Pos, tim.SideRightEnd.A, tim.SideRightEnd.A, lap_brdth, 0, HundeggerBVX2_1.DadoSawMeas.DSMOutside, HundeggerBVX2_1.DadoSawBladeOrient.DSBOLeft, HundeggerBVX2_1.DadoSawOffcut.DSONo));

                            loper = 0;
                            while (loper < Pos)
                            {
                                loper = loper + maxlap_piece;
                                if (loper > Pos)
                                    loper = Pos;
                                operations.Add(HundeggerBVX2_1.Lap(4, loper - laplengte, 0, tim.B - tim.SideRightEnd.A, laplengte, HundeggerBVX2_1.TimbSide.tsRight, 90, 0, 0));
                            }
                        
                        }
                        break;
                    case -7:
                        break;
                    case 7:
                        break;
                    default: break;

                }



                // The left end follows the right-end tables with tsLeft and Length as the last
                // argument. One list differs: for top ±2, side codes -3 and 3 are not gating
                // values here, while the right end includes them.
                switch (tim.TopLeftEnd.Code)
                {//These specifications are True for the left version if the direction of the tim is left to right
                 //Rotation 0 = LeftTop 90 RightTop 180 RightBottom 270 LeftBottom 
                    case 1: //TopEndCut //NoAngle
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
                                // Code 1 at the left end is the same 90/90/90 cut placed at
                                // Length, e.g. 2400 for a timber 2400 long.
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 90, 90, 90, 0, tim.Length));
                                break;

                            default: break;
                        }
                        break;

                    case -2: //EndInwards OK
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 90, 180 - tim.TopLeftEnd.Alfa, 0, 0, tim.Length));
                                break;

                            default: break;
                        }
                        break;
                    case 2:   //EndOutwards OK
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 90, tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));
                                break;

                            default: break;
                        }
                        break;
                    case -3:   //Double H cut ----- //parall) OK
                    case 3: //Draaist mee met rotation    //OK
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.TopLeftEnd.A, tim.Length));
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 0, tim.TopLeftEnd.Beta, 0, tim.TopLeftEnd.A, tim.Length));
                                break;
                            default: break;
                        }
                        break;

                    case 4:
                        //LeftTopCorner OK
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));

                                break;

                            default: break;
                        }
                        break;
                    case -4:
                        //LeftBottomCorner OK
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 0, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));

                                break;

                            default: break;
                        }
                        break;
                    default: break;
                }
                //turnright
                sideBevel = 90;
                // The left side pass uses the same cut table as the right side pass, with tsLeft
                // and Length as the last argument. Codes ±2 are again skipped when the top code is
                // ±2.
                switch (tim.SideLeftEnd.Code)
                {
                    case -2:  //LeftEndotorfed_koppelwinkel_re_ko
                        if (Math.Abs(tim.TopLeftEnd.Code) != 2)
                        {
                            operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, 0, 0, tim.Length));
                        }
                        break;
                    case 2:    //RightEnd correct
                        if (Math.Abs(tim.TopLeftEnd.Code) != 2)
                        {
                            operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B, 0, tim.Length));
                        }
                        break;
                    case -3:  //Double Bevel
                    case 3:
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.B, 0, tim.Length));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Beta, sideBevel, tim.SideLeftEnd.B, 0, tim.Length));
                        break;
                    case 4:    //RightBottomCorner
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                    case -4:    //RightTopCorner
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A, 0, tim.Length));
                        break;

                    case -6: //90LeftEndRelativeToptQuat
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, 0, 0, tim.Length));
                        break;

                    case 6: //90RightEndRelativeOutwards
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B, 0, tim.Length));
                        break;

                    case -7:   //90RelativeBoth negative
                    case 7: //90RelativeBoth positive
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Beta, sideBevel, tim.B - tim.SideLeftEnd.A - tim.SideLeftEnd.B, 0, tim.Length));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A, 0, tim.Length));
                        break;


                    case 8: //90EndEven OK
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.A + tim.SideLeftEnd.B, 0, tim.Length));
                        break;

                    case -8: //90EndOdd  OK
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A - tim.SideLeftEnd.B, 0, tim.Length));
                        break;

                    case -9: //90TopEndRelativeBotQuat
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 90, sideBevel, 0, 0, tim.Length));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, tim.SideLeftEnd.A, 0, tim.Length));
                        break;

                    case 9: //90TopEndRelativeTopQuat
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 90, sideBevel, 0, 0, tim.Length));
                        operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, tim.B - tim.SideLeftEnd.A, 0, tim.Length));
                        break;
                    default: break;
                }

                // The left third pass differs from the right in its offsets. Top 2 with side -2
                // passes tim.B and H, and top -2 with side -2 passes tim.B and 0. The last
                // argument holds Length, not a sum of A values.
                switch (tim.TopLeftEnd.Code)
                {
                    //Rotation 0 = LeftTop 90 RightTop 180 RightBottom 270 LeftBottom 
                    case 2:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -2:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, tim.B, tim.H, tim.Length));
                                break;

                            case 2:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, 0, tim.H, tim.Length));
                                break;

                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, sideBevel, 0, tim.H, tim.Length));
                                break;
                            default: break;
                        }
                        break;
                    case -2:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -2:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 180 - tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, tim.B, 0, tim.Length));
                                break;

                            case 2:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, 180 - tim.TopLeftEnd.Alfa, 0, 0, tim.Length));
                                break;

                            case -9:
                            case 9:
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, tim.SideLeftEnd.Alfa, sideBevel, 0, 0, tim.Length));
                                break;
                            default: break;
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
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 0, tim.TopLeftEnd.Alfa, 0, tim.TopLeftEnd.A, tim.Length));
                                operations.Add(HundeggerBVX2_1.SawCut(HundeggerBVX2_1.TimbSide.tsLeft, 0, tim.TopLeftEnd.Beta, 0, tim.TopLeftEnd.A, tim.Length));
                                break;
                            default: break;
                        }
                        break;
                    default: break;
                }
                // Left lap pass: the single lap gets Length - Pos where the right end gets Pos.
                // For example, Length 6000 and C 2500 give 3500.
                switch (tim.SideLeftEnd.Code)
                {
                    case -5:
                    case -8:
                    case -9:
                    case -6:
                        switch (tim.SideLeftEnd.Code)
                        {
                            case -5:
                                Pos = tim.SideLeftEnd.C;
                                LapCd = tim.SideLeftEnd.A;
                                break;
                            case -8:
                                Pos = tim.SideLeftEnd.D;
                                LapCd = tim.SideLeftEnd.A;
                                break;
                            case -9:
                            case -6:
                                Pos = tim.SideLeftEnd.C;
                                LapCd = tim.B - tim.SideLeftEnd.A;
                                break;
                            default: 
                                Pos = 0; LapCd = 0; break;
                        }

                        
                        if (Pos <= dt_nocut)
                        {
                            operations.Add(HundeggerBVX2_1.Lap(2, 0, 0, LapCd, tim.Length - Pos, HundeggerBVX2_1.TimbSide.tsLeft, 90, 0, 0));
                        }
                        else
                        {
                            // When the difference is above -H, it is set to Length - Pos + 10000
                            // instead.
                            dado = tim.Length - Pos - dt_nocut;
                            // Example: Length 12000, Pos 10900 and H 200 give -8900, which is not
                            // above -200, so it stays. Length 21000 would give 100 and become
                            // 21000 - 10900 + 10000 = 20100.
                            if (dado > -tim.H)
                            { dado = tim.Length - Pos + dt_nocut; }
                            operations.Add(HundeggerBVX2_1.SawDado(1, dado, tim.Length - Pos, tim.B - tim.SideLeftEnd.A, tim.B - tim.SideLeftEnd.A, lap_brdth, 0, HundeggerBVX2_1.DadoSawMeas.DSMOutside, HundeggerBVX2_1.DadoSawBladeOrient.DSBOLeft, HundeggerBVX2_1.DadoSawOffcut.DSONo));
                            // Example: Length 12000 and Pos 10900 give a limit of 1100. loper runs
                            // 11600, 11200, down to 1200, then 800 is clamped to 1100, giving 28
                            // laps from 11640 down to 1140.
                            loper = tim.Length;
                            // Each lap is placed 40 beyond its step point, towards the far end.
                            // The last step is clamped to Length - Pos.
                            while (loper > tim.Length-Pos)
                            {
                                loper = loper - maxlap_piece;
                                if (loper < tim.Length - Pos)
                                    loper = tim.Length - Pos;
                                operations.Add(HundeggerBVX2_1.Lap(2, loper + laplengte, 0, tim.B - tim.SideLeftEnd.A, laplengte, HundeggerBVX2_1.TimbSide.tsLeft, 90, 0, 0));
                            }
                        }
                        
                        break;
                    case 5:
                    case 6:
                    case 8:
                    case 9:
                        // For the positive left codes, the lap type is 4 and the dado uses A for
                        // both offsets with the left blade orientation. The laps that follow use
                        // tim.B - A.
                        Pos = 0;
                        LapCd = 0;
                        switch (tim.SideLeftEnd.Code)
                        {
                            case 5:
                                Pos = tim.SideLeftEnd.C;
                                LapCd = tim.SideLeftEnd.A;
                                break;
                            case 8:
                                Pos = tim.SideLeftEnd.D;
                                LapCd = tim.SideLeftEnd.A;
                                break;
                            case 6:
                            case 9:
                                Pos = tim.SideLeftEnd.C;
                                LapCd = tim.B - tim.SideLeftEnd.A;
                                break;
                            default:
                                break;
                        }
                        if (Pos <= dt_nocut)
                        {
                            operations.Add(HundeggerBVX2_1.Lap(4, 0, 0, LapCd, tim.Length - Pos, HundeggerBVX2_1.TimbSide.tsLeft, 90, 0, 0));
                        }
                        else
                        {
                            dado = tim.Length - Pos - dt_nocut;
                            if (dado > -tim.H)
                            { dado = tim.Length - Pos + dt_nocut; }
                            operations.Add(HundeggerBVX2_1.SawDado(1, dado, tim.Length - Pos, tim.SideLeftEnd.A, tim.SideLeftEnd.A, lap_brdth, 0, HundeggerBVX2_1.DadoSawMeas.DSMOutside, HundeggerBVX2_1.DadoSawBladeOrient.DSBOLeft, HundeggerBVX2_1.DadoSawOffcut.DSONo));
                        
                            loper = tim.Length;
                            while (loper > tim.Length - Pos)
                            {
                                loper = loper - maxlap_piece;
                                if (loper < tim.Length - Pos)
                                    loper = tim.Length - Pos;
                                operations.Add(HundeggerBVX2_1.Lap(4, loper + laplengte, 0, tim.B - tim.SideLeftEnd.A, laplengte, HundeggerBVX2_1.TimbSide.tsLeft, 90, 0, 0));
                            }
                        }
                        break;
                    case -7: //90RelativeBoth negative
                        
                        break;
                    case 7: //90RelativeBoth positive
                        
                        break;
                    default: break;

                }

                // Hole positions are mirrored along the length: Drilling gets Length - X, so X 500
                // on a timber 3000 long becomes 2500. The radius is doubled, so Radius 6 becomes
                // 12. Top-shape holes pass 2 as the first argument and side-shape holes pass 1.
                foreach (TimberHole th in tim.TopShapeHoles)
                    operations.Add(HundeggerBVX2_1.Drilling(2, 2 * th.Radius, tim.Length - th.X, th.Y));
                foreach (TimberHole th in tim.SideShapeHoles)
                    operations.Add(HundeggerBVX2_1.Drilling(1, 2 * th.Radius, tim.Length - th.X, th.Y));

                #endregion
            }

            // The imprint is written on both paths, placed at H / 2 and Length / 2, e.g. 1200 for
            // a timber 2400 long.
            if (usePrinterTool)
            {
                operations.Add(HundeggerBVX2_1.TextOutput(4, imprint, tim.H / 2, tim.Length / 2, "Normal", "Center", "Center", 0, "Small"));
            }
            
            return operations;
        }
        
        #endregion

       
    }
}
