/*
 * Converts timber machining operations into BTL process records. The BTLLap constructor takes a
 * Timber and a TimberNCOperation and fills a set of lap or cut parameters in one pass: it chooses
 * the reference side, orientation, start point, angles, depth, length and width. The static
 * methods of Design2MachineBTL each build one such parameter object (BTLDrill, BTLSaw, BTLLap or
 * BTLLongitudinalCut) from the same pair. Each then writes its values through the BtlExport it is
 * given, as PROCESSKEY, PROCESSPARAMETERS, PROCESSIDENT and PRIORITY lines in that order.
 * TextOutput and the four-argument Drilling instead return standalone XElement records, and no
 * state is kept between calls.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using System;
using System.Xml.Linq;
using FendaTix.AutoCAD.Tools;
using SELDAREX.Authorize;
using SELDAREX.NCData.Operations;

namespace SELDAREX.NCData.Design2MachineBTL
{
    /// <summary>
    /// Holds one lap or end cut. The constructor sets every property, and Design2MachineBTL.Lap
    /// writes StartX, StartY, Angle, Inclination, Depth, Length and Width as P01, P02, P06, P07,
    /// P11, P12 and P14. Slope is used here only to widen Width.
    /// </summary>
    public class BTLLap
    {
        /// <summary>
        /// The switch has no default case, so a ReferenceSide outside 1..4 leaves this at 0. That
        /// value then takes the tim.B branch below, because it is neither 2 nor 4.
        /// </summary>
        public int ReferencePlaneID { get; set; }
        /// <summary>
        /// Set to "start" only when nco.Orientation is -1. Every other value, 0 included, gives
        /// "end", and a closed lap always forces "end".
        /// </summary>
        public String Orientation { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double Angle { get; set; }
        public double Inclination { get; set; }
        public double Slope { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        /// <summary>
        /// Angles of 90 or 270 take a straight-cut path over the whole timber length. Any other
        /// angle is a lap: sides 2 and 4 are measured against tim.H and sides 1, 3 (or an unmatched
        /// side) against tim.B.
        /// </summary>
        public BTLLap(Timber tim, TimberNCOperation nco)
        {
            // Extra length that is added to Length in the lap branches. It stays 0 unless
            // Inclination differs from 90 and the negated bevel is below zero.
            double corrx = 0;

            // ReferencePlaneID  - {"1", "2", "3", "4"};
            switch(nco.ReferenceSide)
            {
                case 1: 
                    ReferencePlaneID = 1; 
                    break;
                case 3: 
                    ReferencePlaneID = 3; 
                    break;
                case 2: 
                    ReferencePlaneID = 2; 
                    break;
                case 4: 
                    ReferencePlaneID = 4; 
                    break;
            }

            // Orientation  - {"start", "end", ""}
            if (nco.Orientation == -1) Orientation = "start"; // top & left
            else Orientation = "end"; // top & right


            // Angles are compared with CompareTools.IsSameAngle rather than with ==, so 90 and 270
            // are matched through that helper.
            if (CompareTools.IsSameAngle(nco.Angle, 90) || CompareTools.IsSameAngle(nco.Angle, 270))
            {
                //----------- Просто обрезки - пропилы --------------------

                // StartX
                if (nco.Orientation == 1)
                {
                    // Orientation 1 puts the start at the far end (tim.Length). Any other value,
                    // including 0, which still yields "end", starts at 0.
                    StartX = tim.Length;
                }
                else
                {
                    StartX = 0;
                }

                // Angle
                if (CompareTools.IsSameAngle(nco.Angle, 270))
                {
                    // A 270 cut is expressed through its opposite direction. 270 - 180 = 90 is
                    // passed to CorrectAngle with bounds 0 and 180.
                    Angle = AngleTools.CorrectAngle(nco.Angle - 180, 0, 180);
                }
                else
                {
                    Angle = nco.Angle;
                }

                // StartY
                if (CompareTools.IsSameAngle(nco.Angle, 90))
                {
                    StartY = 0;
                }
                else
                {
                    // For 270 the Y start is measured from the opposite face. With H 200 and
                    // CrossMeasY 50, StartY is 150.
                    StartY = tim.H - nco.CrossMeasY;
                }

                // Width
                Width = nco.Length;

                // Inclination
                Inclination = AngleTools.CorrectAngle(90 + nco.Bevel, 0, 180);

                // Bevel
                double BevelTmp = AngleTools.CorrectAnglePosNeg(-nco.Bevel);
                // When the saw is tilted, StartX moves by CrossMeasZ·tan(90 − Inclination). An
                // Inclination of 105 gives tan(−15°) ≈ −0.268, so a CrossMeasZ of 40 moves StartX
                // by about 10.7. The shift is subtracted for Orientation 1 and added otherwise.
                if (!CompareTools.IsSameAngle(Inclination, 90))
                {
                    if (nco.Orientation == 1)
                    {
                        StartX -= nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - Inclination));
                        if (BevelTmp < 0)
                        {
                            // Example: CrossMeasZ 20, nco.Length 100 and BevelTmp −30 give sin =
                            // −0.5, so (20 − 50)·(−0.5) = 15. corrx is therefore 15.
                            corrx = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(BevelTmp))) * Math.Sin(AngleTools.DegToRad(BevelTmp)));
                        }
                    }
                    else
                    {
                        StartX += nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - Inclination));
                        if (BevelTmp < 0)
                        {
                            corrx = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(BevelTmp))) * Math.Sin(AngleTools.DegToRad(BevelTmp)));
                        }
                    }
                }

                // Slope
                int sime = 1; // для чистовой обработки
                // sime is +1 only for sides 1 or 3 with "end". Every other combination flips the
                // sign of Slope and of the Depth correction.
                if ((ReferencePlaneID == 3 && Orientation == "end") || (ReferencePlaneID == 1 && Orientation == "end")) // для обрезки
                {
                    sime = 1;
                }
                else
                {
                    sime = -1;
                }
                // Depth uses −sime. With CrossMeasZ 20, H 100, Rotation 10° and sime −1, Depth =
                // 20 + 50·tan10° ≈ 20 + 8.82 = 28.82.
                Slope = AngleTools.CorrectAngle(sime * nco.Rotation, -89, 89);

                // Depth
                Depth = nco.CrossMeasZ + (-1 * sime) * (0.5 * tim.H * Math.Tan(AngleTools.DegToRad(nco.Rotation)));

                // Width
                if ((Slope > 0 && ReferencePlaneID == 1) || (Slope > 0 && ReferencePlaneID == 3))
                {
                    // Widening applies only on sides 1 or 3 with a positive Slope. With H 100,
                    // Depth 30 and Slope 10° (tan ≈ 0.1763): (30 + 17.63)·0.1763 ≈ 8.40, so Width
                    // ≈ 108.40.
                    Width = tim.H + (Depth + tim.H * Math.Tan(AngleTools.DegToRad(Slope))) * Math.Tan(AngleTools.DegToRad(Slope));
                }

                // Length
                Length = tim.Length;
            }
            else
            {
                // closedLap is created only on the closed-lap path. The Depth lines read it only
                // when OpenLap is false.
                SELDAREX.NCData.Operations.Lap closedLap = null;
                // StartX
                if (nco.OpenLap)
                {
                    // The open-lap start is pulled back by half the height times tan(Angle). With
                    // LengthX 500, H 100 and Angle 45, StartX = 500 − 50 = 450. tim.H is used here
                    // whichever side is referenced.
                    StartX = nco.LengthX - 0.5 * tim.H * Math.Tan(Math.PI * nco.Angle / 180);
                }
                else
                {
                    // A closed lap takes its start and depth from the corner points that ClosedLap
                    // computes, and is always written as "end". closedLap stays null on the open-lap
                    // path, so the later Depth lines read it only when OpenLap is false.
                    closedLap = new SELDAREX.NCData.Operations.ClosedLap(tim, nco);
                    StartX = closedLap.MURPoint.X;
                    Orientation = "end";
                }

                // Sides 2 and 4 size StartY and Width from tim.H. The else branch uses tim.B for
                // the same values.
                if ((ReferencePlaneID == 2) || (ReferencePlaneID == 4))
                {
                    //---------------- некоректные паметры -------------------

                    // StartY
                    StartY = tim.H / 2 - nco.CrossMeasY;

                    // Angle
                    if (nco.Orientation == 1)
                    {
                        // Orientation 1 mirrors the angle. For example, Angle 60 gives 210, which
                        // is passed to CorrectAngle with bounds 0 and 180.
                        Angle = AngleTools.CorrectAngle(270 - nco.Angle, 0, 180);
                        Inclination = AngleTools.CorrectAngle(90 + nco.Bevel, 0, 180);
                    }
                    else
                    {
                        if (nco.OpenLap)
                        {
                            Angle = AngleTools.CorrectAngle(90 + nco.Angle, 0, 180);
                            Inclination = AngleTools.CorrectAngle(90 + nco.Bevel, 0, 180);
                        }
                        else
                        {
                            // A closed lap on any orientation other than 1 uses Angle − 90 and
                            // also reverses the bevel sign in Inclination (90 − Bevel). The open
                            // lap uses 90 + Angle and 90 + Bevel instead.
                            Angle = AngleTools.CorrectAngle(nco.Angle - 90, 0, 180);
                            Inclination = AngleTools.CorrectAngle(90 - nco.Bevel, 0, 180);
                        }
                    }

                    // Bevel
                    double BevelTmp = AngleTools.CorrectAnglePosNeg(-nco.Bevel);
                    if (!CompareTools.IsSameAngle(Inclination, 90))
                    {
                        if (nco.Orientation == 1)
                        {
                            StartX -= nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - Inclination));
                            if (BevelTmp < 0)
                            {
                                corrx = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(BevelTmp))) * Math.Sin(AngleTools.DegToRad(BevelTmp)));
                            }
                        }
                        else
                        {
                            // On orientation values other than 1, a closed lap keeps the StartX
                            // taken from MURPoint unshifted. Only the open lap receives the bevel
                            // offset.
                            if (nco.OpenLap)
                            {
                                StartX += nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - Inclination));
                            }
                            if (BevelTmp < 0)
                            {
                                corrx = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(BevelTmp))) * Math.Sin(AngleTools.DegToRad(BevelTmp)));
                            }
                        }
                    }

                    // Width
                    Width = tim.H;

                    // Slope
                    int sime = 1;
                    // Same sign rule as the straight cut, but keyed on sides 4 and 2 with "end".
                    if ((ReferencePlaneID == 4 && Orientation == "end") || (ReferencePlaneID == 2 && Orientation == "end")) // для обрезки
                    {
                        sime = 1;
                    }
                    else
                    {
                        sime = -1;
                    }
                    Slope = AngleTools.CorrectAngle(sime * nco.Rotation, -89, 89);
                    // Depth
                    if (nco.OpenLap)
                    {
                        Depth = nco.CrossMeasZ + (-1 * sime) * (0.5 * tim.H * Math.Tan(AngleTools.DegToRad(nco.Rotation)));
                    }
                    else
                    {
                        // Closed-lap depth is the distance between the two ClosedLap corner
                        // points. closedLap is non-null here because OpenLap is false.
                        Depth = closedLap.MURPoint.Distance(closedLap.MBRPoint);
                    }

                    // Width
                    if ((Slope > 0 && ReferencePlaneID == 2) || (Slope > 0 && ReferencePlaneID == 4))
                    {
                        Width = tim.H + (Depth + tim.H * Math.Tan(AngleTools.DegToRad(Slope))) * Math.Tan(AngleTools.DegToRad(Slope));
                    }

                    // Length
                    Length = nco.Length + corrx;
                }
                else
                {
                    //----------------- корректные параметры ----------------

                    // StartY
                    StartY = tim.B / 2 - nco.CrossMeasY;

                    // Angle
                    if (nco.Orientation == 1)
                    {
                        // Same mirroring as the H branch: 270 − Angle for Orientation 1.
                        Angle = AngleTools.CorrectAngle(270 - nco.Angle, 0, 180);
                    }
                    else
                    {
                        if (nco.OpenLap)
                        {
                            Angle = AngleTools.CorrectAngle(90 + nco.Angle, 0, 180);
                        }
                        else
                        {
                            Angle = AngleTools.CorrectAngle(nco.Angle - 90, 0, 180);
                        }
                    }

                    // Inclination
                    Inclination = AngleTools.CorrectAngle(90 + nco.Bevel, 0, 180);

                    // Bevel
                    double BevelTmp = AngleTools.CorrectAnglePosNeg(-nco.Bevel);
                    if (!CompareTools.IsSameAngle(Inclination, 90))
                    {
                        if (nco.Orientation == 1)
                        {
                            StartX -= nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - Inclination));
                            if (BevelTmp < 0)
                            {
                                corrx = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(BevelTmp))) * Math.Sin(AngleTools.DegToRad(BevelTmp)));
                            }
                        }
                        else
                        {
                            if (nco.OpenLap)
                            {
                                StartX += nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - Inclination));
                            }
                            if (BevelTmp < 0)
                            {
                                corrx = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(BevelTmp))) * Math.Sin(AngleTools.DegToRad(BevelTmp)));
                            }
                        }
                    }

                    // Width
                    Width = tim.B;

                    // Slope
                    int sime = 1;
                    // sime is +1 only for sides 3 or 1 with "end", matching the straight-cut rule.
                    if ((ReferencePlaneID == 3 && Orientation == "end") || (ReferencePlaneID == 1 && Orientation == "end")) // для обрезки
                    {
                        sime = 1;
                    }
                    else
                    {
                        sime = -1;
                    }
                    Slope = AngleTools.CorrectAngle(sime * nco.Rotation, -89, 89);
                    // Depth
                    if (nco.OpenLap)
                    {
                        // Same form as the open-lap Depth in the H branch, with the half-width
                        // tim.B used in place of the half-height.
                        Depth = nco.CrossMeasZ + (-1 * sime) * (0.5 * tim.B * Math.Tan(AngleTools.DegToRad(nco.Rotation)));
                    }
                    else
                    {
                        Depth = closedLap.MURPoint.Distance(closedLap.MBRPoint);
                    }
                    // Width
                    if ((Slope > 0 && ReferencePlaneID == 1) || (Slope > 0 && ReferencePlaneID == 3))
                    {
                        // Widening uses tim.B on sides 1 or 3 with a positive Slope. It has the
                        // same form as the H example, with B in place of H.
                        Width = tim.B + (Depth + tim.B * Math.Tan(AngleTools.DegToRad(Slope))) * Math.Tan(AngleTools.DegToRad(Slope));
                    }

                    // Length
                    Length = nco.Length + corrx;
                }
            }
        }
    }


    /// <summary>
    /// Writes BTL processing records. Each writer method builds its parameter object first and
    /// reads only from it.
    /// </summary>
    public static class Design2MachineBTL
    {
        public enum DadoSawBladeOrient
        {
            DSBORight = 1,
            DSBOMiddle = 0,
            DSBOLeft = -1
        }

        public enum DadoSawMeas
        {
            DSMOutside = -1,
            DSMInside = 1
        }

        public enum DadoSawOffcut
        {
            DSOYes = 1,
            DSONo = 0
        }

        public enum TimbSide
        {
            tsLeft = -1,
            tsRight = 1
        }

        #region Имитация операций

        // Текстовое сообщение
        public static XElement TextOutput(int refside, String text, Double cross, Double length, String textdir = "Normal", 
                                                String textalign = "Center", String textplace = "Center", Double angle = 0, String fontsize = "Small")
        {
            // Returns an unattached TextOutput element. Every attribute comes from the arguments
            // or their defaults, so nothing is validated against the listed value sets.
            XElement temp = new XElement("TextOutput");

            temp.SetAttributeValue("ReferenceSide", refside); // Ссылочная сторона {1, 2, 3, 4}
            temp.SetAttributeValue("Text", text); // Текст к вывода
            temp.SetAttributeValue("CrossMeas", cross); // Расстояние от края балки по ссылочной стороне Angle=0!
            temp.SetAttributeValue("LengthMeas", length); // Расстояние от торца балки по ссылочной стороне Angle=0!
            temp.SetAttributeValue("TextDirection", textdir); // Направление вывода {Normal, 90, 180, 270}
            temp.SetAttributeValue("TextAlignment", textalign); // Выравнивание текста {Left, Right, Center}
            temp.SetAttributeValue("TextPlacement", textplace); // Угол с которого отсчитывается CrossMeas {Left, Right, Center}
            temp.SetAttributeValue("Angle", angle); // Поворот текста
            temp.SetAttributeValue("FontSize", fontsize); // Размер шрифта {Small, Medium, Large}

            return temp;
        }

        // Сверление
        public static XElement Drilling(int refside, Double diameter, Double length_cen, Double cross_cen)
        {
            // Returns a Drilling element where only the side, diameter and two centre distances
            // vary. The remaining attributes are written as fixed 0 or "no".
            XElement temp = new XElement("Drilling");

            temp.SetAttributeValue("ReferenceSide", refside); // Ссылочная сторона {1, 2, 3, 4}
            temp.SetAttributeValue("DrillDiam", diameter); // Диаметр сверла
            //---------------------- только вертикальное сверление ---------------------
            temp.SetAttributeValue("Angle", 0); // Поворот вокруг своей оси - нет в BTL
            temp.SetAttributeValue("Bevel", 0); // Наклон в длину детали - нет в BTL
            temp.SetAttributeValue("LengthMeas", length_cen); // Расстояние центра сверления до торца детали
            temp.SetAttributeValue("CrossMeas1", cross_cen); // Расстояние центра сверления до боковой детали
            temp.SetAttributeValue("CrossMeas2", 0); // Ненужный, но обязательный - нет в BTL
            //-------------------------------------------------------------------------
            temp.SetAttributeValue("HoleDepth", 0); // Глубина сверления
            temp.SetAttributeValue("CountersinkDepth", 0); // Глубина зенковки
            temp.SetAttributeValue("CountersinkDiam", 0); // Диаметр зенковки
            temp.SetAttributeValue("SplinterFree", "no"); // Вырыв нижних волокон {yes, no}

            return temp;
        }

        #endregion Имитация операций

        // Сверление
        public static void Drilling(BtlExport bexp, int opid, Timber tim, TimberNCOperation nco)
        {
            // All geometry comes from BTLDrill. Each of the four writers emits the same line
            // sequence: key, parameters, ident, priority.
            BTLDrill drill = new BTLDrill(tim, nco);

            // Описание операции
            String pname = "3-040-" + drill.ReferencePlaneID + "        Drilling"; // X-YYY-Z OPER -> X="3" - сверление, YYY="040" - DRILLING, Z-сторона
            // The key is the group digit, the process code, then the side number from
            // drill.ReferencePlaneID, followed by a padded name.
            bexp.AddPairLine("PROCESSKEY", 13, pname, false);

            // Параметры
            pname = bexp.GenerateParamName("P01", 4) + bexp.GenerateValue(drill.StartX, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P02", 4) + bexp.GenerateValue(drill.StartY, 1, 8) + "   ";
            // P03 start depth is written as a fixed 0.
            pname = pname + bexp.GenerateParamName("P03", 4) + bexp.GenerateValue(0.0, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P06", 4) + bexp.GenerateValue(drill.Angle, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P07", 4) + bexp.GenerateValue(drill.Inclination, 1, 8);
            pname = pname + bexp.GenerateParamName("P11", 4) + bexp.GenerateValue(drill.Depth, 1, 8);
            pname = pname + bexp.GenerateParamName("P12", 4) + bexp.GenerateValue(drill.Diameter, 1, 8);
            // The whole parameter string goes out as one pair line, with 19 passed as the width
            // argument.
            bexp.AddPairLine("PROCESSPARAMETERS", 19, pname, false); // MaxLen=19(P13="xx.xxxx;")
            // opid is the caller's identifier for this process. Priority is always written as 0.
            bexp.AddPairLine("PROCESSIDENT", 15, opid); // ProcessID
            bexp.AddPairLine("PRIORITY", 15, 0); // Обработки с высшим приоритетом выполняются первыми
        }

        // Торцевые пиление
        public static void SawCut(BtlExport bexp, int opid, Timber tim, TimberNCOperation nco)
        {
            BTLSaw saw = new BTLSaw(tim, nco);

            // Описание операции
            String pname;
            // "end" maps to group 1 and anything else to group 2, with code 010 in both cases.
            if (saw.Orientation == "end")
            {
                pname = "1-010-" + saw.ReferencePlaneID + "        Cut"; // X-YYY-Z OPER -> X="1" - торцевое пиление, YYY="010" - PANEL CUT END, Z-сторона
            }
            else
            {
                pname = "2-010-" + saw.ReferencePlaneID + "        Cut"; // X-YYY-Z OPER -> X="2" - торцевое пиление, YYY="010" - PANEL CUT START, Z-сторона
            }
            bexp.AddPairLine("PROCESSKEY", 13, pname, false);

            // Параметры
            pname = bexp.GenerateParamName("P01", 4) + bexp.GenerateValue(saw.StartX, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P02", 4) + bexp.GenerateValue(saw.StartY, 1, 8) + "   ";
            // Unlike drilling and lap, the saw writes its own StartDepth into P03.
            pname = pname + bexp.GenerateParamName("P03", 4) + bexp.GenerateValue(saw.StartDepth, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P06", 4) + bexp.GenerateValue(saw.Angle, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P07", 4) + bexp.GenerateValue(saw.Inclination, 1, 8);
            bexp.AddPairLine("PROCESSPARAMETERS", 19, pname, false); // MaxLen=19(P13="xx.xxxx;")
            bexp.AddPairLine("PROCESSIDENT", 15, opid); // ProcessID
            bexp.AddPairLine("PRIORITY", 15, 0); // Обработки с высшим приоритетом выполняются первыми
        }

        // Точечные пропилы
        public static void Lap(BtlExport bexp, int opid, Timber tim, TimberNCOperation nco)
        {
            BTLLap lap = new BTLLap(tim, nco);

            // Описание операции
            String pname;
            // Because the BTLLap constructor forces "end" for every closed lap, closed laps always
            // produce the 3-030 key. Only open laps with Orientation −1 get 4-030.
            if (lap.Orientation == "end")
            {
                pname = "3-030-" + lap.ReferencePlaneID + "        Lap Joint (end)"; // X-YYY-Z OPER -> X="3" - пропилы, YYY="030" - HALF LAP, Z-сторона
            }
            else
            {
                pname = "4-030-" + lap.ReferencePlaneID + "        Lap Joint (start)"; // X-YYY-Z OPER -> X="4" - пропилы, YYY="030" - HALF LAP, Z-сторона
            }
            bexp.AddPairLine("PROCESSKEY", 13, pname, false);

            // Параметры
            pname = bexp.GenerateParamName("P01", 4) + bexp.GenerateValue(lap.StartX, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P02", 4) + bexp.GenerateValue(lap.StartY, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P03", 4) + bexp.GenerateValue(0.0, 1, 8) + "   "; // Start Depth
            // P03, P04, P08, P09, P10 and P13 are fixed constants. Only the lap-derived values
            // vary between calls.
            pname = pname + bexp.GenerateParamName("P04", 4) + bexp.GenerateValue(32.0, 1, 8) + "   "; // StartToolInd - использовать инструмент 32±2
            pname = pname + bexp.GenerateParamName("P06", 4) + bexp.GenerateValue(lap.Angle, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P07", 4) + bexp.GenerateValue(lap.Inclination, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P08", 4) + bexp.GenerateValue(0.0, 1, 8) + "   "; // Reference
            pname = pname + bexp.GenerateParamName("P09", 4) + bexp.GenerateValue(0.0, 1, 8) + "   "; // TiltHead - наклоняемая сторона
            pname = pname + bexp.GenerateParamName("P10", 4) + bexp.GenerateValue(0.0, 1, 8) + "   "; // WorkingSide - для учета стороны инструмента
            pname = pname + bexp.GenerateParamName("P11", 4) + bexp.GenerateValue(lap.Depth, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P12", 4) + bexp.GenerateValue(lap.Length, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P13", 4) + bexp.GenerateValue(0.0, 1, 8); // Wire - перемычка
            // P14 carries Width, which may have been widened by a positive Slope.
            pname = pname + bexp.GenerateParamName("P14", 4) + bexp.GenerateValue(lap.Width, 1, 8);
            bexp.AddPairLine("PROCESSPARAMETERS", 19, pname, false); // MaxLen=19(P13="xx.xxxx;")
            bexp.AddPairLine("PROCESSIDENT", 15, opid); // ProcessID
            bexp.AddPairLine("PRIORITY", 15, 0); // Обработки с высшим приоритетом выполняются первыми
        }

        // Продольные пропилы
        public static void LongitudinalCut(BtlExport bexp, int opid, Timber tim, TimberNCOperation nco)
        {
            // The longitudinal cut writes no P03 or P06. Its start and end angles go into P13 and
            // P14.
            BTLLongitudinalCut cut = new BTLLongitudinalCut(tim, nco);

            // Описание операции
            String pname = "4-010-" + cut.ReferencePlaneID + "        Longitudinal Cut"; // X-YYY-Z OPER -> X="4" - продольные пропилы, YYY="010" - LONGITUDINAL CUT, Z-сторона
            bexp.AddPairLine("PROCESSKEY", 13, pname, false);

            // Параметры
            pname = bexp.GenerateParamName("P01", 4) + bexp.GenerateValue(cut.StartX, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P02", 4) + bexp.GenerateValue(cut.StartY, 1, 8) + "   ";
            pname = pname + bexp.GenerateParamName("P04", 4) + bexp.GenerateValue(0.0, 1, 8) + "   "; // End Depth
            pname = pname + bexp.GenerateParamName("P07", 4) + bexp.GenerateValue(cut.Inclination, 1, 8);
            pname = pname + bexp.GenerateParamName("P11", 4) + bexp.GenerateValue(cut.Depth, 1, 8);
            pname = pname + bexp.GenerateParamName("P12", 4) + bexp.GenerateValue(cut.Length, 1, 8);
            pname = pname + bexp.GenerateParamName("P13", 4) + bexp.GenerateValue(cut.AngleStart, 1, 8);
            pname = pname + bexp.GenerateParamName("P14", 4) + bexp.GenerateValue(cut.AngleEnd, 1, 8);
            bexp.AddPairLine("PROCESSPARAMETERS", 19, pname, false); // MaxLen=19(P13="xx.xxxx;")
            bexp.AddPairLine("PROCESSIDENT", 15, opid); // ProcessID
            bexp.AddPairLine("PRIORITY", 15, 0); // Обработки с высшим приоритетом выполняются первыми
        }

        #region Допследник

        /// <summary>
        /// Numbers are formatted with at most two decimals and a "." separator. For example,
        /// 3.14159 gives "3.14" and −0.004 gives "0".
        /// </summary>
        private static String GetValue(double val)
        {
            // A fresh NumberFormatInfo with "." as separator makes the output independent of the
            // thread culture.
            System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();
            f.NumberDecimalSeparator = ".";
            // Magnitudes below 0.01 are forced to exactly 0, so tiny residues do not appear as
            // non-zero text.
            if (Math.Abs(val) < 0.01) val = 0;
            return Math.Round(val, 2).ToString(f);
        }

        private static String GetValue(bool val)
        {
            // In .NET, bool.ToString returns "True" or "False", capitalised.
            return val.ToString(); // {true, false}
        }

        // Пересчет угла радианов в градусы
        private static double RadToDeg(double angle)
        {
            // Example: π/2 radians gives 90 degrees.
            return 180.0 / Math.PI * angle;
        }

        // Пересчет угла градусы в радианов
        private static double DegToRad(double angle)
        {
            // Example: 90 degrees gives π/2 ≈ 1.5708 radians.
            return Math.PI * angle / 180.0;
        }

        #endregion Допследник
    }
}
