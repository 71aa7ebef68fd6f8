/*
 * Builds one XML element per machining operation: text marking, drilling, saw cut, saw dado, lap
 * and hip-ridge cut. The elements are measure-based: positions are written as LengthMeas and
 * CrossMeas values against a ReferenceSide, and directions as Angle, Bevel and orientation words,
 * with no frame rotations or Version attribute. Draft overloads take plain numbers and the nested
 * enums, and TimberNCOperation overloads read the operation's properties. Most values are copied
 * one to one; only Lap transforms values, mirroring Angle and fixing the sign of Rotation by
 * orientation for open laps. Each public method builds a fresh element from its arguments alone,
 * so calls are independent of one another.
 */
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using System;
using System.Xml.Linq;

namespace SELDAREX.NCData.HundeggerBVX
{
    public static class HundeggerBVX_DV4_0
    {
        /// <summary>
        /// tsRight is 1, the Orientation value that the TimberNCOperation SawCut overload writes as
        /// Right; tsLeft is -1.
        /// </summary>
        public enum TimbSide { tsLeft = -1, tsRight = 1 };
        /// <summary>
        /// These three enums are read only by SawDado, where any value it does not test for falls
        /// to the last word in its chain.
        /// </summary>
        public enum DadoSawMeas { DSMOutside = -1, DSMInside = 1 };
        public enum DadoSawBladeOrient { DSBOLeft = -1, DSBOMiddle = 0, DSBORight = 1 };
        public enum DadoSawOffcut { DSONo = 0, DSOYes = 1 };

        public static XElement TextOutput(int refside, String text, double cross, double length, String textdir = "Normal",
                                          String textalign = "Center", String textplace = "Center", double angle = 0, String fontsize = "Small")
        {
            // Cross and length are written under their own measure names, and the angle gets its
            // own Angle attribute, with no X/Y/Z or rotation attributes. A null text or option
            // string leaves that attribute out, because SetAttributeValue drops null values.
            XElement exml = new XElement("TextOutput");
            exml.SetAttributeValue("ReferenceSide", refside);
            exml.SetAttributeValue("Text", text);
            exml.SetAttributeValue("CrossMeas", cross);
            exml.SetAttributeValue("LengthMeas", length);
            exml.SetAttributeValue("TextDirection", textdir);
            exml.SetAttributeValue("TextAlignment", textalign);
            exml.SetAttributeValue("TextPlacement", textplace);
            exml.SetAttributeValue("Angle", angle);
            exml.SetAttributeValue("FontSize", fontsize);
            return exml;
        }
        /*
         * Drilling  - Draft interface
         **/
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
        {
            // Only the diameter and the centre position vary. Angle, bevel, the second cross
            // measure, depth and countersink are fixed at 0.
            XElement exml = new XElement("Drilling");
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
            // The operation is copied one to one: LengthX goes to LengthMeas, CrossMeasY and
            // CrossMeasZ go to CrossMeas1 and CrossMeas2, and Angle and Bevel are unchanged. No
            // orientation mapping is applied.
            XElement exml = new XElement("Drilling");
            exml.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            exml.SetAttributeValue("DrillDiam", nco.DrillDiam);
            exml.SetAttributeValue("Angle", nco.Angle);
            exml.SetAttributeValue("Bevel", nco.Bevel);
            exml.SetAttributeValue("LengthMeas", nco.LengthX);
            exml.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            exml.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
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
            // ReferenceSide is fixed at 3 rather than taken from the operation. Orientation 1
            // becomes Right and any other value becomes Left, while the angles and measures pass
            // through unchanged.
            exml.SetAttributeValue("ReferenceSide", 3);
            if (nco.Orientation == 1)
                exml.SetAttributeValue("Orientation", "Right");
            else
                exml.SetAttributeValue("Orientation", "Left");
            exml.SetAttributeValue("Angle", nco.Angle);
            exml.SetAttributeValue("Bevel", nco.Bevel);
            exml.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            exml.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            exml.SetAttributeValue("LengthMeas", nco.LengthX);
            return exml;
        }

