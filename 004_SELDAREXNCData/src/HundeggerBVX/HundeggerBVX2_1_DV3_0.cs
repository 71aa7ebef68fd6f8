/*
 * Builds one XML element per machining operation: text marking, drilling, saw cut, saw dado, lap
 * or step/slot, and hip-ridge cut. Elements are placed by a frame (FrameId or ReferenceSide) with
 * X/Y/Z positions and RotationX/Y/Z angles. Draft overloads take plain numbers and the nested
 * enums. The other overloads read a TimberNCOperation and turn its Angle, Bevel, Rotation and
 * Orientation into rotations; SawCut also shifts the length position. Each public method creates a
 * fresh XElement from its arguments alone, so calls are independent and can run in any order.
 */
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using System;
using System.Xml.Linq;

namespace SELDAREX.NCData.HundeggerBVX
{
    public static class HundeggerBVX2_1_DV3_0
    {
        /// <summary>
        /// tsRight is 1, the same number the TimberNCOperation overloads test Orientation against,
        /// and tsLeft is -1.
        /// </summary>
        public enum TimbSide { tsLeft = -1, tsRight = 1 };
        /// <summary>
        /// These three enums are read only by SawDado, which turns each into a word attribute; any
        /// value it does not test for gets the fallback word.
        /// </summary>
        public enum DadoSawMeas { DSMOutside = -1, DSMInside = 1 };
        public enum DadoSawBladeOrient { DSBOLeft = -1, DSBOMiddle = 0, DSBORight = 1 };
        public enum DadoSawOffcut { DSONo = 0, DSOYes = 1 };

        /// <summary>
        /// The cross argument is written as Y and length as X, the reverse of the parameter order.
        /// Z, RotationX and RotationZ are fixed at 0, and angle becomes RotationY. A null text or
        /// option string leaves that attribute out, because SetAttributeValue drops null values.
        /// </summary>
        public static XElement TextOutput(int refside, String text, double cross, double length, String textdir = "Normal",
        String textalign = "Center", String textplace = "Center", double angle = 0, String fontsize = "Small")
        {
            XElement exml = new XElement("TextOutput");
            exml.SetAttributeValue("Version", "2.1.9");
            exml.SetAttributeValue("ReferenceSide", refside);
            exml.SetAttributeValue("Text", text);
            exml.SetAttributeValue("X", length);
            exml.SetAttributeValue("Y", cross);
            exml.SetAttributeValue("Z", 0);
            exml.SetAttributeValue("TextDirection", textdir);
            exml.SetAttributeValue("TextAlignment", textalign);
            exml.SetAttributeValue("TextPlacement", textplace);
            exml.SetAttributeValue("RotationX", 0);
            exml.SetAttributeValue("RotationY", angle);
            exml.SetAttributeValue("RotationZ", 0);
            exml.SetAttributeValue("FontSize", fontsize);
            return exml;
        }
        /*
         * Drilling  - Draft interface
         **/
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
        {
            // Draft drilling is placed only by length_cen and cross_cen. Angle, bevel, the second
            // cross measure, depth and countersink are all written as 0.
            XElement exml = new XElement("Drilling");
            exml.SetAttributeValue("Version", "2.1.0");
            exml.SetAttributeValue("ReferenceSide", refside);
            exml.SetAttributeValue("DrillDiam", diameter);
            exml.SetAttributeValue("Angle", 0);
            exml.SetAttributeValue("Bevel", 0);
            exml.SetAttributeValue("LengthMeas", length_cen);
            exml.SetAttributeValue("CrossMeas1", cross_cen);
            exml.SetAttributeValue("CrossMeas2", 0);
            exml.SetAttributeValue("HoleDepth", 0);
            exml.SetAttributeValue("CountersinkDepth", 0);
            exml.SetAttributeValue("CountersinkDiam", 0);
            exml.SetAttributeValue("SplinterFree", "no");
            return exml;
        }
        /*
         * Drilling  - FENDATIX Timber NC Operation
         **/
        public static XElement Drilling(TimberNCOperation nco)
        {
            XElement exml = new XElement("Drilling");
            exml.SetAttributeValue("Version", "2.1.2");
            // FrameId takes the operation's ReferenceSide, Y and Z take the two cross measures
            // unchanged, and RotationY is the bevel as given.
            exml.SetAttributeValue("FrameId", nco.ReferenceSide);
            exml.SetAttributeValue("DrillDiam", nco.DrillDiam);
            exml.SetAttributeValue("X", nco.LengthX);
            exml.SetAttributeValue("Y", nco.CrossMeasY);
            exml.SetAttributeValue("Z", nco.CrossMeasZ);
            exml.SetAttributeValue("RotationX", 0.0);
            exml.SetAttributeValue("RotationY", nco.Bevel);
            // Orientation 1 maps Angle to Angle - 90, and any other value maps it to 270 - Angle.
            // Angle 90 gives 0 versus 180, and Angle 60 gives -30 versus 210; SawCut uses the same
            // mapping.
            if (nco.Orientation == 1)
                exml.SetAttributeValue("RotationZ", nco.Angle - 90);
            else
                exml.SetAttributeValue("RotationZ", 270 - nco.Angle);
            exml.SetAttributeValue("HoleDepth", nco.HoleDepth);
            exml.SetAttributeValue("CountersinkDepth", 0);
            exml.SetAttributeValue("CountersinkDiam", 0);
            exml.SetAttributeValue("SplinterFree", "no");
            return exml;
        }

