/*
 * Builds XML elements for timber machining processes with LINQ to XML, returning each element
 * detached so the caller places it. The overloads that take plain numbers write every value as an
 * attribute and map the nested enums to fixed words. The Timber and TimberNCOperation overloads
 * first build a drill, saw, lap or longitudinal-cut object from the pair. They then copy its
 * properties into child elements in a set order, passing numbers through GetValue. Those numbers
 * come out rounded to two decimals with a point separator whatever the current culture.
 */
namespace SELDAREX.NCData.Design2MachineBTL
{
    using FENDATIX.WOOD.BOMInterfaces.bom.items;
    using System;
    using System.Globalization;
    using System.Xml.Linq;

    /// <summary>
    /// Stateless: each method builds a new element from its arguments alone.
    /// </summary>
    public static class Design2MachineBTLx
    {
        /// <summary>
        /// The numeric values -1, 0 and 1 are not written out; SawDado turns them into words.
        /// </summary>
        public enum DadoSawBladeOrient
        {
            DSBOLeft = -1,
            DSBOMiddle = 0,
            DSBORight = 1
        }

        /// <summary>
        /// SawDado writes "Inside" for DSMInside and "Outside" for anything else.
        /// </summary>
        public enum DadoSawMeas
        {
            DSMInside = 1,
            DSMOutside = -1
        }

        public enum DadoSawOffcut
        {
            DSONo = 0,
            DSOYes = 1
        }

        /// <summary>
        /// Lap and the numeric SawCut write "Right" for tsRight and "Left" for any other value.
        /// </summary>
        public enum TimbSide
        {
            tsLeft = -1,
            tsRight = 1
        }

        /// <summary>
        /// Doubles set as attributes are written by LINQ to XML in invariant form without
        /// GetValue's rounding, e.g. 12.3456 stays 12.3456. A null text removes the Text attribute
        /// instead of writing an empty one.
        /// </summary>
        public static XElement TextOutput(int refside, string text, double cross, double length, string textdir = "Normal", string textalign = "Center", string textplace = "Center", double angle = 0.0, string fontsize = "Small")
        {
            XElement element = new XElement("TextOutput");
            element.SetAttributeValue("ReferenceSide", refside);
            element.SetAttributeValue("Text", text);
            element.SetAttributeValue("CrossMeas", cross);
            element.SetAttributeValue("LengthMeas", length);
            element.SetAttributeValue("TextDirection", textdir);
            element.SetAttributeValue("TextAlignment", textalign);
            element.SetAttributeValue("TextPlacement", textplace);
            element.SetAttributeValue("Angle", angle);
            element.SetAttributeValue("FontSize", fontsize);
            return element;
        }

        /// <summary>
        /// Only side, diameter and the two centre measures vary; the angle, bevel, second cross
        /// measure, depths and countersink are fixed at 0 and splinter-free at "no".
        /// </summary>
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
        {
            XElement element = new XElement("Drilling");
            element.SetAttributeValue("ReferenceSide", refside);
            element.SetAttributeValue("DrillDiam", diameter);
            element.SetAttributeValue("Angle", 0);
            element.SetAttributeValue("Bevel", 0);
            element.SetAttributeValue("LengthMeas", length_cen);
            element.SetAttributeValue("CrossMeas1", cross_cen);
            element.SetAttributeValue("CrossMeas2", 0);
            element.SetAttributeValue("HoleDepth", 0);
            element.SetAttributeValue("CountersinkDepth", 0);
            element.SetAttributeValue("CountersinkDiam", 0);
            element.SetAttributeValue("SplinterFree", "no");
            return element;
        }

        /// <summary>
        /// BTLxDrill works out the geometry; this only serialises it. Position and geometry go into
        /// child elements, while name, process, priority and plane ID are attributes.
        /// </summary>
        public static XElement Drilling(Timber tim, TimberNCOperation nco)
        {
            BTLxDrill drill = new BTLxDrill(tim, nco);
            XElement element = new XElement("Drilling");
            element.SetAttributeValue("Name", "Drilling");
            element.SetAttributeValue("Process", "yes");
            element.SetAttributeValue("Priority", "0");
            element.SetAttributeValue("ReferencePlaneID", drill.ReferencePlaneID);
            XElement child = new XElement("StartX");
            child.Value = GetValue(drill.StartX);
            element.Add(child);
            child = new XElement("StartY");
            child.Value = GetValue(drill.StartY);
            element.Add(child);
            child = new XElement("Angle");
            child.Value = GetValue(drill.Angle);
            element.Add(child);
            child = new XElement("Inclination");
            child.Value = GetValue(drill.Inclination);
            element.Add(child);
            child = new XElement("DepthLimited");
            // Assigned as is, without GetValue formatting.
            child.Value = drill.DepthLimited;
            element.Add(child);
            child = new XElement("Depth");
            child.Value = GetValue(drill.Depth);
            element.Add(child);
            child = new XElement("Diameter");
            child.Value = GetValue(drill.Diameter);
            element.Add(child);
            return element;
        }

