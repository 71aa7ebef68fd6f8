/*
 * Builds the XML elements for timber machining operations (text marking, drilling, saw cuts, dado
 * cuts, laps and hip/ridge cuts). Each method creates a new element, fills its attributes from
 * explicit arguments or from a TimberNCOperation, and returns it. Integer and enum codes are
 * turned into the text values written to the XML. The class holds no state, so calls can come in
 * any order, and the caller attaches each returned element to its own document.
 */
using System.Xml.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.items;

namespace SELDAREX.NCData.HundeggerBVX
{
    public static class HundeggerBVX_DV3_0
    {
        /// <summary>
        /// The values -1 and 1 are compared with the integer Orientation of a TimberNCOperation
        /// through a cast. Any other integer is not matched, so it falls into whichever branch the
        /// caller treats as the default.
        /// </summary>
        public enum TimbSide
        {
            tsLeft = -1,
            tsRight = 1
        }

        /// <summary>
        /// Only DSMInside writes "Inside". Any other value, including an undefined cast, writes
        /// "Outside".
        /// </summary>
        public enum DadoSawMeas
        {
            DSMOutside = -1,
            DSMInside = 1
        }
        /// <summary>
        /// SawDado checks only Left and Middle, so any value that is neither, including an
        /// undefined cast, writes "Right".
        /// </summary>
        public enum DadoSawBladeOrient
        {
            DSBORight = 1,
            DSBOMiddle = 0,
            DSBOLeft = -1
        }
        /// <summary>
        /// Only DSOYes writes "Yes". The default parameter in SawDado makes "No" the result when
        /// the caller omits it.
        /// </summary>
        public enum DadoSawOffcut
        {
            DSOYes = 1,
            DSONo = 0,
        }

        /// <summary>
        /// The string arguments are written exactly as given, with no check. A null text or style
        /// string leaves that attribute out, because SetAttributeValue with a null value adds
        /// nothing. The doubles are written through XAttribute's invariant-culture formatting.
        /// </summary>
        public static XElement TextOutput(int refside, string text, double cross, double length, string textdir = "Normal", string textalign = "Center", string textplace = "Center", double angle = 0, string fontsize = "Small")
        {
            XElement operation = new XElement("TextOutput");
            operation.SetAttributeValue("ReferenceSide", refside);
            operation.SetAttributeValue("Text", text);
            operation.SetAttributeValue("CrossMeas", cross);
            operation.SetAttributeValue("LengthMeas", length);
            operation.SetAttributeValue("TextDirection", textdir);
            operation.SetAttributeValue("TextAlignment", textalign);
            operation.SetAttributeValue("TextPlacement", textplace);
            operation.SetAttributeValue("Angle", angle);
            operation.SetAttributeValue("FontSize", fontsize);

            return operation;

        }

        /// <summary>
        /// Only the side, the diameter and the centre position come from the caller. Angle, Bevel,
        /// CrossMeas2, HoleDepth and both countersink values are written as zero, and SplinterFree
        /// is "no".
        /// </summary>
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
        {
            XElement operation = new XElement("Drilling");

            operation.SetAttributeValue("ReferenceSide", refside);
            operation.SetAttributeValue("DrillDiam", diameter);
            operation.SetAttributeValue("Angle", 0);
            operation.SetAttributeValue("Bevel", 0);
            operation.SetAttributeValue("LengthMeas", length_cen);
            operation.SetAttributeValue("CrossMeas1", cross_cen);
            operation.SetAttributeValue("CrossMeas2", 0);
            operation.SetAttributeValue("HoleDepth", 0);
            operation.SetAttributeValue("CountersinkDepth", 0);
            operation.SetAttributeValue("CountersinkDiam", 0);
            operation.SetAttributeValue("SplinterFree", "no");

            return operation;

        }