        /*
         * Saw Cut  - FENDATIX Timber NC Operation
         **/
        public static XElement SawCut(TimberNCOperation nco)
        {
            XElement exml = new XElement("SawCut");
            exml.SetAttributeValue("Version", "2.1.2");
            // FrameId is fixed at 3 whatever the operation's ReferenceSide, and Y and Z are
            // written as 0 below, so the cut is positioned by X and the rotations alone.
            exml.SetAttributeValue("FrameId", 3);
            exml.SetAttributeValue("RotationX", 0);
            // The bevel is measured from the opposite side: Bevel 90 gives 90, and Bevel 45 gives
            // 135.
            exml.SetAttributeValue("RotationY", 180.0 - nco.Bevel);
            // The cross positions are folded into the length position. CrossMeasZ is divided by
            // tan(TopAngle) and CrossMeasY by tan(Angle), both converted from degrees to radians
            // inline, and the sign depends on orientation.
            double l_offset = 0.0;
            if (nco.Orientation == 1)
            {
                exml.SetAttributeValue("RotationZ", nco.Angle - 90.0);
                // Example with Orientation 1, CrossMeasZ 100, TopAngle 45, CrossMeasY 50 and Angle
                // 45: each tangent is 1, so the offset is -100 - 50 = -150 and X = LengthX - 150.
                // An angle of 90 gives a huge tangent, so that term is close to 0.
                l_offset = -nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180);
                l_offset -= nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180);
            }
            else
            {
                exml.SetAttributeValue("RotationZ", 270 - nco.Angle);
                // The other orientation uses the same two terms with the opposite sign, so the
                // example above gives +150.
                l_offset = nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180);
                l_offset += nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180);
            }
            exml.SetAttributeValue("X", nco.LengthX + l_offset);
            exml.SetAttributeValue("Y", 0);
            exml.SetAttributeValue("Z", 0);
            return exml;
        }

        /*
         * SawCut  - Draft interface
         **/
        public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
        {
            XElement exml = new XElement("SawCut");
            exml.SetAttributeValue("Version", "2.1.0");
            exml.SetAttributeValue("FrameId", 3);
            exml.SetAttributeValue("RotationX", 0);
            // Unlike the TimberNCOperation overload, bevel goes to RotationY unchanged, the cross
            // values go straight to Y and Z, and X is not shifted.
            exml.SetAttributeValue("RotationY", bevel);
            // Only tsRight takes angle - 90; tsLeft, or any other value cast to TimbSide, takes
            // 270 - angle.
            if (orient == TimbSide.tsRight)
                exml.SetAttributeValue("RotationZ", angle - 90);
            else
                exml.SetAttributeValue("RotationZ", 270 - angle);
            exml.SetAttributeValue("X", length);
            exml.SetAttributeValue("Y", cross1);
            exml.SetAttributeValue("Z", cross2);
            return exml;
        }
        /*
         * SawDado  - Draft interface
         **/
        public static XElement SawDado(int refside, double length_start, double length_end, double cross_start, double cross_end,
                                        double depth, double bevel, DadoSawMeas measurement,
                                        DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo)
        {
            XElement exml = new XElement("SawDado");
            exml.SetAttributeValue("Version", "2.1.0");
            exml.SetAttributeValue("ReferenceSide", refside);
            exml.SetAttributeValue("StartLengthMeas", length_start);
            exml.SetAttributeValue("EndLengthMeas", length_end);
            exml.SetAttributeValue("StartCrossMeas", cross_start);
            exml.SetAttributeValue("EndCrossMeas", cross_end);
            exml.SetAttributeValue("Depth", depth);
            exml.SetAttributeValue("Bevel", bevel);
            // Only DSMInside gives Inside, so DSMOutside or any other value gives Outside.
            // Likewise, any blade value other than Left or Middle gives Right, and any offcut
            // value other than DSOYes gives No. The measures pass through unchanged.
            if (measurement == DadoSawMeas.DSMInside)
                exml.SetAttributeValue("Measurement", "Inside");
            else
                exml.SetAttributeValue("Measurement", "Outside");

            if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft)
                exml.SetAttributeValue("SawBladeOrientation", "Left");
            else if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle)
                exml.SetAttributeValue("SawBladeOrientation", "Middle");
            else
                exml.SetAttributeValue("SawBladeOrientation", "Right");

            if (offcut == DadoSawOffcut.DSOYes)
                exml.SetAttributeValue("Offcut", "Yes");
            else
                exml.SetAttributeValue("Offcut", "No");

            return exml;
        }
        /*
         * Lap  - Draft interface
         **/
        public static XElement Lap(int refside, double lengthmeas, double cross1, double cross2, double length,
                                    TimbSide orient, double angle, double bevel, double rotation)
        {
            XElement exml = new XElement("Lap");
            exml.SetAttributeValue("Version", "2.1.0");
            exml.SetAttributeValue("ReferenceSide", refside);
            exml.SetAttributeValue("LengthMeas", lengthmeas);
            exml.SetAttributeValue("CrossMeas1", cross1);
            exml.SetAttributeValue("CrossMeas2", cross2);
            exml.SetAttributeValue("Length", length);
            // Only tsRight gives Right, and every other value gives Left. Angle, bevel and
            // rotation are written exactly as given.
            if (orient == TimbSide.tsRight)
                exml.SetAttributeValue("LengthOrientation", "Right");
            else
                exml.SetAttributeValue("LengthOrientation", "Left");
            exml.SetAttributeValue("Angle", angle);
            exml.SetAttributeValue("Bevel", bevel);
            exml.SetAttributeValue("Rotation", rotation);
            exml.SetAttributeValue("SplinterFree", "no");
            return exml;
        }
        /*
         * Lap / Slot  - FENDATIX TimberNCOperation
         **/
        public static XElement Lap(TimberNCOperation nco)
        {
            // OpenLap picks the element type: an open lap is written as a Step and a closed one as
            // a Slot, each with its own attribute set.
            if (nco.OpenLap)
            {
                XElement exml = new XElement("Step");
                exml.SetAttributeValue("Version", "2.1.0");
                exml.SetAttributeValue("FrameId", nco.ReferenceSide);
                exml.SetAttributeValue("Y", nco.CrossMeasY);
                exml.SetAttributeValue("Z", nco.CrossMeasZ);
                exml.SetAttributeValue("RotationX", 0.0);
                exml.SetAttributeValue("X", nco.LengthX);
                // RotationY takes the magnitude of Rotation, so -15 and 15 both give 15.
                exml.SetAttributeValue("RotationY", Math.Abs(nco.Rotation));
                // Step reverses the mapping used by Drilling and SawCut. Orientation 1 gives 270 -
                // Angle (Angle 60 gives 210), and any other value gives Angle - 90 (Angle 60 gives
                // -30).
                if (nco.Orientation == 1)
                    exml.SetAttributeValue("RotationZ", 270 - nco.Angle);
                else
                    exml.SetAttributeValue("RotationZ", nco.Angle - 90);
                exml.SetAttributeValue("SplinterFree", "no");
                return exml;
            }
            else
            {
                XElement exml = new XElement("Slot");
                exml.SetAttributeValue("Version", "2.1.0");
                exml.SetAttributeValue("FrameId", nco.ReferenceSide);
                exml.SetAttributeValue("X", nco.LengthX);
                exml.SetAttributeValue("Y", nco.CrossMeasY);
                exml.SetAttributeValue("Z", nco.CrossMeasZ);
                // The slot's extent along the length comes from the operation's Length, centred on
                // X by AlignX. Depth is written as 0.
                exml.SetAttributeValue("DimensionX", nco.Length);
                exml.SetAttributeValue("AlignX", "Center");
                exml.SetAttributeValue("RotationX", 0.0);
                // RotationY is the negated Rotation whatever the orientation, so 15 gives -15.
                // RotationZ below is 270 - Angle in both orientations.
                if (nco.Orientation == 1)
                    exml.SetAttributeValue("RotationY", -1.0 * nco.Rotation);
                else
                    exml.SetAttributeValue("RotationY", -1.0 * nco.Rotation);
                exml.SetAttributeValue("RotationZ", 270 - nco.Angle);
                exml.SetAttributeValue("Depth", 0.0);
                exml.SetAttributeValue("SplinterFree", "no");
                return exml;
            }
        }
        /*
         * Hip Ridge  - FENDATIX TimberNCOperation
         **/
        public static XElement HipRidgeCut(TimberNCOperation nco)
        {
            XElement exml = new XElement("HipRidgeCut");
            // Angle becomes Angle1, Bevel becomes Angle2, CrossMeasZ becomes Height, and
            // CrossMeasY becomes Y, with no orientation mapping.
            exml.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            exml.SetAttributeValue("Angle1", nco.Angle);
            exml.SetAttributeValue("Angle2", nco.Bevel);
            exml.SetAttributeValue("Height", nco.CrossMeasZ);
            exml.SetAttributeValue("Y", nco.CrossMeasY);
            return exml;
        }
        /// <summary>
        /// Converts radians to degrees: Math.PI / 2 gives 90.
        /// </summary>
        private static double RadToDeg(double angle)
        {
            return (180.0 * angle) / (Math.PI);
        }
        /// <summary>
        /// Converts degrees to radians: 180 gives Math.PI, and 45 gives about 0.785.
        /// </summary>
        private static double DegToRad(double angle)
        {
            return ((Math.PI * angle) / 180.0);
        }
    }
}
