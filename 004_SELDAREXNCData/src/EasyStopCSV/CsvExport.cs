/*
 * Writes one semicolon-separated line per timber row of a tree node into a CSV file named after
 * the project, part, optional panel and the node's parent, grandparent and own text. For each row
 * a fresh cEasyStopData instance is filled through setTimber and serialised by getDataLine, and
 * the outcome is written back into the row's Status and FileName. The data class keeps all results
 * in shared fields. setSidaData derives end-cut angles, offsets, a cut length CL from DL and
 * cutout records in s12. setTopData then shortens that CL further, so the two must run in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom.operation;

namespace SELDAREX.NCData.EasyStopCSV
{
    public class CsvExport
    {
        /// <summary>
        /// Always produces the EasyStop output type and returns the bare file name, not the full
        /// path.
        /// </summary>
        public string CreateESCsv(TreeNode node, string basedir, string projectnr, string onderdeel, string panelname, bool joined)
        {
            return CreateCsv(node, basedir, projectnr, onderdeel, panelname, joined, true);
        }

        private string CreateCsv(TreeNode node, string basedir, string projectnr, string onderdeel, string panelname, bool joined, bool isES)
        {
            // The node must sit two levels below a root; a missing parent or grandparent throws
            // NullReferenceException before any file is opened.
            string section = node.Text;
            string floor = node.Parent.Text;
            string building = node.Parent.Parent.Text;
            // Joined output or a null panel drops the panel part from the name; otherwise it gets
            // a leading underscore. Example: project P1, part W, panel A, floor F1, building B,
            // section S gives P1_W_A_F1_B_S.csv.
            if (panelname == null || joined == true)
            {
                panelname = "";
            }
            else
            {
                panelname = "_" + panelname;
            }

            string outputfile = projectnr + "_" + onderdeel + panelname + "_" + floor + "_" + building + "_" + section + ".csv";

            // basedir is joined to the name without a separator, so it must already end with one;
            // an existing file of that name is overwritten.
            using (StreamWriter cFile = new StreamWriter(basedir + outputfile))
            {
                // node.Tag must hold a List of TimberRow, or the cast throws InvalidCastException;
                // an empty list still creates an empty file.
                List<BomDataSet.TimberRow> timberRows = (List<BomDataSet.TimberRow>)node.Tag;
                foreach (BomDataSet.TimberRow row in timberRows)
                {
                    int cnt = row.ProdCopies;
                    Timber tim = Timber.ParseTimber(row);
                    // A new instance per row keeps CL, s12 and the other result fields from
                    // carrying over from the previous timber.
                    cEasyStopData Data = new cEasyStopData();
                    if (isES == true)
                    {
                        Data.SetOutputType(cEasyStopData.eCSVType.EasyStop);
                    }
                    // A row is written only when setTimber returns true; failed rows get a status
                    // but no line, so the file can have fewer lines than the list.
                    if (Data.setTimber(tim, cnt, (panelname == null || joined == true)))
                    {
                        string Line = Data.getDataLine();
                        cFile.WriteLine(Line);
                        // Status and FileName are set on the dataset rows themselves, so the
                        // caller can read the result per row.
                        row.Status = "OK";
                        row.FileName = outputfile;
                    }
                    else
                    {
                        row.Status = "Failed";
                    }
                }
                cFile.Close();
                cFile.Dispose();
            }
            return outputfile;
        }

        /// <summary>
        /// Builds basedir, a separator, an optional panel folder, then floor_building_section and a
        /// trailing separator, and creates that directory with any missing parents when it does not
        /// exist. Example: basedir out, panel A, floor F1, building B, section S gives
        /// out/A/F1_B_S/ where the separator is a slash.
        /// </summary>
        void CreateDirs(TreeNode node, string basedir, string panelname)
        {
            string section = node.Text;
            string floor = node.Parent.Text;
            string building = node.Parent.Parent.Text;

            char c = Path.DirectorySeparatorChar;

            if (panelname == null)
            {
                panelname = "";
            }
            else
            {
                panelname = panelname + c;
            }
            string outputdir = basedir + c + panelname + floor + "_" + building + "_" + section + c;

            if (!Directory.Exists(outputdir))
            {
                Directory.CreateDirectory(outputdir);
            }
        }

    }

    

    public partial class cEasyStopData
    {

        /// <summary>
        /// As the enum's first member, EasyStop is also the default value of OutputType, so output
        /// is EasyStop even when SetOutputType is never called.
        /// </summary>
        public enum eCSVType
        {
            EasyStop
        }

        eCSVType OutputType { get; set; }

        public void SetOutputType(eCSVType type) 
        {
            OutputType = type;
        }

        #region Conversion Setup

        /// <summary>
        /// Result fields shared by the set methods and getDataLine; GSW and NSW both receive the
        /// timber's B, GSH and NSH its H.
        /// </summary>
        double CL, GSW, GSH;
        int TA, PA, DA;
        /// <summary>
        /// ANG1 to ANG4 with YL1 to YL4 are the side end-cut angle and offset pairs (1 and 3 for
        /// the left end, 2 and 4 for the right), RA1 to RA4 the top end angles, and CL is derived
        /// from DL.
        /// </summary>
        double NSW, NSH, ANG1, YL1, ANG2, YL2, ANG3, YL3, ANG4, YL4, DL, RA1, RA2, RA3, RA4;
        /// <summary>
        /// The 15 integer and 15 text fields become the trailing columns of the data line in order;
        /// s12 collects the cutout records built by addCutout.
        /// </summary>
        int n1 = 0, n2 = 0, n3 = 0, n4 = 0, n5 = 0, n6 = 0, n7 = 0, n8 = 0, n9 = 0, n10 = 0, n11 = 0, n12 = 0, n13 = 0, n14 = 0, n15 = 0;
        string s1 = "", s2 = "", s3 = "", s4 = "", s5 = "", s6 = "", s7 = "", s8 = "", s9 = "", s10 = "", s11 = "", s12 = "", s13 = "", s14 = "", s15 = "";
        string tid = "", pn = "";

        #endregion


        #region Setting Timber data

        /// <summary>
        /// Fills the side-view end cuts from the two SideEnd codes, then derives CL and adds cutout
        /// records. A code of 0 on either end returns false at once, the left end only after the
        /// right end has already been set. Unlisted codes leave that end's angles at 90 and its
        /// offsets unchanged.
        /// </summary>
        private bool setSidaData(Timber tim)
        {
            int cnt = 0;
            double b = tim.B;
            double h = tim.H;

            GSW = b;
            NSW = b;

            ANG1 = 90;
            ANG2 = 90;
            ANG3 = 90;
            ANG4 = 90;

            #region Sida Right End

            // The right end sets ANG2/YL2, which feed CL, plus ANG4/YL4. Example: code 2 with Alfa
            // 45 on a 100 wide timber gives ANG2 45 and YL2 100, so CL loses 100 / tan 45 = 100;
            // with DL 3000 and a square left end CL is 2900.
            switch (tim.SideRightEnd.Code)
            {               
                case 1:               //No cuts
                case 5:               //No cuts end 2
                case -5:               //No cuts end 1
                    ANG2 = 90; YL2 = 0; ANG4 = 90; YL4 = b;
                    break;
                case 2:               //Inclined 2
                    ANG2 = tim.SideRightEnd.Alfa; YL2 = b; ANG4 = 90; YL4 = 0;
                    break;
                case -2:               //Inclined 1
                    ANG2 = 90; YL2 = 0; ANG4 = 180 - tim.SideRightEnd.Alfa; YL4 = b;
                    break;
                case 3:               //Hip 2
                    ANG2 = 180 - tim.SideRightEnd.Beta; YL2 = tim.SideRightEnd.B; ANG4 = (tim.SideRightEnd.Alfa); YL4 = tim.SideRightEnd.A;
                    break;
                case -3:              //Hip 1
                    ANG2 = 90; YL2 = 0; ANG4 = 180 - tim.SideRightEnd.Alfa; YL4 = b;
                    break;
                case 4:               //Birds 2
                    ANG2 = 180 - tim.SideRightEnd.Alfa; YL2 = tim.SideRightEnd.A; ANG4 = 90; YL4 = 0;
                    break;
                case -4:              //Birds 1
                    ANG2 = 90; YL2 = 0; ANG4 = (tim.SideRightEnd.Alfa); YL4 = tim.SideRightEnd.A;
                    break;
                case 6:               //Empty 2
                    ANG2 = tim.SideRightEnd.Alfa; YL2 = b; ANG4 = 90; YL4 = 0;
                    break;
                case -6:               //Empty 1
                    ANG2 = 90; YL2 = 0; ANG4 = 180 - tim.SideRightEnd.Alfa; YL4 = b;
                    break;
                case 7:               //Bird 5 deg 2
                    ANG2 = tim.SideRightEnd.Beta; YL2 = b - tim.SideRightEnd.A - tim.SideRightEnd.B; ANG4 = 180 - tim.SideRightEnd.Alfa; YL4 = tim.SideRightEnd.A;
                    break;
                case -7:              //Bird 5 deg 1
                    ANG2 = tim.SideRightEnd.Alfa; YL2 = tim.SideRightEnd.A; ANG4 = 180 - tim.SideRightEnd.Beta; YL4 = b - tim.SideRightEnd.A - tim.SideRightEnd.B;
                    break;
                case 8:               //Eave 2
                    ANG2 = tim.SideRightEnd.Alfa; YL2 = b - tim.SideRightEnd.A - tim.SideRightEnd.B; ANG4 = 90; YL4 = 0;
                    break;
                case -8:              //Eave 1
                    ANG2 = 90; YL2 = 0; ANG4 = 180 - tim.SideRightEnd.Alfa; YL4 = b - tim.SideRightEnd.A - tim.SideRightEnd.B;
                    break;
                case 9:               //Reverse Birds 2
                    ANG2 = 90; YL2 = 0; ANG4 = 180 - tim.SideRightEnd.Alfa; YL4 = tim.SideRightEnd.A;
                    break;
                case -9:              //Reverse Birds 1
                    ANG2 = tim.SideRightEnd.Alfa; YL2 = tim.SideRightEnd.A; ANG4 = 90; YL4 = 0;
                    break;
                case 0:
                    return false;
            }

            #endregion            

            #region Sida Left End

            // For code 2 the left end stores ANG1 as 180 minus Alfa, and CL uses tan(180 - ANG1),
            // so left code 2 with Alfa 45 on a 100 wide timber also removes 100.
            switch (tim.SideLeftEnd.Code)
            {
                case 1:               //No cuts
                case 5:               //No cuts end 2
                case -5:              //No cuts end1
                    ANG1 = 90; YL1 = b; ANG3 = 90; YL3 = 0;
                    break;
                case 2:               //Inclined 2
                    ANG1 = 180 - tim.SideLeftEnd.Alfa; YL1 = b; ANG3 = 90; YL3 = 0;
                    break;
                case -2:               //Inclined 1
                    ANG1 = 90; YL1 = 0; ANG3 = tim.SideLeftEnd.Alfa; YL3 = b;
                    break;
                case 3:               //Hip 2
                    ANG1 = tim.SideLeftEnd.Beta; YL1 = tim.SideLeftEnd.B; ANG3 = 180 - tim.SideLeftEnd.Alfa; YL3 = tim.SideLeftEnd.A;
                    break;
                case -3:              //Hip 1
                    ANG1 = 90; YL1 = 0; ANG3 = tim.SideLeftEnd.Alfa; YL3 = b;
                    break;
                case 4:               //Birds 2
                    ANG1 = tim.SideLeftEnd.Alfa; YL1 = tim.SideLeftEnd.A; ANG3 = 90; YL3 = 0;
                    break;
                case -4:              //Birds 1
                    ANG1 = 90; YL1 = 0; ANG3 = 180 - tim.SideLeftEnd.Alfa; YL3 = tim.SideLeftEnd.A;
                    break;
                case 6:               //Empty 2
                    ANG1 = 180 - tim.SideLeftEnd.Alfa; YL1 = b; ANG3 = 90; YL3 = 0;
                    break;
                case -6:              //Empty 1
                    ANG1 = 90; YL1 = 0; ANG3 = tim.SideLeftEnd.Alfa; YL3 = b;
                    break;
                case 7:               //Bird 5 deg 2
                    ANG1 = 180 - tim.SideLeftEnd.Beta; YL1 = b - tim.SideLeftEnd.A - tim.SideLeftEnd.B; ANG3 = tim.SideLeftEnd.Alfa; YL3 = tim.SideLeftEnd.A;
                    break;
                case -7:              //Bird 5 deg 1
                    ANG1 = 180 - tim.SideLeftEnd.Alfa; YL1 = tim.SideLeftEnd.A; ANG3 = tim.SideLeftEnd.Beta; YL3 = b - tim.SideLeftEnd.A - tim.SideLeftEnd.B;
                    break;
                case 8:               //Eave 2
                    ANG1 = 180 - tim.SideLeftEnd.Alfa; YL1 = b - tim.SideLeftEnd.A - tim.SideLeftEnd.B; ANG3 = 90; YL3 = 0;
                    break;
                case -8:              //Eave 1
                    ANG1 = 90; YL1 = 0; ANG3 = tim.SideLeftEnd.Alfa; YL3 = b - tim.SideLeftEnd.A - tim.SideLeftEnd.B;
                    break;
                case 9:               //Reverse Birds 2
                    ANG1 = 90; YL1 = 0; ANG3 = tim.SideLeftEnd.Alfa; YL3 = tim.SideLeftEnd.A;
                    break;
                case -9:              //Reverse Birds 1
                    ANG1 = 180 - tim.SideLeftEnd.Alfa; YL1 = tim.SideLeftEnd.A; ANG3 = 90; YL3 = 0;
                    break;
                case 0:
                    return false;
            }

            #endregion


            #region CL
            // Cut length is the length DL minus the horizontal run of both side end cuts. At 90
            // degrees the tangent is effectively infinite and the term is about zero, so square
            // ends leave CL equal to DL, the timber's length that setTimber sets first.
            CL = DL - (YL1 / Math.Tan(DegToRad(180 - ANG1))) - (YL2 / Math.Tan(DegToRad(ANG2)));
            #endregion

            #region inkepen eindsnede Sida

            // cutdepth is assigned only in the 5 and -5 branches, where a top code of 2 shifts the
            // cutout start by -h / tan(top Alfa).
            double cutdepth;

            #region Sida Left End


            // Each handled left code adds one cutout at the start of the timber. Positive codes
            // pass side 1 except 8, negative codes pass -1 except -8, and 7 and -7 add none.
            switch (tim.SideLeftEnd.Code)
            {
                case 5:                                                                                     //No cuts end 2
                    // Example: h 200 with top Alfa 45 gives cutdepth -200, so the cutout starts at
                    // -200; any other top code starts it at 0.
                    if (tim.TopLeftEnd.Code == 2)
                    {
                        cutdepth = -h / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa));
                    }
                    else
                        cutdepth = 0;
                    cnt = addCutout(cutdepth, tim.SideLeftEnd.C, tim.SideLeftEnd.A, 1, cnt);
                    break;
                case -5:                                                                                     //No cuts end 1
                    if (tim.TopLeftEnd.Code == 2)
                    {
                        cutdepth = -h / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa));
                    }
                    else
                        cutdepth = 0;
                    cnt = addCutout(cutdepth, tim.SideLeftEnd.C, tim.SideLeftEnd.A, -1, cnt);
                    break;
                case 6:                                                                                     //Empty 2
                    // The start -(YL1 / tan(180 - ANG1)) is minus the run the left end cut took
                    // off CL; the depth is b - A.
                    cnt = addCutout(-(YL1 / Math.Tan(DegToRad(180 - ANG1))), tim.SideLeftEnd.C, b - tim.SideLeftEnd.A, 1, cnt);
                    break;
                case -6:                                                                                     //Empty 1
                    cnt = addCutout(0, tim.SideLeftEnd.C, b - tim.SideLeftEnd.A, -1, cnt);
                    break;
                case 8:                                                                                     //Eave 2
                    cnt = addCutout(-(YL1 / Math.Tan(DegToRad(180 - ANG1))), tim.SideLeftEnd.D, tim.SideLeftEnd.A, -1, cnt);
                    break;
                case -8:                                                                                     //Eave 1
                    cnt = addCutout(0, tim.SideLeftEnd.D, tim.SideLeftEnd.A, 1, cnt);
                    break;
                case 9:                                                                                     //Reverse Birds 2
                    cnt = addCutout(0, tim.SideLeftEnd.C, b - tim.SideLeftEnd.A, 1, cnt);
                    break;
                case -9:                                                                                     //Reverse Birds 1
                    cnt = addCutout(-(YL1 / Math.Tan(DegToRad(180 - ANG1))), tim.SideLeftEnd.C, b - tim.SideLeftEnd.A, -1, cnt);
                    break;
                case -7:                                                                                     //Bird 5 deg 1
                    break;
                case 7:                                                                                     //Bird 5 deg 2
                    break;
            }


            #endregion

            #region Sida Right End

            // Right end cutouts are placed from the far end. Codes 5 and -5 start at CL minus the
            // length, 6, 8 and -9 add back the right run YL2 / tan(ANG2), and -6, -8 and 9 measure
            // from DL. All use CL as it stands before setTopData shortens it.
            switch (tim.SideRightEnd.Code)
            {
                case 5:                                                                                     //No cuts end 2
                    if (tim.TopRightEnd.Code == 2)
                    {
                        cutdepth = -h / Math.Tan(DegToRad(tim.TopRightEnd.Alfa));
                    }
                    else
                        cutdepth = 0;
                    // Example: CL 2900, C 50 and a square top give a start of 2850.
                    cnt = addCutout(CL - tim.SideRightEnd.C + cutdepth, tim.SideRightEnd.C, tim.SideRightEnd.A, 1, cnt);
                    break;
                case -5:                                                                                     //No cuts end 1
                    if (tim.TopRightEnd.Code == 2)
                    {
                        cutdepth = -h / Math.Tan(DegToRad(tim.TopRightEnd.Alfa));
                    }
                    else
                        cutdepth = 0;
                    cnt = addCutout(CL - tim.SideRightEnd.C + cutdepth, tim.SideRightEnd.C, tim.SideRightEnd.A, -1, cnt);
                    break;
                case 6:                                                                                     //Empty 2
                    cnt = addCutout(CL + YL2 / Math.Tan(DegToRad(ANG2)) - tim.SideRightEnd.C, tim.SideRightEnd.C, b - tim.SideRightEnd.A, 1, cnt);
                    break;
                case -6:                                                                                     //Empty 1
                    cnt = addCutout(DL - tim.SideRightEnd.C, tim.SideRightEnd.C, b - tim.SideRightEnd.A, -1, cnt);
                    break;
                case 8:                                                                                     //Eave 2
                    cnt = addCutout(CL + YL2 / Math.Tan(DegToRad(ANG2)) - tim.SideRightEnd.D, tim.SideRightEnd.D, tim.SideRightEnd.A, -1, cnt);
                    break;
                case -8:                                                                                     //Eave 1
                    cnt = addCutout(DL - tim.SideRightEnd.D, tim.SideRightEnd.D, tim.SideRightEnd.A, 1, cnt);
                    break;
                case 9:                                                                                     //Reverse Birds 2
                    cnt = addCutout(DL - tim.SideRightEnd.C, tim.SideRightEnd.C, b - tim.SideRightEnd.A, 1, cnt);
                    break;
                case -9:                                                                                     //Reverse Birds 1
                    cnt = addCutout(CL + YL2 / Math.Tan(DegToRad(ANG2)) - tim.SideRightEnd.C, tim.SideRightEnd.C, b - tim.SideRightEnd.A, -1, cnt);
                    break;
                case -7:                                                                                     //Bird 5 deg 1
                    break;
                case 7:                                                                                     //Bird 5 deg 2
                    break;
            }

            #endregion

            // The count is prefixed once all cutouts are in, so two cutouts give 2/first|second;
            // with none s12 keeps its previous value.
            if (cnt > 0)
            {
                s12 = cnt + "/" + s12;
            }
            #endregion



            return true;
        }

        /// <summary>
        /// Sets the top-view end angles and shortens CL for code 2 top cuts; because it reads and
        /// changes CL, it must run after setSidaData. A top code of 0 returns false, on the left
        /// end after the right end may already have changed CL; other codes leave RA at 90 and CL
        /// unchanged.
        /// </summary>
        public bool setTopData(Timber tim)
        {
            double h = tim.H;

            GSH = h;
            NSH = h;

            RA1 = 90;
            RA2 = 90;
            RA3 = 90;
            RA4 = 90;

            #region Sida End Top Inclination

            // A non-zero side inclination replaces the top Alfa as the right angle RA2/RA4, while
            // code 2 still subtracts h / tan(top Alfa) from CL.
            if (tim.SideRightEnd.Inclin != 0)
            {

                switch (tim.TopRightEnd.Code)
                {
                    case 2:                     //Inclined 2
                        RA2 = tim.SideRightEnd.Inclin; RA4 = tim.SideRightEnd.Inclin;
                        CL = CL - h / Math.Tan(DegToRad(tim.TopRightEnd.Alfa));
                        break;
                    case -2:                    //Inclined 1
                        RA2 = 180 - tim.SideRightEnd.Inclin; RA4 = 180 - tim.SideRightEnd.Inclin;
                        break;
                    case 0:
                        return false;
                }

            }
            else
            {
                switch (tim.TopRightEnd.Code)
                {
                    case 2:                     //Inclined 2
                        RA2 = tim.TopRightEnd.Alfa;
                        RA4 = tim.TopRightEnd.Alfa;
                        // For side code 3 the reduction uses sine instead of tangent. Example: h
                        // 200 with Alfa 45 removes 200 by tangent but about 282.8 by sine.
                        if (tim.SideRightEnd.Code == 3)
                        {
                            CL = CL - h / Math.Sin(DegToRad(tim.TopRightEnd.Alfa));
                        }
                        else
                        {
                            CL = CL - (h / Math.Tan(DegToRad(tim.TopRightEnd.Alfa)));
                        }
                        break;
                    case -2:                    //Inclined 1
                        RA2 = 180 - tim.TopRightEnd.Alfa;
                        RA4 = 180 - tim.TopRightEnd.Alfa;
                        break;
                    case 0:
                        return false;
                }
            }

            // The left end mirrors the right: code 2 stores 180 minus the angle in RA1/RA3 and
            // shortens CL, and code -2 stores the angle unchanged.
            if (tim.SideLeftEnd.Inclin != 0)
            {

                switch (tim.TopLeftEnd.Code)
                {
                    case 2:                     //Inclined 2
                        RA1 = 180 - tim.SideLeftEnd.Inclin; RA3 = 180 - tim.SideLeftEnd.Inclin;
                        CL = CL - h / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa));
                        break;
                    case -2:                    //Inclined 1
                        RA1 = tim.SideLeftEnd.Inclin; RA3 = tim.SideLeftEnd.Inclin;
                        break;
                    case 0:
                        return false;
                }
            }
            else
            {
                switch (tim.TopLeftEnd.Code)
                {
                    case 2:                     //Inclined 2
                        RA1 = 180 - tim.TopLeftEnd.Alfa;
                        RA3 = 180 - tim.TopLeftEnd.Alfa;
                        if (tim.SideLeftEnd.Code == 3)
                        {
                            CL = CL - h / Math.Sin(DegToRad(tim.TopLeftEnd.Alfa));
                        }
                        else
                        {
                            CL = CL - (h / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa)));
                        }
                        break;
                    case -2:                    //Inclined 1
                        RA1 = tim.TopLeftEnd.Alfa;
                        RA3 = tim.TopLeftEnd.Alfa;
                        break;
                    case 0:
                        return false;
                }
            }



            #endregion

            return true;
        }
        #endregion


        #region Add Funcitons
        /// <summary>
        /// Formats one 12-field cutout record and appends it to s12, with | before every record
        /// after the first. cnr is the running count and the return value is cnr + 1, which callers
        /// must store back. Depth comes before length in the record.
        /// </summary>
        int addCutout(double pos, double length, double depth, int side, int cnr)
        {
            string sPos;
            string sLength;
            string sDepth;

            //moet altijd de complete line klaar hebben

            sPos = getSize(pos);
            sLength = getSize(length);
            sDepth = getSize(depth);

            string s;

            string spacer = ";";

            switch (OutputType)
            {
                case eCSVType.EasyStop:
                    spacer = ";";
                    break;
            }



            // Example: pos 2850, length 50, depth 30, side -1 gives
            // 90;2850.0;30.0;50.0;1;0;90;90;90;90;0;90; side 1 gives flag 0, and any other side
            // value gives flag 1.
            s = "90" + spacer + sPos + spacer + sDepth + spacer + sLength + spacer + ((side == 1)?"0":"1") + spacer + "0" + spacer + "90" + spacer + "90" + spacer + "90" + spacer + "90" + spacer + "0" + spacer + "90";

            if (cnr == 0)
            {
                s12 = s;
            }
            else
            {
                s12 = s12 + "|" + s;
            }

            return cnr + 1;

        }


        #endregion

        #region Create Data Line

        /// <summary>
        /// Joins 53 values with ; in this order: tid, pn, CL, GSW, GSH, TA, two fixed zeros, NSW,
        /// NSH, the four angle/offset pairs, DL, RA1 to RA4, n1 to n15 and s1 to s15. Sizes get one
        /// decimal and angles two, while tid and pn are written as they are.
        /// </summary>
        public string getDataLine()
        {
            string l;
            string spacer;
            switch (OutputType)
            {
                case eCSVType.EasyStop:
                    spacer = ";";
                    break;
                default:
                    spacer = ";";
                    break;
            }

            l = tid + spacer + pn + spacer;

            l = l + getSize(CL) + spacer + getSize(GSW) + spacer + getSize(GSH) + spacer + TA + spacer + 0 + spacer + 0 + spacer + getSize(NSW) + spacer + getSize(NSH);

            l = l + spacer + getAngle(ANG1) + spacer + getSize(YL1);
            l = l + spacer + getAngle(ANG2) + spacer + getSize(YL2);
            l = l + spacer + getAngle(ANG3) + spacer + getSize(YL3);
            l = l + spacer + getAngle(ANG4) + spacer + getSize(YL4);

            l = l + spacer + getSize(DL);

            l = l + spacer + getAngle(RA1) + spacer + getAngle(RA2) + spacer + getAngle(RA3) + spacer + getAngle(RA4);

            l = l + spacer + n1 + spacer + n2 + spacer + n3 + spacer + n4 + spacer + n5 + spacer + n6 + spacer + n7 + spacer + n8 + spacer + n9 + spacer + n10 + spacer + n11 + spacer + n12 + spacer + n13 + spacer + n14 + spacer + n15;

            l = l + spacer + getString(s1) + spacer + getString(s2) + spacer + getString(s3) + spacer + getString(s4) + spacer + getString(s5) + spacer + getString(s6) + spacer + getString(s7) + spacer + getString(s8) + spacer + getString(s9) + spacer + getString(s10) + spacer + getString(s11) + spacer + getString(s12) + spacer + getString(s13) + spacer + getString(s14) + spacer + getString(s15);

            return l;

        }

        #endregion


        #region set Data
        /// <summary>
        /// Formats with one decimal in the current culture and turns a comma decimal separator into
        /// a dot, so 1234.56 becomes 1234.6 whether the culture uses a comma or a dot.
        /// </summary>
        public string getSize(double num)
        {
            return num.ToString("0.0").Replace(",", ".");
        }

        /// <summary>
        /// Works like getSize with two decimals, so 63.4349 becomes 63.43.
        /// </summary>
        public string getAngle(double num)
        {
            return num.ToString("0.00").Replace(",", ".");
        }

        /// <summary>
        /// Keeps the first 120 characters, then removes commas. This applies to s12 too, so three
        /// 40-character cutout records plus the 2/ prefix are cut short. A null string throws
        /// NullReferenceException.
        /// </summary>
        public string getString(string Str)
        {
            if (Str.Length > 120)
            {
                Str = Str.Substring(0, 120);
            }

            return Str.Replace(",", "");
        }

        #endregion


        #region help Funtions

        /// <summary>
        /// Converts degrees for Math.Tan and Math.Sin; 90 gives π/2, where the tangent is huge, so
        /// 90-degree terms divided by it add almost nothing.
        /// </summary>
        private double DegToRad(double angle)
        {
            return Math.PI * angle / 180.0;
        }


        #endregion

    }
}