        /// <summary>
        /// The operation's LengthX becomes LengthMeas, CrossMeasY becomes CrossMeas1 and CrossMeasZ
        /// becomes CrossMeas2. The countersink attributes stay zero even when the operation carries
        /// its own values.
        /// </summary>
        public static XElement Drilling(TimberNCOperation nco)
        {
            XElement operation = new XElement("Drilling");

            operation.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            operation.SetAttributeValue("DrillDiam", nco.DrillDiam);
            operation.SetAttributeValue("Angle", nco.Angle);
            operation.SetAttributeValue("Bevel", nco.Bevel);
            operation.SetAttributeValue("LengthMeas", nco.LengthX);
            operation.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            operation.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            operation.SetAttributeValue("HoleDepth", nco.HoleDepth);
            operation.SetAttributeValue("CountersinkDepth", 0);
            operation.SetAttributeValue("CountersinkDiam", 0);
            operation.SetAttributeValue("SplinterFree", "no");
            return operation;

        }

        /// <summary>
        /// ReferenceSide is always written as 3, whatever nco.ReferenceSide holds. Only Orientation
        /// 1 gives "Right", so 0, -1 or any other value gives "Left".
        /// </summary>
        public static XElement SawCut(TimberNCOperation nco)
        {
            XElement operation = new XElement("SawCut");

            operation.SetAttributeValue("ReferenceSide", 3);
            if (nco.Orientation == (int)TimbSide.tsRight)
            { operation.SetAttributeValue("Orientation", "Right"); }
            else { operation.SetAttributeValue("Orientation", "Left"); }
            operation.SetAttributeValue("Angle", nco.Angle);
            operation.SetAttributeValue("Bevel", nco.Bevel);
            operation.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            operation.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            operation.SetAttributeValue("LengthMeas", nco.LengthX);
            return operation;

        }

        /// <summary>
        /// This overload writes the same attributes in the same order as the TimberNCOperation
        /// overload, but takes each value directly. Only tsRight maps to "Right".
        /// </summary>
        public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
        {
            XElement operation = new XElement("SawCut");

            operation.SetAttributeValue("ReferenceSide", 3);
            if (orient == TimbSide.tsRight)
            { operation.SetAttributeValue("Orientation", "Right"); }
            else { operation.SetAttributeValue("Orientation", "Left"); }
            operation.SetAttributeValue("Angle", angle);
            operation.SetAttributeValue("Bevel", bevel);
            operation.SetAttributeValue("CrossMeas1", cross1);
            operation.SetAttributeValue("CrossMeas2", cross2);
            operation.SetAttributeValue("LengthMeas", length);
            return operation;

        }

        /// <summary>
        /// The measurements and the depth are copied unchanged. The three enum arguments are turned
        /// into the words the attributes expect, and each unmatched value falls back to the else
        /// branch.
        /// </summary>
        public static XElement SawDado(int refside, double length_start, double length_end, double cross_start, double cross_end, double depth, double bevel, DadoSawMeas measurement, DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo)
        {
            XElement operation = new XElement("SawDado");

            operation.SetAttributeValue("ReferenceSide", refside);
            operation.SetAttributeValue("StartLengthMeas", length_start);
            operation.SetAttributeValue("EndLengthMeas", length_end);
            operation.SetAttributeValue("StartCrossMeas", cross_start);
            operation.SetAttributeValue("EndCrossMeas", cross_end);
            operation.SetAttributeValue("Depth", depth);
            operation.SetAttributeValue("Bevel", bevel);
            if (measurement == DadoSawMeas.DSMInside)
            {
                operation.SetAttributeValue("Measurement", "Inside");
            }
            else
            {
                operation.SetAttributeValue("Measurement", "Outside");
            }
            if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft)
            {
                operation.SetAttributeValue("SawBladeOrientation", "Left");
            }
            else if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle)
            {
                operation.SetAttributeValue("SawBladeOrientation", "Middle");
            }
            else
            {
                operation.SetAttributeValue("SawBladeOrientation", "Right");
            }
            if(offcut == DadoSawOffcut.DSOYes)
            {
                operation.SetAttributeValue("Offcut", "Yes");
            }
            else
            {
                operation.SetAttributeValue("Offcut", "No");
            }

