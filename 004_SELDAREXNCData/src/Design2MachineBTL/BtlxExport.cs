/*
 * Builds XML job files from timbers held in a BOM dataset. In the BTLx path, CreateXMLHeader must
 * run first: it creates the Project document and the shared Parts element. CreateParts or
 * CreatePartsJoined then append one Part for each timber row found in a tree node's Tag. SaveXML
 * finally wraps that document in a hand-written BTLx root with a FileHistory block. CreateXml
 * instead builds and writes a separate XmlRoot/Job file for one node in a single call. Every Part
 * gets its Processings from GetOperations, and each exported row is marked OK with its file name.
 */
using FENDATIX.WOOD.BOMInterfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.cpp.items;
using FENDATIX.WOOD.BOMInterfaces.clc.model;
using FENDATIX.WOOD.qBOM;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using SELDAREX.Authorize;
using System.Xml;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using System.Reflection;
using System.Security.Principal;

namespace SELDAREX.NCData.Design2MachineBTL {
    public class BtlxExport {
        /// <summary>
        /// Source of all project and timber data; CreateXMLHeader and GetTimberUsage both read it
        /// through GetData().
        /// </summary>
        public IBom bom = new qBom();
        /// <summary>
        /// GetOperations emits processings only when this is 4 or higher; at its default of 0 every
        /// Processings element stays empty.
        /// </summary>
        public Single DataVersion;
        /// <summary>
        /// Running member number for CreatePartsJoined; it starts at 1 and nothing here resets it,
        /// so it keeps counting across calls on the same instance.
        /// </summary>
        int timOrd = 1;
        public String GroupName;
        XDocument xml;
        /// <summary>
        /// Both are set by CreateXMLHeader; parts stays null until then, so calling CreateParts or
        /// CreatePartsJoined first fails on parts.Add.
        /// </summary>
        XElement root, parts;
        /// <summary>
        /// When true, CreateParts appends the TimberId to each Part designation.
        /// </summary>
        public Boolean IsDebug {get;set;}
        public Boolean Enforce20 { get; set; }

        /// <summary>
        /// Starts a fresh document each time, so any Parts added before are dropped. Only the first
        /// Project row is read; an empty Project table makes proj[0] throw.
        /// </summary>
        public void CreateXMLHeader() {
            XNamespace xmlns = @"https://www.design2machine.com";
            XNamespace xsi = @"http://www.w3.org/2001/XMLSchema-instance";

            xml = new XDocument();
            root = new XElement("Project");

            BomDataSet.ProjectDataTable proj = bom.GetData().Project;
            
            root.SetAttributeValue("Name", proj[0].ProjectName);
            root.SetAttributeValue("Number", proj[0].ProjectNumber);
            root.SetAttributeValue("Section", "");
            root.SetAttributeValue("ListName", "");
            root.SetAttributeValue("Customer", proj[0].Company1);
            root.SetAttributeValue("Architect", "");
            root.SetAttributeValue("Editor", "");
            root.SetAttributeValue("SourceFile", "");
            root.SetAttributeValue("ProcessingQuality", "automatic");

            // Kept as a field so the CreateParts methods can append Part elements after the header
            // exists.
            parts = new XElement("Parts");
            root.Add(parts);

            xml.Add(root);
        }

