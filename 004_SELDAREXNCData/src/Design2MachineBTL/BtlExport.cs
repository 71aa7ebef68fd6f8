/*
 * Writes timbers of the bill of materials out as BTL text and as a BVX XML job. All BTL text goes
 * into one string buffer. CreateBTLHeader and then CreateParts or CreatePartsJoined append to it
 * through the AddLine and AddPairLine helpers, and SaveBTL writes it to disk; nothing in the class
 * empties the buffer, so every further call appends. Each part parses its row into a Timber and,
 * when DataVersion is at least 4, passes the timber's NC operations one at a time, with this
 * exporter, to the Design2MachineBTL routines. BTLSaw and BTLLongitudinalCut turn one stored
 * operation into saw and longitudinal-cut parameters.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace SELDAREX.NCData.Design2MachineBTL
{
    public class BtlExport
    {
        /// <summary>
        /// Every data read in this class goes through this field; it starts as a qBom and is
        /// public, so a caller can set another IBom before exporting.
        /// </summary>
        public IBom bom = new qBom();
        /// <summary>
        /// The buffer every Add method appends to, one line at a time, each ending in "\r\n";
        /// SaveBTL writes it as it stands.
        /// </summary>
        string content = "";
        /// <summary>
        /// Compared against 4 in GetOperations: below that, parts get no operation lines.
        /// </summary>
        public float DataVersion;
        public bool IsDebug { get; set;}
        public bool Enforce20 { get; set;}
        /// <summary>
        /// Written as the GROUP line of each BTL part and as the Unit attribute in CreateXml; when
        /// it is null, the quoted GROUP value is empty.
        /// </summary>
        public string GroupName;

        XDocument xml;
        XElement root;
        XElement parts;

        public BtlExport()
        {
        }

        /// <summary>
        /// Appends the version lines and the [GENERAL] block, so call it before the parts. It reads
        /// row 0 of the Project table, which must therefore hold at least one row. EXPORTFILE joins
        /// dir and filename with no separator between them.
        /// </summary>
        public void CreateBTLHeader(string dir, string filename)
        {
            AddLine("VERSION: \"BTL V10.6\"");
            AddLine("BUILD:   \"10600\"");
            AddLine("[GENERAL]");
            BomDataSet.ProjectDataTable table = bom.GetData().Project;
            AddPairLine("PROJECTNUMBER", 15, table[0].ProjectNumber);
            AddPairLine("PROJECTNAME", 15, table[0].ProjectName);
            AddPairLine("PROJECTPART", 15, "");
            AddPairLine("LISTNAME", 15, "");
            AddPairLine("CUSTOMER", 15, table[0].Company1);
            AddPairLine("ARCHITECT", 15, "");
            AddPairLine("EDITOR", 15, "");
            AddPairLine("DELIVERYDATE", 15, "");
            // Date as year-month-day and time in 24-hour form, both from the local clock.
            AddPairLine("EXPORTDATE", 15, DateTime.Now.ToString("yyyy-MM-dd"));
            AddPairLine("EXPORTTIME", 15, DateTime.Now.ToString("HH:mm:ss"));
            AddPairLine("EXPORTRELEASE", 15, Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version);
            AddPairLine("LANGUAGE", 15, "EN");
            // The int overload writes its value without quotes.
            AddPairLine("SCALEUNIT", 15, 1);
            AddPairLine("COMPUTERNAME", 15, Environment.MachineName);
            AddPairLine("USER", 15, System.Security.Principal.WindowsIdentity.GetCurrent().Name);
            AddPairLine("SOURCEFILE", 15, "");
            AddPairLine("EXPORTFILE", 15, dir + filename);
            // Width 9 fits "COMMENT:" plus one space.
            AddPairLine("COMMENT", 9, "");
            AddPairLine("COMMENT", 9, "");
        }

        internal void AddLine(string line)
        {
            content += line + "\r\n";
        }

        internal void AddContent(string ac)
        {
            content += ac + "\r\n";
        }

        /// <summary>
        /// Builds the key column: "LENGTH" with len 20 becomes "LENGTH:" followed by 13 spaces. A
        /// key longer than len - 1 is not cut, so its value then follows the colon directly.
        /// </summary>
        internal string GenerateParamName(string key, int len)
        {
            key += ":";
            return key.PadRight(len, ' ');
        }

        /// <summary>
        /// Writes a number as a zero-padded integer scaled by 10^decnum: 2400 with decnum 1 and
        /// vallen 8 is rounded, scaled to 24000 and padded to "00024000". Longer results are not
        /// cut, and the conversion uses the current culture.
        /// </summary>
        internal string GenerateValue(double value, int decnum, int vallen)
        {
            return (Math.Round(value, decnum) * Math.Pow(10, decnum)).ToString().PadLeft(vallen, '0');
        }

        /// <summary>
        /// Quoted by default, so value x gives KEY: "x"; keywords such as WALL and AUTOMATIC pass
        /// useQuotes false and stay bare.
        /// </summary>
        internal void AddPairLine(string key, int len, string value, bool useQuotes = true)
        {
            if (useQuotes)
                AddLine(GenerateParamName(key, len) + "\"" + value + "\"");
            else
                AddLine(GenerateParamName(key, len) + value);
        }

        internal void AddPairLine(string key, int len, int value)
        {
            AddLine(GenerateParamName(key, len) + value.ToString());
        }
        internal void AddPairLine(string key, int len, double value, int decnum, int vallen)
        {
            AddLine(GenerateParamName(key, len) + GenerateValue(value, decnum, vallen));
        }
       
        /// <summary>
        /// Writes the whole buffer to dir + filename as UTF-8, creating or overwriting the file.
        /// The buffer's lines already end in "\r\n", and the buffer is not emptied afterwards.
        /// </summary>
        public void SaveBTL(string dir, string filename)
        {
            using (StreamWriter outputFile = new StreamWriter(dir + filename))
            {
                outputFile.NewLine = "\r\n";
                outputFile.Write(content);
                outputFile.Close();
            }
        }

        string GetTimberUsage(int timIdx)
        {
            string timberusage = "";
            foreach (var timber_usage in bom.GetData().Timber.AsEnumerable()
                .OrderBy(at => at.Field<string>("PanelName"))
                .Where(at => at.TimlDx == timIdx)
                .GroupBy(at => new { timdx = at.Field<int>("TimlDx"), panelname = at.Field<string>("PanelName") })
                .Select(artg => new
                {
                    Key = artg.Key,
                    Timbers = artg.ToList()
                })
                )
            {
                int tot = 0;
                string panelname = "";
                foreach (BomDataSet.TimberRow t in timber_usage.Timbers)
                {
                    tot += t.Copies * t.PanelRow.Copies;
                    panelname = t.PanelName;
                }
                if (timberusage == "")
                    timberusage = panelname + "/" + tot.ToString();
                else
                    timberusage += ", " + panelname + "/" + tot.ToString();
            }
            return timberusage;
        }

        /// <summary>
        /// Appends one [PART] block for each row in node.Tag, which must hold a
        /// List&lt;BomDataSet.TimberRow&gt;; any other tag makes the cast throw. Returns the name
        /// projectnr_onderdeel.btl without writing the file, since SaveBTL does that. Each row is
        /// marked Status OK, with that name as its file name.
        /// </summary>
        public string CreateParts(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            // Like CreatePartsJoined, this numbers its parts 1, 2, 3...
            int i = 1;

            foreach (BomDataSet.TimberRow timber in (List<BomDataSet.TimberRow>)node.Tag)
            {
                Timber tim = Timber.ParseTimber(timber);
                AddLine("[PART]");
                AddPairLine("SINGLEMEMBERNUMBER", 20, i);
                AddPairLine("ASSEMBLYNUMBER", 20, "");
                AddPairLine("ORDERNUMBER", 20, 12);
                // TimlDx is padded to four digits, so index 7 and TimberId 1A give "Part 0007 1A".
                AddPairLine("DESIGNATION", 20, "Part " + timber.TimlDx.ToString("0000") + " " + timber.TimberId);
                AddPairLine("ANNOTATION", 20, "");
                AddPairLine("STOREY", 20, "");
                AddPairLine("GROUP", 20, GroupName);
                AddPairLine("STOREYTYPE", 20, "WALL", false);
                AddPairLine("ELEMENTNUMBER", 20, timber.PanelName);
                AddPairLine("LAYER", 20, 0);
                AddPairLine("MODULENUMBER", 20, "");
                AddPairLine("PACKAGE", 20, 14);
                AddPairLine("MATERIAL", 20, timber.ArtNr);
                AddPairLine("TIMBERGRADE", 20, "code " + tim.Code);
                AddPairLine("QUALITYGRADE", 20, "");
                // LENGTH, HEIGHT and WIDTH go through GenerateValue with one decimal and eight
                // digits.
                AddPairLine("COUNT", 20, timber.ProdCopies);
                AddPairLine("LENGTH", 20, timber.Length, 1, 8);
                AddPairLine("HEIGHT", 20, timber.H, 1, 8);
                AddPairLine("WIDTH", 20, timber.B, 1, 8);
                // Adds UID and TRANSFORMATION lines for every row in the data set with the same
                // TimlDx and PanelName, this row included, so one part can carry several pairs.
                GetTimberTransformations(timber);
                AddPairLine("PROCESSINGQUALITY", 20, "AUTOMATIC", false);
                // The imprint joins TimlDx and the rounded length: 7 and 2399.6 give "7 2400".
                GetOperations(tim, timber.TimlDx + " " + Math.Round (timber.Length, 0).ToString(), usePrinterTool);
                timber.Status = "OK";
                timber.FileName = projectnr + "_" + onderdeel + ".btl";
                i++;
            }
            return projectnr + "_" + onderdeel + ".btl";
        }

        /// <summary>
        /// Writes the same part block as CreateParts, except that DESIGNATION is the panel name,
        /// the UID line holds TimberId unchanged, and no TRANSFORMATION lines are written.
        /// </summary>
        public string CreatePartsJoined(TreeNode node, string projectnr, string onderdeel, bool usePrinterTool)
        {
            int i = 1;

            foreach (BomDataSet.TimberRow timber in (List<BomDataSet.TimberRow>)node.Tag)
            {
                Timber tim = Timber.ParseTimber(timber);
                AddLine("[PART]");
                AddPairLine("SINGLEMEMBERNUMBER", 20, i);
                AddPairLine("ASSEMBLYNUMBER", 20, "");
                AddPairLine("ORDERNUMBER", 20, 12);
                AddPairLine("DESIGNATION", 20, timber.PanelName);
                AddPairLine("ANNOTATION", 20, "");
                AddPairLine("STOREY", 20, "");
                AddPairLine("GROUP", 20, GroupName);
                AddPairLine("STOREYTYPE", 20, "WALL", false);
                AddPairLine("ELEMENTNUMBER", 20, timber.PanelName);
                AddPairLine("LAYER", 20, 0);
                AddPairLine("MODULENUMBER", 20, "");
                AddPairLine("PACKAGE", 20, 14);
                AddPairLine("MATERIAL", 20, timber.ArtNr);
                AddPairLine("TIMBERGRADE", 20, "code " + tim.Code);
                AddPairLine("QUALITYGRADE", 20, "");
                AddPairLine("COUNT", 20, timber.ProdCopies);
                AddPairLine("LENGTH", 20, timber.Length, 1, 8);
                AddPairLine("HEIGHT", 20, timber.H, 1, 8);
                AddPairLine("WIDTH", 20, timber.B, 1, 8);
                AddPairLine("UID", 20, timber.TimberId, false);
                AddPairLine("PROCESSINGQUALITY", 20, "AUTOMATIC", false);

                GetOperations(tim, timber.TimlDx + " " + Math.Round(timber.Length, 0).ToString(), usePrinterTool);
                timber.Status = "OK";
                timber.FileName = projectnr + "_" + onderdeel + ".btl";
                i++;
            }
            return projectnr + "_" + onderdeel + ".btl";
        }

        private void CreateDirs(TreeNode node, string basedir, string panelname)
        {
            // subproject, engineering, hx bundle
            // 456478_1_rand_balk1_balk.nc
            string id = node.Text;
            string hxb = node.Parent.Text;
            string eng = node.Parent.Parent.Text;

            char sep = Path.DirectorySeparatorChar;

            if (panelname == null)
                panelname = "";
            else
                panelname += sep.ToString();

            // C:\TimberOnly_52211\StructPlan\PPM_1_rand\
            string datadir = basedir + sep.ToString() + panelname + hxb + "_" + eng + "_" + id + sep.ToString();

            if (!Directory.Exists(datadir))
            {
                Directory.CreateDirectory(datadir);
            }
        }

        private void CreateDirs(string code, string artnr, string hxb, string basedir, string panelname)
        {
            char sep = Path.DirectorySeparatorChar;

            if (panelname == null)
                panelname = "";
            else
                panelname += sep.ToString();

            // C:\TimberOnly_52211\StructPlan\PPM_1_rand\
            string datadir = basedir + sep.ToString() + panelname + artnr + "_" + hxb + "_" + code + sep.ToString();

            if (!Directory.Exists(datadir))
            {
                Directory.CreateDirectory(datadir);
            }
        }

      
        /// <summary>
        /// Builds a BVX job for the rows in node.Tag, writes it to basedir + name and returns the
        /// name. The node must have a parent and a grandparent, whose texts give hxb and eng.
        /// </summary>
        public string CreateXml(TreeNode node, string basedir, string projectnr, string onderdeel, string panelname, bool joined, bool usePrinterTool)
        {
            string id = node.Text;
            string hxb = node.Parent.Text;
            string eng = node.Parent.Parent.Text;

            string plank = panelname == null ? "" : "_" + panelname;

            // The panel name enters the file name only when it is non-empty and joined is false.
            // Project P, part A, panel W1, hxb H, eng E and node 3 give P_A_W1_H_E_3.bvx; with
            // joined set, they give P_A_H_E_3.bvx.
            if ((panelname == null || panelname == "") | joined)
                panelname = "";
            else
                panelname = "_"+panelname;

            string datadir = basedir;

            string xmlname = projectnr + "_" + onderdeel + panelname + "_" + hxb + "_" + eng + "_" + id + ".bvx";

            XDocument doc = new XDocument(new XElement("Job"));
            XElement root = doc.Element("Job");
            // Operator is the application's product name and version; DeliveryDate is today, in
            // the short date form of the current culture.
            root.SetAttributeValue("Operator", Application.ProductName + " " + Application.ProductVersion);
            root.SetAttributeValue("DeliveryDate", DateTime.Today.ToShortDateString());
            root.Add(new XElement("AttDefs"));
            XElement parts = new XElement("Parts");
            foreach (BomDataSet.TimberRow timber in (List<BomDataSet.TimberRow>)node.Tag)
            {
                Timber tim = Timber.ParseTimber(timber);
                XElement part = new XElement("Part");

                // In a joined job, each part is named after its own panel; otherwise every part
                // takes the panel that was passed in, or an empty name.
                if (joined)
                {
                    plank = "_" + timber.PanelName;
                }
                else
                    plank = panelname;

                // Leading underscores are trimmed, so "_W1" becomes "W1".
                part.SetAttributeValue("Name", plank.TrimStart(new char[] { '_' }));
                // PartId joins H and B, so 45 and 120 give "45x120".
                part.SetAttributeValue("PartId", timber.H.ToString() + "x" + timber.B.ToString());
                part.SetAttributeValue("width", timber.H);
                part.SetAttributeValue("height", timber.B);
                part.SetAttributeValue("ReqQuantity", timber.ProdCopies);
                part.SetAttributeValue("Unit", this.GroupName);

                // This runs GetOperations, which appends BTL lines to content as a side effect of
                // building the XML.
                GetOperations(tim, Math.Round(timber.Length,0).ToString() + plank, usePrinterTool);
                parts.Add(part);
                // As in CreateParts, the row is marked OK, here with the .bvx name as its file
                // name.
                timber.Status = "OK";
                timber.FileName = xmlname;
            }
            root.Add(parts);
            root.Add(new XElement("Boards"));
            // The Job tree is copied into an XmlDocument through its reader, and the writer below
            // saves that copy.
            XmlDocument xml = new XmlDocument();

            using (var xmlReader = doc.CreateReader())
                xml.Load(xmlReader);

            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            XmlWriterSettings oSettings = new XmlWriterSettings();
            oSettings.Encoding = encoding;
            oSettings.Indent = true;
            oSettings.IndentChars = "    ";
            oSettings.NewLineChars = "\r\n";
            oSettings.NewLineHandling = NewLineHandling.Replace;
            // Each attribute goes on its own indented line.
            oSettings.NewLineOnAttributes = true;
            oSettings.ConformanceLevel = ConformanceLevel.Document;
            // The XmlRoot element with its namespace attributes is written by hand, and the Job
            // document built above is saved inside it.
            using (XmlWriter writer = XmlWriter.Create(datadir +xmlname, oSettings))
            {
                writer.WriteStartElement("XmlRoot");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                // Declares the xsi prefix on XmlRoot; schemaLocation is written as a plain
                // attribute without that prefix.
                writer.WriteAttributeString("schemaLocation", null, "urn:nsSBAK SBAK.xsd");
                xml.Save(writer);
                writer.Flush();
                writer.Close();
            }
            return xmlname;
        }
        
        public string CreateXml(string code, string artnr, string hxb, string basedir, string projectnr, string onderdeel, string panelname)
        {
            return "";
        }

        /// <summary>
        /// For each matching row, writes a UID line with TimberId read as a hexadecimal number, so
        /// "1A" becomes 26, and then a TRANSFORMATION line built from the reference point and the
        /// two axis vectors. A TimberId that is not hexadecimal makes Convert.ToInt64 throw a
        /// FormatException.
        /// </summary>
        XElement GetTimberTransformations(BomDataSet.TimberRow timber)
        {
            XElement transformation = null;
            foreach (BomDataSet.TimberRow t in bom.GetData().Timber.AsEnumerable()
                        .Where(at => at.TimlDx == timber.TimlDx && at.PanelName == timber.PanelName)
                        .ToList())
            {
                AddPairLine("UID", 20, Convert.ToInt64(t.TimberId, 16).ToString (), false);

                string trstr = SetReferencePoint(t);
                trstr += SetVectorAttributesByAngle(t.Angle + Math.PI);
                trstr += SetVectorAttributesByRotation(t.Rotation);
                // Width 19 puts four spaces after "TRANSFORMATION:".
                AddPairLine("TRANSFORMATION", 19, trstr, false);
            }

            return transformation;
        }

        string TimberGUIDBuilder(BomDataSet.TimberRow timber)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9 -]");
            string idx = rgx.Replace(timber.PanelName, "");
            if (idx.Length > 8)
                idx  = idx.Substring(0, 8);
            idx = idx.PadLeft(8, '0');
            string ttx = timber.TimlDx.ToString().PadLeft(4, '0');
            string tim = timber.TimberId.PadLeft(12, '0');
            return "{" + idx + "-0000-0000-" + ttx + "-" + tim + "}";
        }

        /// <summary>
        /// Writes the OX, OY and OZ fields, each a 4-wide key and an 8-digit value from
        /// GenerateValue, separated by three spaces.
        /// </summary>
        string SetReferencePoint(BomDataSet.TimberRow timber)
        {
            double PosX = 0;
            double PosY = 0;
            double PosZ = 0;

            string referencepoint = GenerateParamName("OX", 4) + GenerateValue(PosX, 1, 8) + "   ";
            referencepoint += GenerateParamName("OY", 4) + GenerateValue(PosY, 1, 8) + "   ";
            referencepoint += GenerateParamName("OZ", 4) + GenerateValue(PosZ, 1, 8) + "   ";

            return referencepoint;
        }

        /// <summary>
        /// Writes the X-axis fields XX, XY and XZ in the same key and value form, separated by two
        /// spaces.
        /// </summary>
        string SetVectorAttributesByAngle(double angle)
        {
            double XX  = 1;
            double XY = 0;
            string rotation = GenerateParamName("XX", 4) + GenerateValue(XX, 1, 8) + "  ";
            rotation += GenerateParamName("XY", 4) + GenerateValue(XY, 1, 8) + "  ";
            rotation += GenerateParamName("XZ", 4) + GenerateValue(0, 1, 8) + "  ";

            return rotation;
        }

        /// <summary>
        /// Writes the Y-axis fields YX, YY and YZ in the same form as the X axis.
        /// </summary>
        string SetVectorAttributesByRotation(double angle)
        {
            double YX = 0;
            double YY = 1;
            string rotation = GenerateParamName("YX", 4) + GenerateValue(YX, 1, 8) + "  ";
            rotation += GenerateParamName("YY", 4) + GenerateValue(YY, 1, 8) + "  ";
            rotation += GenerateParamName("YZ", 4) + GenerateValue(0, 1, 8) + "  ";
            return rotation;
        }

       /// <summary>
       /// Runs only when DataVersion is 4 or above. Operations are sorted by type, so
       /// LongitudinalCut (-1) comes first, then SawCut (1), Lap (2) and Drilling (3); OrderBy is
       /// stable, so operations of one type keep their order. The counter i rises for every
       /// operation, including types with no case, so the numbers passed on can skip.
       /// </summary>
       void GetOperations(Timber tim, string imprint, bool usePrinterTool)
        {
            int i = 1;
            if (DataVersion >= 4)
            {
                if (tim.NCOperations.Count > 0)
                {
                    foreach (TimberNCOperation o in tim.NCOperations.OrderBy(o => o.OperationType))
                    {
                        switch (o.OperationType)
                        {
                            case 3:
                                Design2MachineBTL.Drilling(this, i, tim, o);
                                break;
                            case 1:
                                Design2MachineBTL.SawCut(this, i, tim, o);
                                break;
                            case 2:
                                Design2MachineBTL.Lap(this, i, tim, o);
                                break;
                            case -1:
                                Design2MachineBTL.LongitudinalCut(this, i, tim, o);
                                break;
                            default:
                                break;
                        }
                        i += 1;
                    }

                }
            }
        }
    }

    public class BTLSaw
    {
        public int ReferencePlaneID { get; set; }
        public string Orientation { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double StartDepth { get; set; }
        public double Angle { get; set; }
        public double Inclination { get; set; }

        /// <summary>
        /// Orientation -1 gives "end" and any other value gives "start"; the start point and depth
        /// are taken directly from LengthX, CrossMeasY and CrossMeasZ.
        /// </summary>
        public BTLSaw(Timber tim, TimberNCOperation nco)
        {
            ReferencePlaneID = 1;
            if (nco.Orientation == -1)
                Orientation = "end";
            else
                Orientation = "start";
            StartX = nco.LengthX;
            StartY = nco.CrossMeasY;
            StartDepth = nco.CrossMeasZ;
            // Angles under 90 keep their value on plane 3. Angles of 90 and over go to plane 1
            // mirrored, so 120 becomes 60 and 90 stays 90. The bevel becomes the inclination in
            // both cases.
            if (nco.Angle < 90)
            {
                ReferencePlaneID = 3;
                Angle = nco.Angle;
                Inclination = nco.Bevel;
            }
            else
            {
                ReferencePlaneID = 1;
                Angle = 180 - nco.Angle;
                Inclination = nco.Bevel;
            }
        }
    }

    public class BTLLongitudinalCut
    {
        public int ReferencePlaneID { get; set; }
        public double AngleStart { get; set; } = 90;
        public double AngleEnd { get; set; } = 90;

        public double StartX { get; set; }
        public double StartY { get; set; }
        public double Inclination { get; set; }
        public double Length { get; set; }
        public double Depth { get; set; }

        /// <summary>
        /// Sets the plane, StartY and Inclination only for reference sides 2 and 4. For any other
        /// side these stay 0, and both angles keep their default of 90.
        /// </summary>
        public BTLLongitudinalCut(Timber tim, TimberNCOperation nco)
            {
            if (nco.ReferenceSide == 2)
            {
                // Angle 0 scales the depth CrossMeasZ by the tangent of (90 - Bevel), converted
                // through AngleTools.DegToRad, and uses plane 4. Any other angle takes the depth
                // itself as StartY, 90 - Angle as the inclination and plane 3, so Angle 30 gives
                // 60.
                if (nco.Angle == 0)
                {
                    StartY = nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad (90 - nco.Bevel));
                    Inclination = nco.Bevel;
                    ReferencePlaneID = 4;
                }
                else
                {
                    StartY = nco.CrossMeasZ;
                    Inclination = 90 - nco.Angle;
                    ReferencePlaneID = 3;
                }
            }
            else if (nco.ReferenceSide == 4)
            {
                // Side 4 has the same two cases as side 2, on planes 2 and 1 instead of 4 and 3.
                if (nco.Angle == 0)
                {
                    // Plane 2 is plane 4 turned over, so the offset is the depth projected
                    // through the bevel, as for side 2.
                    StartY = nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad (90 - nco.Bevel));
                    Inclination = nco.Bevel;
                    ReferencePlaneID = 2;
                }
                else
                {
                    StartY = nco.CrossMeasZ;
                    Inclination = 90 - nco.Angle;
                    ReferencePlaneID = 1;
                }
            }
        }
    }
}