        /*
         * SawCut  - Draft interface
         **/
        public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
        {
            XElement exml = new XElement("SawCut");
            // This has the same layout as the TimberNCOperation overload; only tsRight becomes
            // Right, and tsLeft or any other cast value becomes Left.
            exml.SetAttributeValue("ReferenceSide", 3);
            if (orient == TimbSide.tsRight)
                exml.SetAttributeValue("Orientation", "Right");
            else
                exml.SetAttributeValue("Orientation", "Left");
            exml.SetAttributeValue("Angle", angle);
            exml.SetAttributeValue("Bevel", bevel);
            exml.SetAttributeValue("CrossMeas1", cross1);
            exml.SetAttributeValue("CrossMeas2", cross2);
            exml.SetAttributeValue("LengthMeas", length);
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
            exml.SetAttributeValue("ReferenceSide", refside);
            exml.SetAttributeValue("StartLengthMeas", length_start);
            exml.SetAttributeValue("EndLengthMeas", length_end);
            exml.SetAttributeValue("StartCrossMeas", cross_start);
            exml.SetAttributeValue("EndCrossMeas", cross_end);
            exml.SetAttributeValue("Depth", depth);
            exml.SetAttributeValue("Bevel", bevel);
            // Only DSMInside gives Inside. Any blade value other than Left or Middle gives Right,
            // and any offcut value other than DSOYes gives No.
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
         * Lap  - FENDATIX TimberNCOperation
         **/
        public static XElement Lap(TimberNCOperation nco)
        {
            // The position and length attributes are written the same way for open and closed
            // laps. Only the orientation, angle and rotation depend on OpenLap.
            XElement exml = new XElement("Lap");
            exml.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            exml.SetAttributeValue("LengthMeas", nco.LengthX);
            exml.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            exml.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            exml.SetAttributeValue("Length", nco.Length);

            if (nco.OpenLap)
            {
                // Orientation -1 maps to Right here, the opposite of SawCut, where 1 maps to
                // Right. Angle is kept, and Rotation is made non-negative, so -15 and 15 both give
                // 15.
                if (nco.Orientation == -1)
                {
                    exml.SetAttributeValue("LengthOrientation", "Right");
                    exml.SetAttributeValue("Angle", nco.Angle);
                    if (nco.Rotation < 0.0)
                        exml.SetAttributeValue("Rotation", -1 * nco.Rotation);
                    else
                        exml.SetAttributeValue("Rotation", nco.Rotation);
                }
                else
                {
                    // Any other Orientation maps to Left, with the angle mirrored and Rotation
                    // made non-positive: Angle 60 becomes 120, and Rotation 15 becomes -15.
                    exml.SetAttributeValue("LengthOrientation", "Left");
                    exml.SetAttributeValue("Angle", 180 - nco.Angle);
                    if (nco.Rotation > 0.0)
                        exml.SetAttributeValue("Rotation", -1 * nco.Rotation);
                    else
                        exml.SetAttributeValue("Rotation", nco.Rotation);
                }
            }
            else
            {
                // A closed lap is centred and keeps Rotation as given. Angle is written only on
                // the open-lap path.
                exml.SetAttributeValue("LengthOrientation", "Center");
                exml.SetAttributeValue("Rotation", nco.Rotation);
            }

            // Bevel and SplinterFree are set after the branch, so in the written element they
            // follow whichever orientation attributes were chosen.
            exml.SetAttributeValue("Bevel", nco.Bevel);
            exml.SetAttributeValue("SplinterFree", "no");

            return exml;
        }
        /*
         * Hip Ridge  - FENDATIX TimberNCOperation
         **/
        public static XElement HipRidgeCut(TimberNCOperation nco)
        {
            XElement exml = new XElement("HipRidgeCut");
            // Angle and Bevel go to Angle1 and Angle2, CrossMeasZ becomes HipHeight, and
            // CrossMeasY becomes CrossMeas, all unchanged.
            exml.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            exml.SetAttributeValue("Angle1", nco.Angle);
            exml.SetAttributeValue("Angle2", nco.Bevel);
            exml.SetAttributeValue("HipHeight", nco.CrossMeasZ);
            exml.SetAttributeValue("CrossMeas", nco.CrossMeasY);
            return exml;
        }
    }
}