        /// <summary>
        /// The path is dir + filename with no separator added, so dir must already end with one.
        /// </summary>
        public void SaveXML(string dir,string filename) {
            XmlDocument xmlDocument = new XmlDocument();

            // We couldn't get byte order marks with the declaration tag generated in CreateXml to work,
            // so we replace that with a version crated from the XmlDocument. Also, we want to apply
            // formatting, which doesn't get saved in the XDocument.
            using (var xmlReader = xml.CreateReader()) {
                xmlDocument.Load(xmlReader);
            }

            Encoding enc = Encoding.UTF8;
            var settings = new XmlWriterSettings();
            settings.Encoding = enc;
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineOnAttributes = true;

            // The BTLx root is written by hand in the BTLx namespace, and the Project tree is
            // nested inside it. Project has no namespace of its own, so the writer has to put
            // xmlns="" on it to undo the inherited default, which the text pass below then strips.
            using (XmlWriter writer = XmlWriter.Create(dir + filename, settings)) {
                writer.WriteStartElement("BTLx", "https://www.design2machine.com");
                writer.WriteAttributeString("xmlns", "xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "https://www.design2machine.com https://www.design2machine.com/btlx/BTLx_2_0_0.xsd");
                writer.WriteAttributeString("Version", "2.0.0");
                writer.WriteAttributeString("Language", "en");

                // FileHistory is required by the standard
                writer.WriteStartElement("FileHistory");
                writer.WriteStartElement("InitialExportProgram");

                // Company, product and version come from the file version resource of the
                // executing assembly.
                var fv = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                writer.WriteAttributeString("CompanyName", fv.CompanyName);
                writer.WriteAttributeString("ProgramName", fv.ProductName);
                writer.WriteAttributeString("ProgramVersion", fv.ProductName + " " + fv.ProductVersion);
                writer.WriteAttributeString("ComputerName", Environment.MachineName);
                // Records the Windows account running the export, in the form the current
                // WindowsIdentity reports.
                writer.WriteAttributeString("UserName", WindowsIdentity.GetCurrent().Name);
                writer.WriteAttributeString("FileName", "");
                writer.WriteAttributeString("Date", DateTime.Today.ToString("yyyy-MM-dd"));
                writer.WriteAttributeString("Time", DateTime.Now.ToString("HH:mm:ss"));
                writer.WriteAttributeString("Comment", "");
                writer.WriteEndElement(); // InitialExportProgram
                writer.WriteEndElement(); // FileHistory

                // Saved after FileHistory is closed, so Project follows FileHistory inside the
                // BTLx root.
                xmlDocument.Save(writer);

                writer.Flush();
                writer.Close();
            }

            // Remove defaultnamspace for Project-tag, which we can't do at creation level
            String txt = File.ReadAllText(dir + filename);
            // The replace is plain text, so every xmlns="" in the file is removed, not only the
            // one on Project.
            String txt2 = txt.Replace("xmlns=\"\"","");
            File.WriteAllText(dir + filename,txt2);

        }

        /// <summary>
        /// Returns the names of the panels that use timber index timIdx as a comma-separated list,
        /// one entry per distinct panel. Rows are sorted by panel name before grouping, and
        /// grouping keeps first-seen order, so rows for panels B, A, A give "A, B". If no row has
        /// that index, the result is an empty string.
        /// </summary>
        string GetTimberUsage(int timIdx) {
            var art = from at in bom.GetData().Timber.AsEnumerable() orderby at.Field<string>("PanelName") select at;

            var artg = from at in art
                       where at.TimlDx == timIdx
                       group at by new { MainOrdinal = at.Field<int>("TimlDx"), PanelName = at.Field<string>("PanelName") } into g
                       select new { key = g.Key, Timbers = g.ToList() };

            String ar = "";
            foreach (var a in artg) {
                int needed = 0;
                String pn = "";
                // All rows in a group share one panel name, so pn ends up holding that name.
                foreach (BomDataSet.TimberRow at in a.Timbers) {
                    needed += at.Copies * at.PanelRow.Copies;
                    pn = at.PanelName;
                }

                // The first name starts the list, and each later name is appended after ", ".
                if (ar == "") {
                    ar = pn;
                } else
                    ar = ar + ", " + pn;
            } // foreach, final loop

            return ar;
        } // Function GetTimberUsage

        /// <summary>
        /// node.Tag must hold a List of TimberRow, or the cast throws. One Part is appended to
        /// parts for each row, so CreateXMLHeader must have run first. Each row is stamped with the
        /// returned name projectnr_onderdeel.btlx, but no file is written here.
        /// </summary>
        public String CreateParts(System.Windows.Forms.TreeNode node, String projectnr, String onderdeel,Boolean usePrinterTool) {

            List<BomDataSet.TimberRow> atl =(List<BomDataSet.TimberRow>)node.Tag;
            foreach(BomDataSet.TimberRow at in atl) {

                Timber tim = Timber.ParseTimber(at);

                XElement part = new XElement("Part");
                if (this.IsDebug)
                    part.SetAttributeValue("Designation", "Part " + at.TimlDx.ToString("0000") + " " + at.TimberId);
                else
                    part.SetAttributeValue("Designation", "Part " + at.TimlDx.ToString("0000"));
                part.SetAttributeValue("SingleMemberNumber", at.TimlDx.ToString("0000"));
                part.SetAttributeValue("Length",at.Length);
                // Width is taken from H and Height from B, the same as in the other Part builders.
                part.SetAttributeValue("Width", at.H);
                part.SetAttributeValue("Height", at.B);
                part.SetAttributeValue("Count", at.ProdCopies);
                part.SetAttributeValue("Group", GroupName);
                part.SetAttributeValue("AssemblyNumber", "code "+at.Code);
                // Lists every panel that uses this timber index, not only the row's own panel.
                part.SetAttributeValue("ElementNumber", GetTimberUsage(at.TimlDx));
                Int32 useCode = 0;
                // Only a code that parses to an integer above 1 adds the annotation. A non-numeric
                // code, or 0 or 1, adds none.
                Boolean chk= Int32.TryParse(tim.Code, out useCode);
                if (chk) {
                    if (useCode > 1)
                        part.SetAttributeValue("Annotation", "geprofileerd hout");
                }
                // The text passed in is the index plus the rounded length; for example, index 12
                // with length 2399.6 gives "12 2400".
                part.Add(GetOperations(tim, at.TimlDx + " " + Math.Round(at.Length, 0).ToString(),usePrinterTool));
                parts.Add(part);

                // Rows are marked OK and given the target file name as soon as their Part is
                // built, before any file exists.
                at.Status = "OK";
                at.FileName = projectnr + "_" + onderdeel + ".btlx";
            }
            return (projectnr + "_" + onderdeel + ".btlx");

        }
        /// <summary>
        /// Works like CreateParts, with three differences: members are numbered from the running
        /// timOrd counter instead of the timber index, the TimberId is always shown, and
        /// ElementNumber holds the row's own PanelName. It returns an empty string; AddPartsJoined
        /// returns the name the rows are stamped with.
        /// </summary>
        public String CreatePartsJoined(System.Windows.Forms.TreeNode node, String projectnr, String onderdeel, Boolean usePrinterTool) {

            List<BomDataSet.TimberRow> atl = (List<BomDataSet.TimberRow>)node.Tag;
            foreach (BomDataSet.TimberRow at in atl) {

                Timber tim = Timber.ParseTimber(at);

                XElement part = new XElement("Part");
                part.SetAttributeValue("Designation", "Part "+at.TimlDx.ToString("0000") + " " + at.TimberId);
                part.SetAttributeValue("SingleMemberNumber", timOrd.ToString("0000"));
                part.SetAttributeValue("Length", at.Length);
                part.SetAttributeValue("Width", at.H);
                part.SetAttributeValue("Height", at.B);
                part.SetAttributeValue("Count", at.ProdCopies);
                part.SetAttributeValue("Group", GroupName);
                part.SetAttributeValue("AssemblyNumber", "code " + at.Code);
                part.SetAttributeValue("ElementNumber", at.PanelName);
                Int32 useCode = 0;
                Boolean chk = Int32.TryParse(tim.Code, out useCode);
                if (chk) {
                    if (useCode > 1)
                        part.SetAttributeValue("Annotation", "geprofileerd hout");
                }

                part.Add(GetOperations(tim, at.TimlDx + " " + Math.Round(at.Length, 0).ToString(),usePrinterTool));
                parts.Add(part);

                at.Status = "OK";
                at.FileName = projectnr + "_" + onderdeel + ".btlx";

                // Because this increments once per row, a second call continues the numbering: 3
                // rows and then 2 rows give 0001–0003 and then 0004–0005.
                timOrd++;

            }
            return ("");

        }
        public String AddPartsJoined(String projectnr, String onderdeel){
            return (projectnr + "_" + onderdeel + ".btlx");
        }
        /// <summary>
        /// Builds and writes a complete Job file for one tree node in one call, apart from the
        /// Project document. node must be at least two levels deep, because its parent's and
        /// grandparent's names go into the file name.
        /// </summary>
        public String CreateXml(System.Windows.Forms.TreeNode node,String basedir,string projectnr, string onderdeel,string panelname, Boolean joined,Boolean usePrinterTool) {
            // Get the full name of the timber (panel set/panel/facade/frame/variant), and split them into separate items
            string frameVariantNaam = node.Text;
            string panelNaam = node.Parent.Text;
            string panelSetNaam = node.Parent.Parent.Text;

            String panelnameMid = (panelname==null?"":"_"+panelname);
            char sep = Path.DirectorySeparatorChar;
          
            // Check if panelname needs a separator at the end
            if ((panelname == null || panelname == "") | joined) {
                panelname = "";
            } else {
                panelname = "_" + panelname;
            }

            String bd = basedir;

            // For example, projectnr P1, onderdeel A and panelname X, with node V under panel W
            // under set S, give P1_A_X_W_S_V.btlx.
            string fileName = projectnr + "_" + onderdeel + panelname + "_" + panelNaam + "_" + panelSetNaam + "_" + frameVariantNaam + ".btlx";

            // Make XML document
            XDocument doc = new XDocument();

            XElement job=new XElement("Job");
            job.SetAttributeValue("Operator", Application.ProductName + " " + Application.ProductVersion);
            // The delivery date uses the current culture's short date format.
            job.SetAttributeValue("DeliveryDate", DateTime.Today.ToShortDateString());
            doc.Add(job);

            // Create element for values (values shared for all timbers in a frame)
            XElement vals = new XElement("AttDefs");
            job.Add(vals);

            XElement timbers = new XElement("Parts");

            List<BomDataSet.TimberRow> atl = (List<BomDataSet.TimberRow>)node.Tag;
            foreach (BomDataSet.TimberRow at in atl) {

                Timber tim= Timber.ParseTimber(at);

                XElement part = new XElement("Part");
                if (joined) {
                    panelnameMid = "_" + at.PanelName;
                } else {
                    panelnameMid = panelname;
                }
                // The leading underscore is trimmed, so Name holds the bare panel name, or is
                // empty when no panel name applies.
                part.SetAttributeValue("Name", panelnameMid.TrimStart(new Char[] { '_' }));
                // Joins H and B, so 45 and 70 give "45x70".
                part.SetAttributeValue("PartId", at.H.ToString()+"x"+at.B.ToString());
                part.SetAttributeValue("width", at.H);
                part.SetAttributeValue("height", at.B);
                part.SetAttributeValue("ReqQuantity", at.ProdCopies);
                part.SetAttributeValue("Unit", GroupName);

                // The text passed is the rounded length followed by the panel suffix, for example
                // "2400_X".
                part.Add(GetOperations(tim, Math.Round(at.Length, 0).ToString()+ panelnameMid, usePrinterTool));
                timbers.Add(part);

                at.Status = "OK";
                at.FileName = fileName;
            }

            job.Add(timbers);

            XmlDocument xmlDocument = new XmlDocument();

            // We couldn't get byte order marks with the declaration tag generated in CreateXml to work,
            // so we replace that with a version crated from the XmlDocument. Also, we want to apply
            // formatting, which doesn't get saved in the XDocument.
            using (var xmlReader = doc.CreateReader()) {
                xmlDocument.Load(xmlReader);
            }

            Encoding enc = Encoding.UTF8;
            var settings = new XmlWriterSettings();
            settings.Encoding = enc;
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineOnAttributes = true;
            settings.ConformanceLevel = ConformanceLevel.Document;

            // The XmlRoot element and its attributes are written by hand, and the Job document
            // built above is saved inside it, as SaveXML does with Project.
            using (var writer = XmlWriter.Create(bd + fileName, settings)) {
                writer.WriteStartElement("XmlRoot");
                writer.WriteAttributeString("xmlns", "xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("schemaLocation", null, @"urn:nsSBAK SBAK.xsd");
                xmlDocument.Save(writer);

                writer.Flush();
                writer.Close();
            }

            // Only the file name is returned, not the full path.
            return fileName;

        }
        public String CreateXml(string code,string artnr,string hxb,String basedir,string projectnr, string onderdeel, string panelname) {
            return ("");
            
        }
        /// <summary>
        /// Builds basedir/[panelname/]panel_set_variant/ from the node and its two ancestors, and
        /// creates it only if it does not already exist. A null panelname drops that level.
        /// </summary>
        void CreateDirs(System.Windows.Forms.TreeNode node, String basedir,String panelname) {

            // Get the full name of the timber (panel set/panel/facade/frame/variant), and split them into separate items
            string frameVariantNaam = node.Text;
            string panelNaam = node.Parent.Text;
            string panelSetNaam = node.Parent.Parent.Text;
            String tmp;
            char sep = Path.DirectorySeparatorChar;

            // Check if panelname needs a separator at the end
            if (panelname == null) {
                panelname = "";
            }
            else {
                tmp = panelname;
                panelname = tmp + sep.ToString();
            }

            String path = basedir + sep.ToString() + panelname + panelNaam + "_" + panelSetNaam + "_" + frameVariantNaam + sep.ToString();
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
                }
        }
        /// <summary>
        /// Same as the node version, but the last folder is artnr_hxb_code; for example, A1, 45x70
        /// and 2 give A1_45x70_2.
        /// </summary>
        void CreateDirs(string code, string artnr, string hxb, String basedir, string panelname) {
            String tmp;
            char sep = Path.DirectorySeparatorChar;

            // Check if panelname needs a separator at the end
            if (panelname == null) {
                panelname = "";
            }
            else {
                tmp = panelname;
                panelname = tmp + sep.ToString();
            }

            String path = basedir +sep.ToString()+ panelname + artnr + "_" + hxb + "_" + code + sep.ToString();
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
        
        #region Methods handling operations

        /// <summary>
        /// Returns a Processings element that stays empty unless DataVersion is at least 4 and the
        /// timber has NC operations. Operations are visited in ascending OperationType order, so
        /// longitudinal cuts (-1) come first, then saws (1), laps (2) and drillings (3). Any other
        /// type adds nothing.
        /// </summary>
        private XElement GetOperations(Timber tim, String imprint,Boolean usePrinterTool) {
            XElement operations = new XElement("Processings");

            if (DataVersion >= 4)
                if (tim.NCOperations.Count > 0) {
                    foreach (TimberNCOperation nco in from o in tim.NCOperations orderby o.OperationType select o) {
                        // LongitudinalCuts
                        if (nco.OperationType == -1) {
                            operations.Add(Design2MachineBTLx.LongitudinalCut(tim, nco));
                        }

                        // Saws
                        if (nco.OperationType == 1) {
                            operations.Add(Design2MachineBTLx.SawCut(tim, nco));
                        }

                        // Laps
                        if (nco.OperationType == 2) {
                            operations.Add(Design2MachineBTLx.Lap(tim, nco));
                        }

                        // Drilling
                        if (nco.OperationType == 3) {
                            operations.Add(Design2MachineBTLx.Drilling(tim, nco));
                        }
                    } // Foreach NCOperation
                } // If NCOperations.Count.

                

            return operations;
        }

        
        #endregion
    }
}
