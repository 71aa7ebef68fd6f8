/*
 * Builds XML elements describing timber machining operations, one element per call, each with a
 * fixed element name and a hard-coded Version attribute. Most operations come in two forms: one
 * takes loose numbers and enum choices, the other reads a TimberNCOperation and maps its fields
 * onto frame-based X/Y/Z and rotation attributes. The small enums are integer-coded choices that
 * the builders turn into attribute text. There is no shared state, so calls may be made in any
 * order and the caller decides where each returned element goes.
 */
using System;
using System.Xml.Linq;
using SELDAREX.NCData;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.BOMInterfaces.bom.qbom;
using FENDATIX.WOOD.BOMInterfaces.bom.items;

namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Static holder only; every builder returns a new XElement and keeps nothing between calls.
    /// </summary>
    public static class HundeggerBVX2_1_DV4_0
    {

        /// <summary>
        /// Side coded as -1 or +1; SawCut and Lap test only for tsRight, so any other value,
        /// including a cast integer, takes the left branch.
        /// </summary>
        public enum TimbSide
        {
            tsLeft = -1,
            tsRight = 1
        }

        /// <summary>
        /// Read only by SawDado, where DSOYes becomes "Yes" and everything else becomes "No".
        /// </summary>
        public enum DadoSawOffcut
        {
            DSOYes = 1,
            DSONo = 0
        }

        /// <summary>
        /// Read only by SawDado, where DSMInside becomes "Inside" and any other value becomes
        /// "Outside".
        /// </summary>
        public enum DadoSawMeas
        {
            DSMOutside = -1,
            DSMInside = 1
        }

        /// <summary>
        /// SawDado maps DSBOLeft and DSBOMiddle explicitly; any remaining value is written as
        /// "Right".
        /// </summary>
        public enum DadoSawBladeOrient
        {
            DSBORight = 1,
            DSBOMiddle = 0,
            DSBOLeft = -1
        }

        /// <summary>
        /// The cross argument comes before length but is written to Y, while length goes to X; for
        /// example TextOutput(1, "A", 20, 500) yields X=500, Y=20, Z=0. Only RotationY carries the
        /// angle, and X/Z rotations stay zero.
        /// </summary>
        public static XElement TextOutput(int refside, string text, double cross, double length, string textdir = "Normal", string textalign = "Center", string textplace = "Center", double angle = 0.00, string fontsize = "Small")
        {
            var result = new XElement("TextOutput");
            result.SetAttributeValue("Version", "2.1.9");
            result.SetAttributeValue("ReferenceSide", refside);
            result.SetAttributeValue("Text", text);
            result.SetAttributeValue("X", length);
            result.SetAttributeValue("Y", cross);
            result.SetAttributeValue("Z", 0);
            result.SetAttributeValue("TextDirection", textdir);
            result.SetAttributeValue("TextAlignment", textalign);
            result.SetAttributeValue("TextPlacement", textplace);
            result.SetAttributeValue("RotationX", 0);
            result.SetAttributeValue("RotationY", angle);
            result.SetAttributeValue("RotationZ", 0);
            result.SetAttributeValue("FontSize", fontsize);
            return result;
        }

        /// <summary>
        /// Uses the older layout with ReferenceSide, LengthMeas and CrossMeas1; angle, bevel,
        /// second cross measure, hole depth and countersink values are all fixed at zero.
        /// </summary>
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
        {
            var result = new XElement("Drilling");
            result.SetAttributeValue("Version", "2.1.0");
            result.SetAttributeValue("ReferenceSide", refside);
            result.SetAttributeValue("DrillDiam", diameter);
            result.SetAttributeValue("Angle", 0);
            result.SetAttributeValue("Bevel", 0);
            result.SetAttributeValue("LengthMeas", length_cen);
            result.SetAttributeValue("CrossMeas1", cross_cen);
            result.SetAttributeValue("CrossMeas2", 0);
            result.SetAttributeValue("HoleDepth", 0);
            result.SetAttributeValue("CountersinkDepth", 0);
            result.SetAttributeValue("CountersinkDiam", 0);
            result.SetAttributeValue("SplinterFree", "no");
            return result;
        }

        /// <summary>
        /// Writes nco.ReferenceSide as FrameId, Bevel as RotationY and Angle as RotationZ.
        /// HoleDepth is copied from nco while DepthUsing is fixed at "Infinite".
        /// </summary>
        public static XElement Drilling(TimberNCOperation nco)
        {
            var result = new XElement("Drilling");
            result.SetAttributeValue("Version", "2.1.2");
            result.SetAttributeValue("FrameId", nco.ReferenceSide);
            result.SetAttributeValue("DrillDiam", nco.DrillDiam);
            result.SetAttributeValue("X", nco.LengthX);
            result.SetAttributeValue("Y", nco.CrossMeasY);
            result.SetAttributeValue("Z", nco.CrossMeasZ);
            result.SetAttributeValue("RotationX", 0);
            result.SetAttributeValue("RotationY", nco.Bevel);
            result.SetAttributeValue("RotationZ", nco.Angle);
            result.SetAttributeValue("HoleDepth", nco.HoleDepth);
            result.SetAttributeValue("CountersinkDepth", 0);
            result.SetAttributeValue("CountersinkDiam", 0);
            result.SetAttributeValue("DepthUsing", "Infinite");
            result.SetAttributeValue("SplinterFree", "no");
            return result;
        }

        /// <summary>
        /// FrameId is fixed at 3 whatever nco.ReferenceSide holds, and RotationY is written as 180
        /// minus the bevel, so a bevel of 30 gives 150.
        /// </summary>
        public static XElement SawCut(TimberNCOperation nco)
        {
            var result = new XElement("SawCut");
            result.SetAttributeValue("Version", "2.1.2");
            result.SetAttributeValue("FrameId", 3);
            result.SetAttributeValue("RotationX", 0);
            result.SetAttributeValue("RotationY", 180-nco.Bevel);
            // Both branches overwrite this, so the zero start never reaches the output.
            double delx = 0.00;
            if (nco.Orientation == 1)
            {
                result.SetAttributeValue("RotationZ", nco.Angle - 90.00);
                // Converts degrees to radians inline and shifts along X by each cross measure over
                // the tangent of its angle; with Orientation 1, CrossMeasZ 0, CrossMeasY 100 and
                // Angle 45 the tangent is 1, delx is -100, and X becomes LengthX - 100. An Angle
                // or TopAngle of 0 makes the tangent zero, so the offset becomes infinite or NaN.
                delx = -(nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180.0));
                delx = delx - (nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180.0)); 
            }
            else
            {
                // Mirrors the other branch: RotationZ is 270 minus Angle and the shift is added,
                // so Angle 90 gives RotationZ 180 instead of 0.
                result.SetAttributeValue("RotationZ", 270 -nco.Angle);
                delx = (nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180.0));
                delx = delx + (nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180.0));
            }
            // Y and Z are written as zero because both cross measures have already been folded
            // into the X offset.
            result.SetAttributeValue("X", nco.LengthX + delx);
            result.SetAttributeValue("Y", 0);
            result.SetAttributeValue("Z", 0);
            return result;
        }

        /// <summary>
        /// Unlike the TimberNCOperation form, bevel is written as given, cross1 and cross2 go
        /// straight to Y and Z, and X gets no shift. With angle 60, tsRight gives RotationZ -30 and
        /// any other side gives 210.
        /// </summary>
        public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
        {
            var result = new XElement("SawCut");
            result.SetAttributeValue("Version", "2.1.0");
            result.SetAttributeValue("FrameId", 3);
            result.SetAttributeValue("RotationX", 0);
            result.SetAttributeValue("RotationY", bevel);
            if (orient == TimbSide.tsRight)
            {
                result.SetAttributeValue("RotationZ", angle - 90.00);
            }
            else
            {
                result.SetAttributeValue("RotationZ", 270 - angle);
            }
            result.SetAttributeValue("X", length);
            result.SetAttributeValue("Y", cross1);
            result.SetAttributeValue("Z", cross2);
            return result;
        }

        /// <summary>
        /// ReferenceSide is written as the refside passed in.
        /// </summary>
        public static XElement SawDado(int refside,double length_start, double length_end, double cross_start, double cross_end, double depth, double bevel, DadoSawMeas measurement, DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo)
        {
            // Keeps the start and end measures as separate attributes rather than a single
            // position plus length.
            var result = new XElement("SawDado");
            result.SetAttributeValue("Version", "2.1.0");
            result.SetAttributeValue("ReferenceSide", refside);
            result.SetAttributeValue("StartLengthMeas", length_start);
            result.SetAttributeValue("EndLengthMeas", length_end);
            result.SetAttributeValue("StartCrossMeas", cross_start);
            result.SetAttributeValue("EndCrossMeas", cross_end);
            result.SetAttributeValue("Depth", depth);
            result.SetAttributeValue("Bevel", bevel);
            // Only DSMInside yields "Inside"; every other value falls through to "Outside".
            if (measurement == DadoSawMeas.DSMInside)
            {
                result.SetAttributeValue("Measurement", "Inside");
            }
            else
            {
                result.SetAttributeValue("Measurement", "Outside");
            }
            // Left and Middle are tested first, so the final branch also catches values outside
            // the three enum members.
            if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft)
            {
                result.SetAttributeValue("SawBladeOrientation", "Left");
            }
            else if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle)
            {
                result.SetAttributeValue("SawBladeOrientation", "Middle");
            }
            else
            {
                result.SetAttributeValue("SawBladeOrientation", "Right");
            }
            // The default argument DSONo means callers that omit offcut get "No".
            if (offcut == DadoSawOffcut.DSOYes)
            {
                result.SetAttributeValue("Offcut", "Yes");
            }
            else
            {
                result.SetAttributeValue("Offcut", "No");
            }
            return result;
        }

        /// <summary>
        /// Older layout like the first Drilling overload; only tsRight produces "Right" for
        /// LengthOrientation, and SplinterFree is fixed at "no".
        /// </summary>
        public static XElement Lap(int refside, double lengthmeas, double cross1, double cross2, double length, TimbSide orient, double angle, double bevel, double rotation)
        {
            var result = new XElement("Lap");
            result.SetAttributeValue("Version", "2.1.0");
            result.SetAttributeValue("ReferenceSide", refside);
            result.SetAttributeValue("LengthMeas", lengthmeas);
            result.SetAttributeValue("CrossMeas1", cross1);
            result.SetAttributeValue("CrossMeas2", cross2);
            result.SetAttributeValue("Length", length);
            if (orient == TimbSide.tsRight)
            {
                result.SetAttributeValue("LengthOrientation", "Right");
            }
            else
            {
                result.SetAttributeValue("LengthOrientation", "Left");
            }
            result.SetAttributeValue("Angle", angle);
            result.SetAttributeValue("Bevel", bevel);
            result.SetAttributeValue("Rotation", rotation);
            result.SetAttributeValue("SplinterFree", "no");
            return result;
        }

        /// <summary>
        /// Despite the name, the returned element is "Step" when OpenLap is true and "Slot"
        /// otherwise, so callers must not look for a "Lap" element.
        /// </summary>
        public static XElement Lap(TimberNCOperation nco)
        {
            if (nco.OpenLap)
            {
                // In the Step form, Rotation goes to RotationX, while in the Slot form it is
                // negated into RotationY.
                var result = new XElement("Step");
                result.SetAttributeValue("Version", "2.1.0");
                result.SetAttributeValue("FrameId", nco.ReferenceSide);
                result.SetAttributeValue("Y", nco.CrossMeasY);
                result.SetAttributeValue("Z", nco.CrossMeasZ);
                result.SetAttributeValue("X", nco.LengthX);
                result.SetAttributeValue("RotationX", nco.Rotation);
                result.SetAttributeValue("RotationY", nco.Bevel);
                result.SetAttributeValue("RotationZ", nco.Angle);
                result.SetAttributeValue("SplinterFree", "no");
                return result;
            }
            else
            {
                // The slot length comes from nco.Length as DimensionX, centred on X through
                // AlignX, with Depth fixed at zero.
                var result = new XElement("Slot");
                result.SetAttributeValue("Version", "2.1.0");
                result.SetAttributeValue("FrameId", nco.ReferenceSide);
                result.SetAttributeValue("X", nco.LengthX);
                result.SetAttributeValue("Y", nco.CrossMeasY);
                result.SetAttributeValue("Z", nco.CrossMeasZ);
                result.SetAttributeValue("DimensionX", nco.Length); 
                result.SetAttributeValue("AlignX", "Center");
                result.SetAttributeValue("RotationX", 0.00);
                // Both branches write the negated Rotation, so the output does not depend on
                // Orientation.
                if (nco.Orientation == 1) {
                    result.SetAttributeValue("RotationY", -1.00*nco.Rotation);                
                }
                else
                {
                    result.SetAttributeValue("RotationY", -1.00*nco.Rotation);
                }
                // Always uses the 270 minus Angle form regardless of Orientation, so Angle 90
                // gives RotationZ 180.
                result.SetAttributeValue("RotationZ", 270 - nco.Angle);
                result.SetAttributeValue("Depth", 0.00);
                result.SetAttributeValue("SplinterFree", "no");
                return result;
            }
            
        }

        /// <summary>
        /// Writes no Version and no X attribute, unlike the other builders. Angle maps to Angle1,
        /// Bevel to Angle2, and CrossMeasZ to Height.
        /// </summary>
        public static XElement HipRidgeCut(TimberNCOperation nco)
        {
            var result = new XElement("HipRidgeCut");
            result.SetAttributeValue("FrameId", nco.ReferenceSide);
            result.SetAttributeValue("Angle1", nco.Angle);
            result.SetAttributeValue("Angle2", nco.Bevel);
            result.SetAttributeValue("Height", nco.CrossMeasZ);
            result.SetAttributeValue("Y", nco.CrossMeasY);
            return result;
        }

        /// <summary>
        /// Multiplies by 180/π, so Math.PI becomes 180.
        /// </summary>
        private static double RadToDeg(double angle)
        {
            return angle * (180.0 / Math.PI);
        }

        /// <summary>
        /// Same formula that SawCut writes inline, so 90 becomes π/2.
        /// </summary>
        private static double DegToRad(double angle)
        {
            return Math.PI * angle / 180.0;
        }
    }
}
