/*
 * Builds one XML element per machining operation (text, drilling, saw cut, dado, lap, step or
 * slot), stamps it with a Version attribute and fills it either from plain numbers or from a
 * TimberNCOperation. The methods share no state and need no call order: each creates a fresh
 * XElement, sets its attributes and returns it for the caller to attach elsewhere. The
 * plain-number overloads mostly write reference-side and length/cross measures. The
 * TimberNCOperation overloads write frame-based X/Y/Z positions, with rotations derived from the
 * operation's angle, bevel and orientation.
 */
using FENDATIX.WOOD.BOMInterfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.bo;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using System;
using System.Xml.Linq;

namespace SELDAREX.NCData.HundeggerBVX{
	public static class HundeggerBVX2_1_COPY{
        #region Fields

        /// <summary>
        /// SawDado writes "Inside" only for DSMInside, and any other value becomes "Outside".
        /// </summary>
        public enum DadoSawMeas {DSMOutside = -1, DSMInside = 1}

		/// <summary>
		/// SawDado tests Left, then Middle, so any other value, including an integer cast outside
		/// these three, is written as "Right".
		/// </summary>
		public enum DadoSawBladeOrient {DSBORight = 1, DSBOMiddle = 0, DSBOLeft = -1}

		/// <summary>
		/// Only DSOYes produces "Yes", and every other value is written as "No".
		/// </summary>
		public enum DadoSawOffcut {DSOYes = 1, DSONo = 0}

		/// <summary>
		/// Only tsRight is tested where this is used, so any other value follows the left-hand
		/// branch.
		/// </summary>
		public enum TimbSide {tsLeft = -1, tsRight = 1}

		#endregion Fields

        #region Public Static Methods
        #region 2.1.9

        /// <summary>
        /// The length argument goes to X and cross goes to Y, even though cross comes first in the
        /// parameter list. Z, RotationX and RotationZ are fixed at 0, so angle only tilts the text
        /// about Y.
        /// </summary>
        public static XElement TextOutput(int refside, string text, double cross, double length, string textdir = "Normal", string textalign = "Center", string textplace = "Center", double angle = 0.0, string fontsize = "Small")
		{
			XElement x = new XElement("TextOutput");
			x.SetAttributeValue("Version", "2.1.9");
			x.SetAttributeValue("ReferenceSide", refside);
			x.SetAttributeValue("Text", text);
			x.SetAttributeValue("X", length);
			x.SetAttributeValue("Y", cross);
			x.SetAttributeValue("Z", 0);
			x.SetAttributeValue("TextDirection", textdir);
			x.SetAttributeValue("TextAlignment", textalign);
			x.SetAttributeValue("TextPlacement", textplace);
			x.SetAttributeValue("RotationX", 0);
			x.SetAttributeValue("RotationY", angle);
			x.SetAttributeValue("RotationZ", 0);
			x.SetAttributeValue("FontSize", fontsize);
			return x;
		}
        #endregion 2.1.9
        #region 2.1.0