            return operation;

        }

        /// <summary>
        /// This overload maps the orientation directly, so tsRight writes "Right". The
        /// TimberNCOperation overload mirrors it instead, so the two do not give the same
        /// LengthOrientation for the same side. Angle is always written here, whether the lap is
        /// open or partial.
        /// </summary>
        public static XElement Lap(int refside, double lengthmeas, double cross1, double cross2, double length, TimbSide orient, double angle, double bevel, double rotation)
        {
            XElement operation = new XElement("Lap");

            operation.SetAttributeValue("ReferenceSide", refside);
            operation.SetAttributeValue("LengthMeas", lengthmeas);
            operation.SetAttributeValue("CrossMeas1", cross1);
            operation.SetAttributeValue("CrossMeas2", cross2);
            operation.SetAttributeValue("Length", length);
            if (orient == TimbSide.tsRight)
            {
                operation.SetAttributeValue("LengthOrientation", "Right"); 
            }
            else 
            { operation.SetAttributeValue("LengthOrientation", "Left"); }
            operation.SetAttributeValue("Angle", angle);

            operation.SetAttributeValue("Bevel", bevel);
            operation.SetAttributeValue("Rotation", rotation);
            operation.SetAttributeValue("SplinterFree", "no");

            return operation;
        }

        /// <summary>
        /// The attributes written depend on OpenLap. Only open laps get an Angle attribute, and
        /// their orientation, angle and rotation sign are adjusted. Bevel and SplinterFree are
        /// added last in both cases, after Rotation.
        /// </summary>
        public static XElement Lap(TimberNCOperation nco)
        {
            XElement operation = new XElement("Lap");

            operation.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            operation.SetAttributeValue("LengthMeas", nco.LengthX);
            operation.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            operation.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            operation.SetAttributeValue("Length", nco.Length);
            if (nco.OpenLap) // then it's an open lap so needs these attributes
            {
                // An orientation of tsLeft writes "Right", keeps the angle and makes the rotation
                // non-negative. Any other orientation writes "Left", replaces the angle with 180
                // minus it and makes the rotation non-positive. For example, Orientation 1, Angle
                // 60 and Rotation 15 give "Left", 120 and -15. Orientation -1 with Rotation -15
                // gives "Right", 60 and 15.
                if (nco.Orientation == (int)TimbSide.tsLeft)
                {
                    operation.SetAttributeValue("LengthOrientation", "Right");
                    operation.SetAttributeValue("Angle", nco.Angle);
                    if (nco.Rotation < 0)
                    {
                        operation.SetAttributeValue("Rotation", -1 * nco.Rotation);
                    }
                    else
                    {
                        operation.SetAttributeValue("Rotation", nco.Rotation);
                    }
                }
                else
                {
                    operation.SetAttributeValue("LengthOrientation", "Left");
                    operation.SetAttributeValue("Angle", 180 - nco.Angle);
                    if (nco.Rotation > 0)
                    {
                        operation.SetAttributeValue("Rotation", -1 * nco.Rotation);
                    }
                    else
                    {
                        operation.SetAttributeValue("Rotation", nco.Rotation);
                    }
                }
            }
            else // It's an partial Lap so use these attributes
            {
                // A partial lap gets no Angle attribute, and its rotation is passed through with
                // its sign unchanged.
                operation.SetAttributeValue("LengthOrientation", "Center");
                operation.SetAttributeValue("Rotation", nco.Rotation);
            }
            operation.SetAttributeValue("Bevel", nco.Bevel);
            operation.SetAttributeValue("SplinterFree", "no");
            return operation;

        }

        /// <summary>
        /// Angle and Bevel are written as Angle1 and Angle2, CrossMeasZ as HipHeight and CrossMeasY
        /// as CrossMeas. No length position is written, and no text is produced for orientation.
        /// </summary>
        public static XElement HipRidgeCut(TimberNCOperation nco)
        {
            XElement operation = new XElement("HipRidgeCut");

            operation.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            operation.SetAttributeValue("Angle1", nco.Angle);
            operation.SetAttributeValue("Angle2", nco.Bevel);
            operation.SetAttributeValue("HipHeight", nco.CrossMeasZ);
            operation.SetAttributeValue("CrossMeas", nco.CrossMeasY);
            return operation;

        }
    }
}
