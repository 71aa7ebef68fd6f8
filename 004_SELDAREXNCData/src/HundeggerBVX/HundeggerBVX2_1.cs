/*
 * Builds the XML elements that describe machining operations on a timber: text marking, drillings,
 * saw cuts, dados, laps (as steps or slots) and hip or ridge cuts. Each method returns a new
 * XElement whose attributes hold that operation's parameters. Some overloads take plain numbers
 * and write them almost as given. Others take a data version, a Timber and a TimberNCOperation,
 * build a BVX2_1_* helper from them and copy its properties onto the element. The class holds no
 * fields, so calls do not depend on each other or on their order.
 */
using System;
using System.Xml.Linq;

using SimpleBom;
using FENDATIX.WOOD.BOMInterfaces.bom.items;

namespace SELDAREX.NCData.HundeggerBVX {
	/// <summary>
	/// Stateless factory: the enums below only choose branches or attribute strings, and every
	/// method builds its element from its arguments alone.
	/// </summary>
	static public class HundeggerBVX2_1 {

		/// <summary>
		/// Methods here compare only against tsRight, so any other value, including a cast integer,
		/// takes the left-hand branch.
		/// </summary>
		public enum TimbSide { tsLeft = -1, tsRight = 1 }
		/// <summary>
		/// SawDado writes "Inside" only for DSMInside; every other value becomes "Outside".
		/// </summary>
		public enum DadoSawMeas {DSMOutside = -1, DSMInside = 1 }
		/// <summary>
		/// SawDado matches Left and Middle explicitly and writes "Right" for any other value, so
		/// Right is the fallback.
		/// </summary>
		public enum DadoSawBladeOrient { DSBORight = 1,DSBOMiddle = 0,DSBOLeft = -1}
		public enum DadoSawOffcut { DSOYes = 1, DSONo = 0 }

		/// <summary>
		/// The parameter order is cross then length, but length goes to X and cross to Y. Z and the
		/// X and Z rotations are fixed at 0, so angle only turns the text about Y.
		/// </summary>
		static public XElement TextOutput(int refside, string text,double cross ,double length, string textdir = "Normal", string textalign = "Center", string textplace = "Center", double angle = 0, string fontsize = "Small") {
			XElement elem = new XElement("TextOutput");

			elem.SetAttributeValue("Version", "2.1.9");
			elem.SetAttributeValue("ReferenceSide", refside);
			elem.SetAttributeValue("Text",text);
			// X takes the length argument, not the cross argument that comes before it in the
			// signature.
			elem.SetAttributeValue("X",length);
			elem.SetAttributeValue("Y", cross);
			elem.SetAttributeValue("Z",0);
			elem.SetAttributeValue("TextDirection",textdir);
			elem.SetAttributeValue("TextAlignment",textalign);
			elem.SetAttributeValue("TextPlacement", textplace);
			elem.SetAttributeValue("RotationX", 0);
			elem.SetAttributeValue("RotationY", angle);
			elem.SetAttributeValue("RotationZ", 0);
			elem.SetAttributeValue("FontSize", fontsize);

			return elem;
		}

		/// <summary>
		/// Only the diameter and the two centre positions vary; angle, bevel, second cross measure,
		/// hole depth and countersink are written as 0, and SplinterFree as "no". The diameter is
		/// not checked against the listed values.
		/// </summary>
		static public XElement Drilling(int refside, double diameter,double length_cen,double cross_cen) {

			XElement elem = new XElement("Drilling");

			elem.SetAttributeValue("Version", "2.1.0");
			elem.SetAttributeValue("ReferenceSide", refside);
			elem.SetAttributeValue("DrillDiam", diameter);		// Possible values [20, 24, 28, 32, 35, 40, 48, 50, 56, 60, 64, 72, 80, 96, 125, 128, 140, 160, 200, 250, 300]
			elem.SetAttributeValue("Angle", 0);				// Possible values [any value between 0.0 and 180.0]
			elem.SetAttributeValue("Bevel", 0);				// Possible values [any value between 0.0 and 180.0]
			elem.SetAttributeValue("LengthMeas", length_cen);			// Possible values [any value between 0.0 and 30000.0]
			elem.SetAttributeValue("CrossMeas1", cross_cen);			// Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("CrossMeas2", 0);			// Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("HoleDepth", 0);			// Possible values [-1.0 or any value between 0.0 and 16000.0]
			elem.SetAttributeValue("CountersinkDepth", 0);	// Possible values [-1.0 or any value between 0.0 and 500.0]
			elem.SetAttributeValue("CountersinkDiam", 0);		// Possible values [-1.0 or any value between 0.0 and 300.0]
			elem.SetAttributeValue("SplinterFree", "no");		// Possible values [yes, no]

			return elem;
		}