        /// <summary>
        /// Writes a perpendicular hole: Angle, Bevel, CrossMeas2, HoleDepth and both countersink
        /// values are fixed at 0, so only the diameter and centre position vary.
        /// </summary>
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
		{
			XElement x = new XElement("Drilling");
			x.SetAttributeValue("Version", "2.1.0");
			x.SetAttributeValue("ReferenceSide", refside);
			x.SetAttributeValue("DrillDiam", diameter);
			x.SetAttributeValue("Angle", 0);
			x.SetAttributeValue("Bevel", 0);
			x.SetAttributeValue("LengthMeas", length_cen);
			x.SetAttributeValue("CrossMeas1", cross_cen);
			x.SetAttributeValue("CrossMeas2", 0);
			x.SetAttributeValue("HoleDepth", 0);
			x.SetAttributeValue("CountersinkDepth", 0);
			x.SetAttributeValue("CountersinkDiam", 0);
			x.SetAttributeValue("SplinterFree", "no");
			return x;
		}
		/// <summary>
		/// FrameId is fixed at 3, so no reference side is taken. RotationZ mirrors between sides:
		/// for angle 90, tsRight gives 0 and the other side gives 180.
		/// </summary>
		public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
		{
			XElement x = new XElement("SawCut");
			x.SetAttributeValue("Version", "2.1.0");
			x.SetAttributeValue("FrameId", 3);
			x.SetAttributeValue("RotationX", 0);
			x.SetAttributeValue("RotationY", bevel);
			if (orient == TimbSide.tsRight)
			{
				x.SetAttributeValue("RotationZ", angle - 90.0);
			}
			else
			{
				x.SetAttributeValue("RotationZ", 270.0 - angle);
			}
			x.SetAttributeValue("X", length);
			x.SetAttributeValue("Y", cross1);
			x.SetAttributeValue("Z", cross2);
			return x;
		}
		/// <summary>
		/// Measures, depth and bevel are copied as given, and the three enum arguments are turned
		/// into their attribute words.
		/// </summary>
		public static XElement SawDado(int refside, double length_start, double length_end, double cross_start, double cross_end, double depth, double bevel, DadoSawMeas measurement, DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo)
		{
			XElement x = new XElement("SawDado");
			x.SetAttributeValue("Version", "2.1.0");
			x.SetAttributeValue("ReferenceSide", refside);
			x.SetAttributeValue("StartLengthMeas", length_start);
			x.SetAttributeValue("EndLengthMeas", length_end);
			x.SetAttributeValue("StartCrossMeas", cross_start);
			x.SetAttributeValue("EndCrossMeas", cross_end);
			x.SetAttributeValue("Depth", depth);
			x.SetAttributeValue("Bevel", bevel);
			if (measurement == DadoSawMeas.DSMInside)
			{
				x.SetAttributeValue("Measurement", "Inside");
			}
			else
			{
				x.SetAttributeValue("Measurement", "Outside");
			}
			if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft)
			{
				x.SetAttributeValue("SawBladeOrientation", "Left");
			}
			else
			{
				if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle)
				{
					x.SetAttributeValue("SawBladeOrientation", "Middle");
				}
				else
				{
					x.SetAttributeValue("SawBladeOrientation", "Right");
				}
			}
			if (offcut == DadoSawOffcut.DSOYes)
			{
				x.SetAttributeValue("Offcut", "Yes");
			}
			else
			{
				x.SetAttributeValue("Offcut", "No");
			}
			return x;
		}
		/// <summary>
		/// Unlike the plain-number drilling, angle, bevel and rotation are passed through, and
		/// orient selects the LengthOrientation word.
		/// </summary>
		public static XElement Lap(int refside, double lengthmeas, double cross1, double cross2, double length, TimbSide orient, double angle, double bevel, double rotation)
		{
			XElement x = new XElement("Lap");
			x.SetAttributeValue("Version", "2.1.0");
			x.SetAttributeValue("ReferenceSide", refside);
			x.SetAttributeValue("LengthMeas", lengthmeas);
			x.SetAttributeValue("CrossMeas1", cross1);
			x.SetAttributeValue("CrossMeas2", cross2);
			x.SetAttributeValue("Length", length);
			if (orient == TimbSide.tsRight)
			{
				x.SetAttributeValue("LengthOrientation", "Right");
			}
			else
			{
				x.SetAttributeValue("LengthOrientation", "Left");
			}
			x.SetAttributeValue("Angle", angle);
			x.SetAttributeValue("Bevel", bevel);
			x.SetAttributeValue("Rotation", rotation);
			x.SetAttributeValue("SplinterFree", "no");
			return x;
		}
		#endregion 2.1.0
		#region 2.1.2

		/// <summary>
		/// ReferenceSide becomes FrameId. For Angle 60, Orientation 1 gives RotationZ -30 and any
		/// other orientation gives 210.
		/// </summary>
		public static XElement Drilling(TimberNCOperation nco)
		{
			XElement x = new XElement("Drilling");
			x.SetAttributeValue("Version", "2.1.2");
			x.SetAttributeValue("FrameId", nco.ReferenceSide);
			x.SetAttributeValue("DrillDiam", nco.DrillDiam);
			x.SetAttributeValue("X", nco.LengthX);
			x.SetAttributeValue("Y", nco.CrossMeasY);
			x.SetAttributeValue("Z", nco.CrossMeasZ);
			x.SetAttributeValue("RotationX", 0);
			x.SetAttributeValue("RotationY", nco.Bevel);
			if(nco.Orientation == 1)
			{
				x.SetAttributeValue("RotationZ", nco.Angle - 90);
			}
			else
			{
				x.SetAttributeValue("RotationZ", 270 - nco.Angle);
			}
			x.SetAttributeValue("HoleDepth", nco.HoleDepth);
			x.SetAttributeValue("CountersinkDepth", 0);
			x.SetAttributeValue("CountersinkDiam", 0);
			x.SetAttributeValue("SplinterFree", "no");
			return x;
		}
        public static XElement Lap(TimberNCOperation nco)
        {
			// OpenLap yields a Step element and otherwise a Slot, so the returned element name
			// depends on the operation.
			if(nco.OpenLap)
			{
				XElement step = new XElement("Step");
				step.SetAttributeValue("Version", "2.1.0");
				step.SetAttributeValue("FrameId", nco.ReferenceSide);
				step.SetAttributeValue("Y", 0);
				step.SetAttributeValue("Z", nco.CrossMeasZ);
				step.SetAttributeValue("RotationX", 0);
				step.SetAttributeValue("RotationY", nco.Bevel);
				if(nco.Orientation == 1)
				{
					// X moves half the lap length away from LengthX. For LengthX 1000 and Length
					// 200, orientation 1 gives 1100 and any other orientation gives 900. The
					// RotationZ formulas here are the reverse of those in Drilling.
					step.SetAttributeValue("X", nco.LengthX + 0.5 * nco.Length);
					step.SetAttributeValue("RotationZ", 270 - nco.Angle);
				}
				else
				{
					step.SetAttributeValue("X", nco.LengthX - 0.5 * nco.Length);
					step.SetAttributeValue("RotationZ", nco.Angle - 90);
				}
				step.SetAttributeValue("SplinterFree", "no");
				return step;
			}
            else
            {
				// The slot is centred on LengthX (AlignX "Center") with width Length. RotationZ is
				// 270 minus Angle whatever the orientation.
				XElement slot = new XElement("Slot");
				slot.SetAttributeValue("Version", "2.1.0");
				slot.SetAttributeValue("FrameId", nco.ReferenceSide);
				slot.SetAttributeValue("X", nco.LengthX);
				slot.SetAttributeValue("Y", nco.CrossMeasY);
				slot.SetAttributeValue("Z", nco.CrossMeasZ);
				slot.SetAttributeValue("DimensionX", nco.Length);
				slot.SetAttributeValue("AlignX", "Center");
				slot.SetAttributeValue("RotationX", 0);
				slot.SetAttributeValue("RotationY", nco.Bevel);
				slot.SetAttributeValue("RotationZ", 270 - nco.Angle);
				slot.SetAttributeValue("Depth", 0);
				slot.SetAttributeValue("SplinterFree", "no");
				return slot;
			}
        }
        public static XElement SawCut(TimberNCOperation nco)
        {
			XElement sawcut = new XElement("SawCut");
			sawcut.SetAttributeValue("Version", "2.1.2");
			sawcut.SetAttributeValue("FrameId", 3);
			sawcut.SetAttributeValue("RotationX", 0);
			// A Bevel of 0 gives RotationY 180.
			sawcut.SetAttributeValue("RotationY", 180 - nco.Bevel);
			double xdist = 0;
			if(nco.Orientation == 1)
			{
				sawcut.SetAttributeValue("RotationZ", nco.Angle - 90);
				// Shifts X along the beam by the run of the cut over both cross measures. For
				// Orientation 1, CrossMeasZ 0, CrossMeasY 100 and Angle 45, tan is 1, so xdist is
				// -100 and X is LengthX minus 100. An Angle or TopAngle of 0 makes tan zero, so X
				// becomes non-finite.
				xdist = -nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180);
				xdist -= nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180) ;
			}
			else
			{
				sawcut.SetAttributeValue("RotationZ", 270 - nco.Angle);
				// This is the mirror of the Orientation 1 case: the same magnitudes with the signs
				// flipped, so the shift goes toward the other end.
				xdist = nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180);
				xdist += nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180);
			}
			// Y and Z stay 0 because the cross-measure offsets are already folded into X.
			sawcut.SetAttributeValue("X", nco.LengthX + xdist);
			sawcut.SetAttributeValue("Y", 0);
			sawcut.SetAttributeValue("Z", 0);
			return sawcut;
		}
        #endregion 2.1.2
        #endregion Public Static Methods
    }
}