        /// <summary>
        /// Emits a jack rafter cut built from BTLxSaw, with orientation, start point, start depth,
        /// angle and inclination as children in that order.
        /// </summary>
        public static XElement SawCut(Timber tim, TimberNCOperation nco)
        {
            BTLxSaw saw = new BTLxSaw(tim, nco);
            XElement element = new XElement("JackRafterCut");
            element.SetAttributeValue("Name", "Jack cut");
            element.SetAttributeValue("Process", "yes");
            element.SetAttributeValue("Priority", "0");
            element.SetAttributeValue("ReferencePlaneID", saw.ReferencePlaneID);
            XElement child = new XElement("Orientation");
            child.Value = saw.Orientation;
            element.Add(child);
            child = new XElement("StartX");
            child.Value = GetValue(saw.StartX);
            element.Add(child);
            child = new XElement("StartY");
            child.Value = GetValue(saw.StartY);
            element.Add(child);
            child = new XElement("StartDepth");
            child.Value = GetValue(saw.StartDepth);
            element.Add(child);
            child = new XElement("Angle");
            child.Value = GetValue(saw.Angle);
            element.Add(child);
            child = new XElement("Inclination");
            child.Value = GetValue(saw.Inclination);
            element.Add(child);
            return element;
        }

        /// <summary>
        /// The reference side is always written as 3; only the side enum, angles and measures vary.
        /// </summary>
        public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
        {
            XElement element = new XElement("SawCut");
            element.SetAttributeValue("ReferenceSide", 3);
            if (orient == TimbSide.tsRight)
            {
                element.SetAttributeValue("Orientation", "Right");
            }
            else
            {
                element.SetAttributeValue("Orientation", "Left");
            }
            element.SetAttributeValue("Angle", angle);
            element.SetAttributeValue("Bevel", bevel);
            element.SetAttributeValue("CrossMeas1", cross1);
            element.SetAttributeValue("CrossMeas2", cross2);
            element.SetAttributeValue("LengthMeas", length);
            return element;
        }