		/// <summary>
		/// All geometry comes from the BVX2_1_Drill constructor; this overload only copies its
		/// fourteen properties onto attributes.
		/// </summary>
		static public XElement Drilling(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco) {

			XElement elem = new XElement("Drilling");

			BVX2_1_Drill drill = new BVX2_1_Drill(ver, tim, nco);

			elem.SetAttributeValue("Version", "2.1.2");
			elem.SetAttributeValue("FrameId", drill.FrameId );
			elem.SetAttributeValue("DrillDiam", drill.DrillDiam);
			elem.SetAttributeValue("X", drill.X);
			elem.SetAttributeValue("Y", drill.Y);
			elem.SetAttributeValue("Z", drill.Z);
			elem.SetAttributeValue("RotationX", drill.RotationX);
			elem.SetAttributeValue("RotationY", drill.RotationY);
			elem.SetAttributeValue("RotationZ", drill.RotationZ);
			elem.SetAttributeValue("HoleDepth",drill.HoleDepth);
			elem.SetAttributeValue("DepthUsing", drill.DepthUsing);
			elem.SetAttributeValue("CountersinkDepth", drill.CountersinkDepth);
			elem.SetAttributeValue("CountersinkDiam", drill.CountersinkDiam);
			elem.SetAttributeValue("SplinterFree", drill.SplinterFree);

			return elem;
		}

