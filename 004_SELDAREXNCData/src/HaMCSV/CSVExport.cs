/*
 * Turns BOM timber rows into one CSV line per timber, for either a HaM or a TigerStop target.
 * CsvExport takes a tree node whose Tag holds the rows and names the output file from the node,
 * its parent and its grandparent. For each row it builds a fresh cHaMData, sets its output type
 * and hands it the parsed Timber. When setTimber accepts the timber, getDataLine's text is written
 * and the row is marked OK with the file name; otherwise the row is marked Failed. cHaMData
 * derives lengths and angles from the timber's end codes and formats them with dot decimals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SELDAREX.NCData.Tools;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.bom.items;


namespace SELDAREX.NCData.HaMCSV
{
    public class CsvExport
    {
        /// <summary>
        /// CreateHaMCsv and CreateTSCsv differ only in the isTS flag passed to CreateCsv, which
        /// selects the HaM or the TigerStop line format for every row.
        /// </summary>
        public string CreateHaMCsv
            (TreeNode node, 
            string basedir,
            string projectnr, 
            string onderdeel, 
            string panelname, 
            bool joined)
        {
            return CreateCsv(node, basedir, projectnr, onderdeel, panelname, joined, false);
        }
        public string CreateTSCsv
            (TreeNode node,
            string basedir,
            string projectnr,
            string onderdeel,
            string panelname,
            bool joined)
        {
            return CreateCsv(node, basedir, projectnr, onderdeel, panelname, joined, true);
        }

        /// <summary>
        /// Needs a node at least two levels deep, since the parent and grandparent texts go into
        /// the file name, and a Tag holding a List of TimberRow. basedir is joined to the name with
        /// no separator, so it must already end with one. Returns the bare file name, not the full
        /// path.
        /// </summary>
        private string CreateCsv(
            TreeNode node,
            string basedir,
            string projectnr,
            string onderdeel,
            string panelname,
            bool joined,
            bool isTS)
        {

            string art = node.Text; //Artikelnr
            string storey = node.Parent.Text; //Våningsplan
            string house = node.Parent.Parent.Text; //Husid

            // A panel name is used only when one is given and the export is not joined; it then
            // gets a leading underscore, so "A" becomes "_A".
            if (panelname == null || joined)
                panelname = "";
            else
                panelname = "_" + panelname;


            string path = basedir; 
            // Example: projectnr "P1", onderdeel "W", panel "_A", storey "S2", house "H3" and
            // article "100" give "P1_W_A_S2_H3_100.csv"; with joined set, the "_A" part
            // disappears.
            string file = projectnr + "_" + onderdeel + panelname + "_" + storey + "_" + house + "_" + art + ".csv";
          

            // StreamWriter with a path creates the file or overwrites an existing one, so a second
            // export to the same name replaces the earlier lines.
            using (StreamWriter sw = new StreamWriter(path + file))
            {
                // A Tag that is not a List of TimberRow makes this cast throw; a null Tag casts to
                // null and the foreach then throws.
                foreach (BomDataSet.TimberRow tr in (List<BomDataSet.TimberRow>)node.Tag)
                {
                    int copies = tr.ProdCopies;
                    Timber tim = Timber.ParseTimber(tr);

                    // A new cHaMData per row means no lengths, angles or cutout text carry over
                    // from the previous timber.
                    cHaMData haMData = new cHaMData();
                    if (isTS == true)
                        haMData.SetOutputType(cHaMData.eCSVType.TigerStop);
                    else
                        haMData.SetOutputType(cHaMData.eCSVType.HaM);

                    // panelname was replaced by a non-null string above, so this third argument
                    // comes down to the joined flag. Rows that setTimber rejects write nothing to
                    // the file.
                    if (haMData.setTimber(tim, copies, panelname == null || joined  ))
                    {
                        sw.WriteLine(haMData.getDataLine());
                        // Status and FileName are written back to the dataset row, so the caller
                        // can see afterwards which timbers went into which file.
                        tr.Status = "OK";
                        tr.FileName = file;
                    }
                    else
                    {
                        tr.Status = "Failed" ;
                    }
                }
                sw.Close();
                sw.Dispose();

            }
            return file;
     
        }

        /// <summary>
        /// Builds basedir, a separator, the panel name with its own separator when one is given,
        /// then storey_house_article and a trailing separator, and creates that folder if it is
        /// absent; Directory.CreateDirectory also creates any missing parent folders.
        /// </summary>
        private void CreateDirs(TreeNode node, string basedir, string panelname)
        {

            string art = node.Text; //Artikelnr
            string storey = node.Parent.Text; //Våningsplan
            string house = node.Parent.Parent.Text; //Husid

            char seperator = Path.DirectorySeparatorChar;

            // Example on Windows: basedir "out", panel "A", storey "S2", house "H3" and article
            // "100" give "out\A\S2_H3_100\"; a null panel drops the "A\" level.
            if (panelname == null)
                panelname = "";
            else
                panelname += seperator.ToString();

            string path = basedir + seperator.ToString() + panelname + storey + "_" + house + "_" + art + seperator.ToString();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

        }
    }
        public partial class cHaMData
        {
            /// <summary>
            /// Selects the separators. A HaM line uses commas between fields and semicolons inside
            /// each cutout record, and TigerStop does the reverse, so the two never clash.
            /// </summary>
            public enum eCSVType
            {
                HaM = 0,
                TigerStop = 1
            }

            /// <summary>
            /// Stays at its default, HaM (value 0), when SetOutputType is never called.
            /// </summary>
            private eCSVType OutputType { get; set; }
            public void SetOutputType(eCSVType type)
            {
                this.OutputType = type;
            }

            /// <summary>
            /// Every numeric and text field below except PA and DA is written by getDataLine, in
            /// the order it lays out; s12 is filled by addCutout.
            /// </summary>
            private double CL;
            private double GSW;
            private double GSH;
            private int TA;
            private int PA;
            private int DA;

            private double NSW;
            private double NSH;

            private double ANG1;
            private double YL1;
            private double ANG2;
            private double YL2;
            private double ANG3;
            private double YL3;
            private double ANG4;
            private double YL4;

            private double DL;

            private double RA1;
            private double RA2;
            private double RA3;
            private double RA4;

            private int n1;
            private int n2;
            private int n3;
            private int n4;
            private int n5;
            private int n6;
            private int n7;
            private int n8;
            private int n9;
            private int n10;
            private int n11;
            private int n12;
            private int n13;
            private int n14;
            private int n15;

            string s1 = "";
            string s2 = "";
            string s3 = "";
            string s4 = "";
            string s5 = "";
            string s6 = "";
            string s7 = "";
            string s8 = "";
            string s9 = "";
            string s10 = "";
            string s11 = "";
            string s12 = "";
            string s13 = "";
            string s14 = "";
            string s15 = "";

            /// <summary>
            /// Fills the width-side values: GSW and NSW from the width B, ANG1..ANG4 and YL1..YL4
            /// from the left and right side end codes, then CL from DL, then cutout records for
            /// both ends into s12. DL must already hold its value, since CL is derived from it.
            /// Returns false and stops as soon as either end code is 0.
            /// </summary>
            private bool setSidaData(Timber tim)
            {
                int ndx = 0;
                double W = tim.B;
                double H = tim.H;

                GSW = W; // Beams original Width
                NSW = W;  // Beams original Width
                ANG1 = 90.0;
                ANG2 = 90.0;
                ANG3 = 90.0;
                ANG4 = 90.0;

                // The right end sets ANG2/YL2 and ANG4/YL4. A code not listed here keeps the
                // 90-degree angles set above and leaves YL2 and YL4 as they were, which is 0 on a
                // fresh object.
                switch (tim.SideRightEnd.Code)
                {
                    // Codes -5, 1 and 5 give a square right end: both angles stay at 90, with YL2
                    // at 0 and YL4 at the full width.
                    case -5:
                    case 1:
                    case 5:
                        {
                            ANG2 = 90.0;
                            YL2 = 0.0;
                            ANG4 = 90.0;
                            YL4 = W;

                        }
                        break;
                    case 2:
                        {
                            ANG2 = tim.SideRightEnd.Alfa;
                            YL2 = W;
                            ANG4 = 90.0;
                            YL4 = 0.0;
                        }
                        break;
                    case -2:
                        {
                            ANG2 = 90.0;
                            YL2 = 0.0;
                            ANG4 = 180.0 - tim.SideRightEnd.Alfa;
                            YL4 = W;
                        }
                        break;
                    // Example for code 3 with Alfa 60, Beta 30, A 20 and B 25: ANG2 = 150, YL2 =
                    // 25, ANG4 = 60, YL4 = 20.
                    case 3:
                        {
                            ANG2 = 180.0 - tim.SideRightEnd.Beta;
                            YL2 = tim.SideRightEnd.B;
                            ANG4 = tim.SideRightEnd.Alfa;
                            YL4 = tim.SideRightEnd.A;
                        }
                        break;
                    case -3:
                        {
                            ANG2 = 90.0;
                            YL2 = 0.0;
                            ANG4 = 180.0 - tim.SideRightEnd.Alfa;
                            YL4 = W;
                        }
                        break;
                    case 4:
                        {
                            ANG2 = 180.0 - tim.SideRightEnd.Alfa;
                            YL2 = tim.SideRightEnd.A;
                            ANG4 = 90.0;
                            YL4 = 0.0;
                        }
                        break;
                    case -4:
                        {
                            ANG2 = 90.0;
                            YL2 = 0.0;
                            ANG4 = tim.SideRightEnd.Alfa;
                            YL4 = tim.SideRightEnd.A;
                        }
                        break;
                    case 6:
                        {
                            ANG2 = tim.SideRightEnd.Alfa;
                            YL2 = W;
                            ANG4 = 90;
                            YL4 = 0;
                        }
                        break;
                    case -6:
                        {
                            ANG2 = 90;
                            YL2 = 0;
                            ANG4 = 180 - tim.SideRightEnd.Alfa;
                            YL4 = W;
                        }
                        break;
                    case 7:
                        {
                            ANG2 = tim.SideRightEnd.Beta;
                            YL2 = W - tim.SideRightEnd.A - tim.SideRightEnd.B;
                            ANG4 = 180 - tim.SideRightEnd.Alfa;
                            YL4 = tim.SideRightEnd.A;
                        }
                        break;
                    case -7:
                        {
                            ANG2 = tim.SideRightEnd.Alfa;
                            YL2 = tim.SideRightEnd.A;
                            ANG4 = 180 - tim.SideRightEnd.Beta;
                            YL4 = W - tim.SideRightEnd.A - tim.SideRightEnd.B;
                        }
                        break;
                    case 8:
                        {
                            ANG2 = tim.SideRightEnd.Alfa;
                            YL2 = W - tim.SideRightEnd.A - tim.SideRightEnd.B;
                            ANG4 = 90.0;
                            YL4 = 0.0;
                        }
                        break;
                    case -8:
                        {
                            ANG2 = 90.0;
                            YL2 = 0.0;
                            ANG4 = 180.0 - tim.SideRightEnd.Alfa;
                            YL4 = W - tim.SideRightEnd.A - tim.SideRightEnd.B;
                        }
                        break;
                    case 9:
                        {
                            ANG2 = 90.0;
                            YL2 = 0.0;
                            ANG4 = 180.0 - tim.SideRightEnd.Alfa;
                            YL4 = tim.SideRightEnd.A;
                        }
                        break;
                    case -9:
                        {
                            ANG2 = tim.SideRightEnd.Alfa;
                            YL2 = tim.SideRightEnd.A;
                            ANG4 = 90.0;
                            YL4 = 0.0;
                        }
                        break;
                    // An end code of 0 rejects the timber before the left end or CL is touched.
                    case 0:
                        {
                            return false;
                        }

                }

                // The left end sets ANG1/YL1 and ANG3/YL3. For each listed code it mirrors the
                // right end: an angle the right end takes directly becomes 180 minus it here, and
                // the reverse, while the offsets trade places the same way. Code 0 again rejects
                // the timber.
                switch (tim.SideLeftEnd.Code)
                {
                    case -5:
                    case 1:
                    case 5:
                        {
                            ANG1 = 90.0;
                            YL1 = W;
                            ANG3 = 90.0;
                            YL3 = 0.0;
                        }
                        break;
                    case 2:
                        {
                            ANG1 = 180.0 - tim.SideLeftEnd.Alfa;
                            YL1 = W;
                            ANG3 = 90.0;
                            YL3 = 0.0;
                        }
                        break;
                    case -2:
                        {
                            ANG1 = 90.0;
                            YL1 = 0.0;
                            ANG3 = tim.SideLeftEnd.Alfa;
                            YL3 = W;
                        }
                        break;
                    case 3:
                        {
                            ANG1 = tim.SideLeftEnd.Beta; //Beta
                            YL1 = tim.SideLeftEnd.B;
                            ANG3 = 180.0 - tim.SideLeftEnd.Alfa;
                            YL3 = tim.SideLeftEnd.A;
                        }
                        break;
                    case -3:
                        {
                            ANG1 = 90.0;
                            YL1 = 0.0;
                            ANG3 = tim.SideLeftEnd.Alfa;
                            YL3 = W;
                        }
                        break;
                    case 4:
                        {
                            ANG1 = tim.SideLeftEnd.Alfa;
                            YL1 = tim.SideLeftEnd.A;
                            ANG3 = 90.0;
                            YL3 = 0.0;
                        }
                        break;
                    case -4:
                        {
                            ANG1 = 90.0;
                            YL1 = 0.0;
                            ANG3 = 180.0 - tim.SideLeftEnd.Alfa;
                            YL3 = tim.SideLeftEnd.A;
                        }
                        break;
                    case 6:
                        {
                            ANG1 = 180 - tim.SideLeftEnd.Alfa;
                            YL1 = W;
                            ANG3 = 90;
                            YL3 = 0;
                        }
                        break;
                    case -6:
                        {
                            ANG1 = 90;
                            YL1 = 0;
                            ANG3 = tim.SideLeftEnd.Alfa;
                            YL3 = W;
                        }
                        break;
                    case 7:
                        {
                            ANG1 = 180 - tim.SideLeftEnd.Beta;
                            YL1 = W - tim.SideLeftEnd.A - tim.SideLeftEnd.B;
                            ANG3 = tim.SideLeftEnd.Alfa;
                            YL3 = tim.SideLeftEnd.A;
                        }
                        break;
                    case -7:
                        {
                            ANG1 = 180 - tim.SideLeftEnd.Alfa;
                            YL1 = tim.SideLeftEnd.A;
                            ANG3 = tim.SideLeftEnd.Beta;
                            YL3 = W - tim.SideLeftEnd.A - tim.SideLeftEnd.B;
                        }
                        break;
                    case 8:
                        {
                            ANG1 = 180 - tim.SideLeftEnd.Alfa;
                            YL1 = W - tim.SideLeftEnd.A - tim.SideLeftEnd.B;
                            ANG3 = 90;
                            YL3 = 0;
                        }
                        break;
                    case -8:
                        {
                            ANG1 = 90;
                            YL1 = 0;
                            ANG3 = tim.SideLeftEnd.Alfa;
                            YL3 = W - tim.SideLeftEnd.A - tim.SideLeftEnd.B;
                        }
                        break;
                    case 9:
                        {
                            ANG1 = 90;
                            YL1 = 0;
                            ANG3 = tim.SideLeftEnd.Alfa;
                            YL3 = tim.SideLeftEnd.A;
                        }
                        break;
                    case -9:
                        {
                            ANG1 = 180 - tim.SideLeftEnd.Alfa;
                            YL1 = tim.SideLeftEnd.A;
                            ANG3 = 90;
                            YL3 = 0;
                        }
                        break;
                    case 0:
                        {
                            return false;
                        }

                }

                //Convert to Sida Y Length
                //CL = DL - YL1/Tan(180-ANG1) - YL2/Tan(ANG2)
                CL = DL - (YL1 / Math.Tan(DegToRad(180.0 - ANG1)));
                // Each end shortens CL by its offset divided by the tangent of its angle. Example:
                // DL 1000 and width 45; left code 2 with Alfa 60 gives ANG1 120 and YL1 45, so 45
                // / tan 60 = 26.0 is taken off. Right code 2 with Alfa 45 takes off 45 / tan 45 =
                // 45, leaving CL at 929.0. A 90-degree angle makes its term practically zero.
                CL = CL - (YL2 / Math.Tan(DegToRad(ANG2)));

                // startShift moves a triangular cutout back by H / tan(Alfa) when the matching top
                // end has code 2, placing it at the contact line; for example, H 95 and Alfa 45
                // give -95.
                double startShift;
                switch (tim.SideLeftEnd.Code)
                {
                    case 5: //Triangular
                        if (tim.TopLeftEnd.Code == 2)
                            startShift = -H / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa)); //for start at contact line.
                        else
                            startShift = 0;
                        ndx = addCutout(startShift, tim.SideLeftEnd.C, tim.SideLeftEnd.A, 1, ndx);
                        break;
                    case -5: //Triangular
                        if (tim.TopLeftEnd.Code == 2)
                            startShift = -H / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa)); //for start at contact line.
                        else
                            startShift = 0;
                        ndx = addCutout(startShift, tim.SideLeftEnd.C, tim.SideLeftEnd.A, -1, ndx);
                        break;

                    // Codes ±6 and ±9 cut a length C to depth W - A, and codes ±8 a length D to
                    // depth A. The position is either 0 or minus the same left-end term used for
                    // CL.
                    case 6: //  TYS
                        ndx = addCutout(-(YL1 / Math.Tan(DegToRad(180 - ANG1))), tim.SideLeftEnd.C, W - tim.SideLeftEnd.A, 1, ndx);
                        break;
                    case -6:
                        ndx = addCutout(0, tim.SideLeftEnd.C, W - tim.SideLeftEnd.A, -1, ndx);

                        break;
                    case 8:
                        ndx = addCutout(-(YL1 / Math.Tan(DegToRad(180 - ANG1))), tim.SideLeftEnd.D, tim.SideLeftEnd.A, -1, ndx);
                        break;
                    case -8:
                        ndx = addCutout(0, tim.SideLeftEnd.D, tim.SideLeftEnd.A, 1, ndx);
                        break;
                    case 9:
                        ndx = addCutout(0, tim.SideLeftEnd.C, W - tim.SideLeftEnd.A, 1, ndx);
                        break;


                    case -9:
                        ndx = addCutout(-(YL1 / Math.Tan(DegToRad(180 - ANG1))), tim.SideLeftEnd.C, W - tim.SideLeftEnd.A, -1, ndx);
                        break;
                    // Codes ±7, and any code not listed, add no cutout at this end.
                    case -7:
                        break;
                    case 7:
                        break;
                }



                // Right-end cutouts are placed from the far end, measured back from CL, from DL,
                // or from CL with the right-end offset term added back, less the cutout length.
                switch (tim.SideRightEnd.Code)
                {
                    case 5:
                        if (tim.TopRightEnd.Code == 2)
                            startShift = -H / Math.Tan(DegToRad(tim.TopRightEnd.Alfa)); //for start at contact line.
                        else
                            startShift = 0;

                        // Example: CL 929 and C 60 with no code-2 top end put the cutout start at
                        // 869.
                        ndx = addCutout(CL - tim.SideRightEnd.C + startShift, tim.SideRightEnd.C, tim.SideRightEnd.A, 1, ndx);
                        break;
                    case -5:
                        if (tim.TopRightEnd.Code == 2)
                            startShift = -H / Math.Tan(DegToRad(tim.TopRightEnd.Alfa)); //for start at contact line.
                        else
                            startShift = 0;

                        ndx = addCutout(CL - tim.SideRightEnd.C + startShift, tim.SideRightEnd.C, tim.SideRightEnd.A, -1, ndx);
                        break;

                    case 6:
                        ndx = addCutout(CL + YL2 / Math.Tan(DegToRad(ANG2)) - tim.SideRightEnd.C, tim.SideRightEnd.C, W - tim.SideRightEnd.A, 1, ndx);
                        break;
                    case -6:
                        ndx = addCutout(DL - tim.SideRightEnd.C, tim.SideRightEnd.C, W - tim.SideRightEnd.A, -1, ndx);
                        break;
                    case 8:
                        ndx = addCutout(CL + YL2 / Math.Tan(DegToRad(ANG2)) - tim.SideRightEnd.D, tim.SideRightEnd.D, tim.SideRightEnd.A, -1, ndx);
                        break;
                    case -8:
                        ndx = addCutout(DL - tim.SideRightEnd.D, tim.SideRightEnd.D, tim.SideRightEnd.A, 1, ndx);
                        break;
                    case 9:
                        ndx = addCutout(DL - tim.SideRightEnd.C, tim.SideRightEnd.C, W - tim.SideRightEnd.A, 1, ndx);
                        break;
                    case -9:
                        ndx = addCutout(CL + YL2 / Math.Tan(DegToRad(ANG2)) - tim.SideRightEnd.C, tim.SideRightEnd.C, W - tim.SideRightEnd.A, -1, ndx);
                        break;
                    case -7:
                        break;
                    case 7:
                        break;
                }
                // With two cutouts, s12 becomes "2/" followed by both records joined by "|"; with
                // none, it stays as it was.
                if (ndx > 0)
                {
                    s12 = ndx + "/" + s12;
                }
                return true;
            }

            /// <summary>
            /// Fills the height-side values: GSH and NSH from H, and RA1..RA4 from the top end
            /// codes, with the side end's Inclin taking the place of the top Alfa when it is
            /// non-zero. A code-2 top end also shortens CL, so this has to run after setSidaData,
            /// which assigns CL outright and would discard these reductions. Returns false when a
            /// top end code is 0; other unlisted codes keep 90 degrees.
            /// </summary>
            public bool setTopData(Timber tim)
            {
                double H = tim.H;



                GSH = H;    // Beams original Height
                NSH = H;    // Beams original Height
                RA1 = 90.0;
                RA2 = 90.0;
                RA3 = 90.0;
                RA4 = 90.0;


                if (tim.SideRightEnd.Inclin != 0)
                {
                    switch (tim.TopRightEnd.Code)
                    {
                        case 2:
                            {
                                RA2 = tim.SideRightEnd.Inclin;
                                RA4 = tim.SideRightEnd.Inclin;
                                CL -= tim.H / Math.Tan(DegToRad(tim.TopRightEnd.Alfa));//Alfa
                            }
                            break;
                        case -2:
                            {
                                RA2 = 180.0 - tim.SideRightEnd.Inclin;
                                RA4 = 180.0 - tim.SideRightEnd.Inclin;
                            }
                            break;
                        case 0:
                            {
                                return false;
                            }

                    }
                }
                else
                {
                    switch (tim.TopRightEnd.Code)
                    {
                        case 2:
                            {
                                RA2 = tim.TopRightEnd.Alfa;
                                RA4 = tim.TopRightEnd.Alfa;
                                // A code-3 side end subtracts H / sin(Alfa) instead of H /
                                // tan(Alfa); with H 95 and Alfa 45, that is 134.4 rather than
                                // 95.0.
                                if (tim.SideRightEnd.Code == 3)
                                {
                                    CL -= tim.H / Math.Sin(DegToRad(tim.TopRightEnd.Alfa));//Alfa
                                }
                                else
                                {
                                    CL -= tim.H / Math.Tan(DegToRad(tim.TopRightEnd.Alfa));//Alfa
                                }
                            }
                            break;
                        case -2:
                            {
                                RA2 = 180.0 - tim.TopRightEnd.Alfa;
                                RA4 = 180.0 - tim.TopRightEnd.Alfa;
                            }
                            break;
                        case 0:
                            {
                                return false;
                            }

                    }
                }
                // The left end mirrors the right: code 2 gives 180 minus the angle and -2 the
                // angle itself, and a code-2 end shortens CL the same way.
                if (tim.SideLeftEnd.Inclin != 0)
                {
                    switch (tim.TopLeftEnd.Code)
                    {
                        case 2:
                            {
                                RA1 = 180.0 - tim.SideLeftEnd.Inclin;
                                RA3 = 180.0 - tim.SideLeftEnd.Inclin;
                                CL -= tim.H / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa));
                            }
                            break;
                        case -2:
                            {
                                RA1 = tim.SideLeftEnd.Inclin;
                                RA3 = tim.SideLeftEnd.Inclin;
                            }
                            break;
                        case 0:
                            {
                                return false;
                            }

                    }
                }

                else
                {
                    switch (tim.TopLeftEnd.Code)
                    {
                        case 2:
                            {
                                RA1 = 180.0 - tim.TopLeftEnd.Alfa;
                                RA3 = 180.0 - tim.TopLeftEnd.Alfa;
                                if (tim.SideLeftEnd.Code == 3)
                                {
                                    CL -= tim.H / Math.Sin(DegToRad(tim.TopLeftEnd.Alfa));
                                }
                                else
                                {
                                    CL -= tim.H / Math.Tan(DegToRad(tim.TopLeftEnd.Alfa));
                                }
                            }
                            break;
                        case -2:
                            {
                                RA1 = tim.TopLeftEnd.Alfa;
                                RA3 = tim.TopLeftEnd.Alfa;
                            }
                            break;
                        case 0:
                            {
                                return false;
                            }

                    }
                }
                return true;
            }

            /// <summary>
            /// Appends one cutout record to s12 and returns cnr + 1 so that callers can thread the
            /// count through. A cnr of 0 replaces whatever s12 held; later calls add "|" and the
            /// new record.
            /// </summary>
            private int addCutout(double pos, double length, double depth, int side, int cnr)
            {
                string posS = getSize(pos);
                string lenS = getSize(length);
                string depthS = getSize(depth);


                char seperator;

                if (this.OutputType == eCSVType.HaM)
                    seperator = ';';
                else
                    seperator = ',';


                // The record has twelve fields: 90, position, depth, length, a side flag (0 for
                // side 1, 1 otherwise), 0, four 90s, 0 and 90. Example in HaM mode with pos 869,
                // length 60, depth 20 and side 1: "90;869.0;20.0;60.0;0;0;90;90;90;90;0;90".
                string co = "90" + seperator + posS + seperator + depthS + seperator + lenS + seperator + (side == 1 ? "0" : "1") + seperator + "0" + seperator + "90" + seperator + "90" + seperator + "90" + seperator + "90" + seperator + "0" + seperator + "90";
                if (cnr == 0)
                    s12 = co;
                else
                    s12 += "|" + co;
                return cnr + 1;
            }


            /// <summary>
            /// Joins every value into one line of 51 fields: CL, GSW, GSH, TA, two literal zeros,
            /// NSW, NSH, the four angle/offset pairs, DL, RA1..RA4, n1..n15 and the text fields
            /// s1..s15. Lengths get one decimal and angles two.
            /// </summary>
            public string getDataLine()
            {
                string hamCsvData;
                char seperator;
                if (this.OutputType == eCSVType.HaM)
                    seperator = ',';
                else
                    seperator = ';';


                hamCsvData = getSize(CL) + seperator + getSize(GSW) + seperator + getSize(GSH) + seperator + TA + seperator + 0 + seperator + 0 + seperator + getSize(NSW) + seperator + getSize(NSH);
                hamCsvData += seperator + getAngle(ANG1) + seperator + getSize(YL1);
                hamCsvData += seperator + getAngle(ANG2) + seperator + getSize(YL2);
                hamCsvData += seperator + getAngle(ANG3) + seperator + getSize(YL3);
                hamCsvData += seperator + getAngle(ANG4) + seperator + getSize(YL4);
                hamCsvData += seperator + getSize(DL);
                hamCsvData += seperator + getAngle(RA1) + seperator + getAngle(RA2) + seperator + getAngle(RA3) + seperator + getAngle(RA4);
                // ToString is needed here because char + int is numeric addition in C#; without
                // it, the separator's character code would be added to n1.
                hamCsvData += seperator.ToString() + n1 + seperator + n2 + seperator + n3 + seperator + n4 + seperator + n5 + seperator + n6 + seperator + n7 + seperator + n8 + seperator + n9 + seperator + n10 + seperator + n11 + seperator + n12 + seperator + n13 + seperator + n14 + seperator + n15;
                hamCsvData += seperator + getString(s1) + seperator + getString(s2) + seperator + getString(s3) + seperator + getString(s4) + seperator + getString(s5);
                hamCsvData += seperator + getString(s6) + seperator + getString(s7) + seperator + getString(s8) + seperator + getString(s9) + seperator + getString(s10);
                hamCsvData += seperator + getString(s11) + seperator + getString(s12) + seperator + getString(s13) + seperator + getString(s14) + seperator + getString(s15);
                return hamCsvData;
            }

            /// <summary>
            /// Formats with one decimal and swaps any comma for a dot, so a culture with a decimal
            /// comma cannot add a field break to a comma-separated line; 1234.56 becomes "1234.6".
            /// </summary>
            public string getSize(double num)
            {
                return num.ToString("0.0").Replace(",", ".");
            }
            /// <summary>
            /// Works like getSize but with two decimals: 89.999 becomes "90.00".
            /// </summary>
            public string getAngle(double num)
            {
                return num.ToString("0.00").Replace(",", ".");
            }

            public string getString(string Str)
            {
                // Text fields are cut to 120 characters; in HaM files they have their commas removed,
                // so they cannot break comma-separated HaM lines.
                if (Str.Length > 120)
                    Str = Str.Substring(0, 120);
                return this.OutputType == eCSVType.HaM ? Str.Replace(",", "") : Str;
            }

           

            /// <summary>
            /// Converts degrees to radians for Math.Tan and Math.Sin. 90 gives π/2, where Tan is
            /// huge but finite, so an end term divided by it comes out almost 0.
            /// </summary>
            private double DegToRad(double angle)
            {
                return (Math.PI * angle / 180.0);
            }
        }


    
 }