        /// <summary>
        /// Every option enum becomes a fixed word; the depth and bevel are written unrounded.
        /// </summary>
        public static XElement SawDado(int refside, double length_start, double length_end, double cross_start, double cross_end, double depth, double bevel, DadoSawMeas measurement, DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo)
        {
            XElement element = new XElement("SawDado");
            element.SetAttributeValue("ReferenceSide", 3);
            element.SetAttributeValue("StartLengthMeas", length_start);
            element.SetAttributeValue("EndLengthMeas", length_end);
            element.SetAttributeValue("StartCrossMeas", cross_start);
            element.SetAttributeValue("EndCrossMeas", cross_end);
            element.SetAttributeValue("Depth", depth);
            element.SetAttributeValue("Bevel", bevel);
            if (measurement == DadoSawMeas.DSMInside)
            {
                element.SetAttributeValue("Measurement", "Inside");
            }
            else
            {
                element.SetAttributeValue("Measurement", "Outside");
            }
            // Any value other than Left or Middle, including an undefined cast, is written as
            // "Right".
            if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft)
            {
                element.SetAttributeValue("SawBladeOrientation", "Left");
            }
            else if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle)
            {
                element.SetAttributeValue("SawBladeOrientation", "Middle");
            }
            else
            {
                element.SetAttributeValue("SawBladeOrientation", "Right");
            }
            // Only DSOYes writes "Yes"; the default DSONo and anything else write "No".
            if (offcut == DadoSawOffcut.DSOYes)
            {
                element.SetAttributeValue("Offcut", "Yes");
            }
            else
            {
                element.SetAttributeValue("Offcut", "No");
            }
            return element;
        }

        /// <summary>
        /// Writes all measures and angles unrounded as attributes, with splinter-free fixed at
        /// "no".
        /// </summary>
        public static XElement Lap(int refside, double lengthmeas, double cross1, double cross2, double length, TimbSide orient, double angle, double bevel, double rotation)
        {
            XElement element = new XElement("Lap");
            element.SetAttributeValue("ReferenceSide", refside);
            element.SetAttributeValue("LengthMeas", lengthmeas);
            element.SetAttributeValue("CrossMeas1", cross1);
            element.SetAttributeValue("CrossMeas2", cross2);
            element.SetAttributeValue("Length", length);
            if (orient == TimbSide.tsRight)
            {
                element.SetAttributeValue("LengthOrientation", "Right");
            }
            else
            {
                element.SetAttributeValue("LengthOrientation", "Left");
            }
            element.SetAttributeValue("Angle", angle);
            element.SetAttributeValue("Bevel", bevel);
            element.SetAttributeValue("Rotation", rotation);
            element.SetAttributeValue("SplinterFree", "no");
            return element;
        }

        /// <summary>
        /// BTLxLap computes every geometric value from the timber and operation; the lead angles
        /// and machining limits below are constants, not taken from the lap.
        /// </summary>
        public static XElement Lap(Timber tim, TimberNCOperation nco)
        {
            BTLxLap lap = new BTLxLap(tim, nco);
            XElement element = new XElement("Lap");
            element.SetAttributeValue("Name", "Scarf joint ra.");
            element.SetAttributeValue("Process", "yes");
            element.SetAttributeValue("Priority", "0");
            element.SetAttributeValue("ReferencePlaneID", lap.ReferencePlaneID);
            XElement child = new XElement("Orientation");
            child.Value = lap.Orientation;
            element.Add(child);
            child = new XElement("StartX");
            child.Value = GetValue(lap.StartX);
            element.Add(child);
            child = new XElement("StartY");
            child.Value = GetValue(lap.StartY);
            element.Add(child);
            child = new XElement("Angle");
            child.Value = GetValue(lap.Angle);
            element.Add(child);
            child = new XElement("Inclination");
            child.Value = GetValue(lap.Inclination);
            element.Add(child);
            child = new XElement("Slope");
            child.Value = GetValue(lap.Slope);
            element.Add(child);
            child = new XElement("Length");
            child.Value = GetValue(lap.Length);
            element.Add(child);
            child = new XElement("Width");
            child.Value = GetValue(lap.Width);
            element.Add(child);
            child = new XElement("Depth");
            child.Value = GetValue(lap.Depth);
            element.Add(child);
            // Fixed lead settings: LeadAngle 0.1 formats as "0.1" and LeadInclination 90 as "90".
            child = new XElement("LeadAngleParallel");
            child.Value = "yes";
            element.Add(child);
            child = new XElement("LeadAngle");
            child.Value = GetValue(0.1);
            element.Add(child);
            child = new XElement("LeadInclinationParallel");
            child.Value = "no";
            element.Add(child);
            child = new XElement("LeadInclination");
            child.Value = GetValue(90.0);
            element.Add(child);
            // Unlike the other children, the limits are attributes on an empty element.
            child = new XElement("MachiningLimits");
            child.SetAttributeValue("FaceLimitedStart", "no");
            child.SetAttributeValue("FaceLimitedFront", "no");
            element.Add(child);
            return element;
        }

        /// <summary>
        /// StartX is always "0" and the tool position "right". The start, end and depth limits are
        /// always "no", so only the plane, StartY, inclination, length, depth and the two end
        /// angles come from BTLxLongitudinalCut.
        /// </summary>
        public static XElement LongitudinalCut(Timber tim, TimberNCOperation nco)
        {
            BTLxLongitudinalCut cut = new BTLxLongitudinalCut(tim, nco);
            XElement element = new XElement("LongitudinalCut");
            element.SetAttributeValue("Name", "Longitudinal section");
            element.SetAttributeValue("Process", "yes");
            element.SetAttributeValue("Priority", "0");
            element.SetAttributeValue("ReferencePlaneID", cut.ReferencePlaneID);
            element.SetAttributeValue("ToolPosition", "right");
            XElement child = new XElement("StartX");
            child.Value = GetValue(0.0);
            element.Add(child);
            child = new XElement("StartY");
            child.Value = GetValue(cut.StartY);
            element.Add(child);
            child = new XElement("Inclination");
            child.Value = GetValue(cut.Inclination);
            element.Add(child);
            child = new XElement("StartLimited");
            child.Value = "no";
            element.Add(child);
            child = new XElement("EndLimited");
            child.Value = "no";
            element.Add(child);
            child = new XElement("Length");
            child.Value = GetValue(cut.Length);
            element.Add(child);
            child = new XElement("DepthLimited");
            child.Value = "no";
            element.Add(child);
            child = new XElement("Depth");
            child.Value = GetValue(cut.Depth);
            element.Add(child);
            child = new XElement("AngleStart");
            child.Value = GetValue(cut.AngleStart);
            element.Add(child);
            child = new XElement("AngleEnd");
            child.Value = GetValue(cut.AngleEnd);
            element.Add(child);
            return element;
        }

        /// <summary>
        /// Example: 0.004 becomes "0", 12.3456 becomes "12.35" and 1234.5678 becomes "1234.57",
        /// with no group separators.
        /// </summary>
        private static string GetValue(double val)
        {
            // A new NumberFormatInfo carries invariant defaults, so output does not follow the
            // current culture; the separator is also set explicitly.
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";
            // Snaps magnitudes under 0.01 to zero so tiny floating-point residues print as "0".
            if (Math.Abs(val) < 0.01)
            {
                val = 0.0;
            }
            // Math.Round with no mode rounds exact midpoints to even, and the default "G" format
            // drops trailing zeros, so 90.0 prints "90".
            return Math.Round(val, 2).ToString(provider);
        }

        private static string GetValue(bool val)
        {
            // Gives "True" or "False", not the lowercase "yes" or "no" written elsewhere.
            return val.ToString();
        }

        /// <summary>
        /// Multiplies by 180/π, e.g. π becomes 180.
        /// </summary>
        private static double RadToDeg(double angle)
        {
            return (angle * (180.0 / Math.PI));
        }

        /// <summary>
        /// Multiplies by π/180, e.g. 180 becomes π.
        /// </summary>
        private static double DegToRad(double angle)
        {
            return ((Math.PI * angle) / 180.0);
        }
    }
}