		/// <summary>
		/// Places a cut in frame 3 at the operation's length position, shifted along X by how far
		/// the inclined cut plane moves across the timber's cross measures.
		/// </summary>
		static public XElement SawCut(TimberNCOperation nco) {
			XElement elem = new XElement("SawCut");

			elem.SetAttributeValue("Version", "2.1.2");
			elem.SetAttributeValue("FrameId", 3);
			elem.SetAttributeValue("RotationX", 0);
			// The operation's bevel is written as its complement to 180, so a bevel of 90 gives
			// RotationY 90 and a bevel of 60 gives 120.
			elem.SetAttributeValue("RotationY", 180 - nco.Bevel);

			double cs_cross = 0;

			// Orientation 1 takes this branch; any other value takes the mirrored branch, where
			// RotationZ becomes 270 - Angle and the offset changes sign.
			if (nco.Orientation == 1)
			{

				elem.SetAttributeValue("RotationZ", nco.Angle - 90d);

				// Degrees are turned into radians before Math.Tan. Example: Orientation 1,
				// TopAngle 45, Angle 90, CrossMeasZ 100 and CrossMeasY 50 give -100 here and
				// almost nothing from the next line, because tan near 90 degrees is huge. The cut
				// then sits at LengthX - 100 with RotationZ 0.
				cs_cross = -nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180d);
				cs_cross -= nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180d);
			} else {

				elem.SetAttributeValue("RotationZ", 270 - nco.Angle);

				cs_cross = nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180d);
				cs_cross += nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180d);

			}

			// Only X carries the position; Y and Z stay 0, so the whole offset has to be folded
			// into X.
			elem.SetAttributeValue("X", nco.LengthX + cs_cross);
			elem.SetAttributeValue("Y", 0);
			elem.SetAttributeValue("Z", 0);

			return elem;
		}

		/// <summary>
		/// Geometry comes from the BVX2_1_SawCut constructor, which receives the data version,
		/// timber and operation; this method only copies the results.
		/// </summary>
		static public XElement SawCut(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco) {
			XElement elem = new XElement("SawCut");
			BVX2_1_SawCut sawcut = new BVX2_1_SawCut(ver,tim, nco);

			elem.SetAttributeValue("Version", "2.1.2");
			elem.SetAttributeValue("FrameId",sawcut.FrameId);
			elem.SetAttributeValue("RotationX", sawcut.RotationX);
			elem.SetAttributeValue("RotationY", sawcut.RotationY);
			elem.SetAttributeValue("RotationZ", sawcut.RotationZ);
			elem.SetAttributeValue("X", sawcut.X);
			elem.SetAttributeValue("Y", sawcut.Y);
			elem.SetAttributeValue("Z", sawcut.Z);

			return elem;
		}

		/// <summary>
		/// Unlike the operation-based overload, the bevel here goes to RotationY unchanged, and the
		/// cross measures are written to Y and Z instead of being folded into X.
		/// </summary>
		static public XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length) {
			XElement elem = new XElement("SawCut");

			elem.SetAttributeValue("Version", "2.1.0");
			elem.SetAttributeValue("FrameId", 3);
			elem.SetAttributeValue("RotationX", 0);
			elem.SetAttributeValue("RotationY", bevel);	// Possible values [any value between 0.0 and 180.0]
			// With tsRight and an angle of 90, RotationZ is 0; a square cut therefore has no Z
			// rotation.
			if (orient == TimbSide.tsRight) {
				elem.SetAttributeValue("RotationZ", angle - 90d);
			} else { 
				elem.SetAttributeValue("RotationZ", 270 - angle);				// Possible values [any value between -90.0 and 90.0]
			}
			elem.SetAttributeValue("X", length);										// Possible values [any value between 0.0 and 30 000.0]
			elem.SetAttributeValue("Y", cross1);										// Possible values [any value between 0.0 and 16 000.0]
			elem.SetAttributeValue("Z", cross2);										// Possible values [any value between 0.0 and 16 000.0]

			return elem;


		}

		/// <summary>
		/// ReferenceSide is written as the refside passed in.
		/// </summary>
		static public XElement SawDado(int refside, double length_start, double length_end,
				double cross_start, double cross_end , double depth, double bevel, DadoSawMeas measurement,
				DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo) {

			// The geometry values pass through unchanged, and only the three enums are mapped to
			// words.
			XElement elem = new XElement("SawDado");

			elem.SetAttributeValue("Version", "2.1.0");								// Possible values [2.1.0]
			elem.SetAttributeValue("ReferenceSide", refside);						// Possible values [1, 2, 3, 4]
			elem.SetAttributeValue("StartLengthMeas", length_start);				// Possible values [any value between 0.0 and 30000.0]
			elem.SetAttributeValue("EndLengthMeas", length_end);					// Possible values [any value between 0.0 and 30000.0]
			elem.SetAttributeValue("StartCrossMeas", cross_start);					// Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("EndCrossMeas", cross_end);						// Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("Depth", depth);									// Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("Bevel", bevel);									// Possible values [any value between 0.0 and 180.0]
			// Measurement depends on a single equality test, so an out-of-range enum value still
			// yields "Outside".
			if (measurement == DadoSawMeas.DSMInside) {
				elem.SetAttributeValue("Measurement", "Inside");
			} else {
				elem.SetAttributeValue("Measurement", "Outside");
			}											
			// Left is tested first, then Middle; anything else, including DSBORight, writes
			// "Right".
			if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft) {
				elem.SetAttributeValue("SawBladeOrientation", "Left");
			} else { 
				if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle) {
					elem.SetAttributeValue("SawBladeOrientation", "Middle");
				} else {
					elem.SetAttributeValue("SawBladeOrientation", "Right");
				}
			}
			// Offcut defaults to DSONo, giving "No" when the caller leaves it out.
			elem.SetAttributeValue("Offcut", offcut == DadoSawOffcut.DSOYes ? "Yes" : "No");	// Possible values [Yes, No]

			return elem;
		}

		/// <summary>
		/// Writes a Step element with refside as FrameId. The lengthmeas parameter is not written;
		/// the length parameter supplies X.
		/// </summary>
		static public XElement Lap(int refside, double lengthmeas, double cross1, double cross2,
				double length, TimbSide orient, double angle, double bevel , double rotation) {

			XElement elem = new XElement("Step");									
			
			elem.SetAttributeValue("Version", "2.1.0");								// Possible values [2.1.0 ]
			elem.SetAttributeValue("FrameId", refside);								// Possible values [1, 2, 3, 4]
			elem.SetAttributeValue("X", length);									// Possible values [any value between 0.0 and 30000.0]
			elem.SetAttributeValue("Y", cross1);                                    // Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("Z", cross2);                                    // Possible values [any value between 0.0 and 16000.0]
			elem.SetAttributeValue("RotationX", rotation);							// Possible values [any value between 0.0 and 45.0]
			elem.SetAttributeValue("RotationY", bevel);								// Possible values [any value between 0.0 and 90.0]
			// RotationZ mirrors about 90 by side. Example: an angle of 30 gives 120 for tsRight
			// and 60 for tsLeft.
			if (orient == TimbSide.tsRight) {
				elem.SetAttributeValue("RotationZ", angle + 90d);
			} else { 
				elem.SetAttributeValue("RotationZ", 90 - angle);						// Possible values [any value between -90.0 and 90.0]
			}
			elem.SetAttributeValue("SplinterFree", "no");							// Possible values [yes, no]

			return elem;

		}

		/// <summary>
		/// OpenLap chooses the output shape: an open lap is written as a Step and any other lap as
		/// a Slot. Each shape is built by its own BVX2_1_* helper from the same three inputs.
		/// </summary>
		static public XElement Lap(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco) {

			
			if (nco.OpenLap) {
				XElement elem = new XElement("Step");
				BVX2_1_Step step = new BVX2_1_Step(ver, tim, nco);
			
				elem.SetAttributeValue("Version", "2.1.0");
				elem.SetAttributeValue("FrameId", step.FrameId);								// Possible values [1, 2, 3, 4]
				elem.SetAttributeValue("RotationX", step.RotationX);							// Possible values [any value between 0.0 and 45.0]
				elem.SetAttributeValue("RotationY", step.RotationY);								// Possible values [any value between 0.0 and 90.0]
				elem.SetAttributeValue("RotationZ", step.RotationZ);
				elem.SetAttributeValue("X", step.X);
				elem.SetAttributeValue("Y", step.Y);
				elem.SetAttributeValue("Z", step.Z);
				elem.SetAttributeValue("SplinterFree", step.SplinterFree);
				return elem;
			} else {
				// The slot shape also carries DimensionX, AlignX and Depth, which a step does not
				// have.
				XElement elem = new XElement("Slot");
				BVX2_1_Slot slot = new BVX2_1_Slot(ver, tim, nco);

				elem.SetAttributeValue("Version", "2.1.0");
				elem.SetAttributeValue("FrameId", slot.FrameId);
                elem.SetAttributeValue("X", slot.X);
				elem.SetAttributeValue("Y", slot.Y);
				elem.SetAttributeValue("Z", slot.Z);
				elem.SetAttributeValue("DimensionX", slot.DimensionX);
				elem.SetAttributeValue("AlignX",slot.AlignX);
				elem.SetAttributeValue("RotationX", slot.RotationX);                         // Possible values [any value between 0.0 and 45.0]
				elem.SetAttributeValue("RotationY", slot.RotationY);                         // Possible values [any value between 0.0 and 90.0]
				elem.SetAttributeValue("RotationZ", slot.RotationZ);
				elem.SetAttributeValue("Depth", slot.Depth);
				elem.SetAttributeValue("SplinterFree", slot.SplinterFree);
				return elem;
			}
		}


		/// <summary>
		/// Geometry comes from the BVX2_1_HipRidgeCut constructor; this method writes FrameId, the
		/// two angles, height, area and the X and Y position, with no Z, rotation or Version
		/// attribute.
		/// </summary>
		static public XElement HipRidgeCut(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco) {
			XElement elem = new XElement("HipRidgeCut");
			BVX2_1_HipRidgeCut hipridge = new BVX2_1_HipRidgeCut(ver, tim, nco);

			elem.SetAttributeValue("FrameId", hipridge.FrameId);
			elem.SetAttributeValue("Angle1", hipridge.Angle1);
			elem.SetAttributeValue("Angle2", hipridge.Angle2);
			elem.SetAttributeValue("Height", hipridge.Height);
			elem.SetAttributeValue("Area",hipridge.Area);
			elem.SetAttributeValue("X", hipridge.X);
			elem.SetAttributeValue("Y", hipridge.Y);
			return elem;

		}
		

	}	
}
