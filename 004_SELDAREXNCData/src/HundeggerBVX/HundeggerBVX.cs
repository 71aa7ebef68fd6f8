/*
 * Builds the XML elements for one Hundegger BVX machining operation each, one static method per
 * operation kind, each returning a new detached XElement. Some overloads take raw numbers and the
 * enums below and turn the enums into fixed words. Others read a stored TimberNCOperation
 * directly. The versioned drilling, lap and hip or ridge overloads first build a BVX_Drill,
 * BVX_Lap or BVX_HipRidgeCut and then copy its properties. No state is kept between calls, so the
 * methods can run in any order, and the caller attaches the returned elements to its own document.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using System.Xml.Linq;
using FENDATIX.WOOD.TOOLS;
using CNC_2019_DB;
using FENDATIX.WOOD.CNC.DBEntities;
using FENDATIX.WOOD.BOMInterfaces.bom;


namespace SELDAREX.NCData.HundeggerBVX
{
    public static class HundeggerBVX
    {
        /// <summary>
        /// Side of the timber for raw saw cuts and laps. Only tsRight is tested, so tsLeft or any
        /// other cast value writes Left.
        /// </summary>
        public enum TimbSide
        {
            tsLeft = -1,
            tsRight = 1
        }


        /// <summary>
        /// Chooses the Measurement attribute of SawDado, where only DSMInside gives Inside.
        /// </summary>
        public enum DadoSawMeas
        {
            DSMOutside = -1,
            DSMInside = 1
        }

        /// <summary>
        /// Blade side for SawDado. Only Left and Middle are tested, so any value other than those
        /// two, including a cast integer outside the list, writes Right.
        /// </summary>
        public enum DadoSawBladeOrient
        {
            DSBORight = 1,
            DSBOMiddle = 0,
            DSBOLeft = -1
        }

        /// <summary>
        /// Only DSOYes writes Offcut Yes, and DSONo is the SawDado default.
        /// </summary>
        public enum DadoSawOffcut
        {
            DSOYes = 1,
            DSONo = 0
        }

        /// <summary>
        /// The optional strings are passed through without checks. Because
        /// XElement.SetAttributeValue removes the attribute when given null, a null text or style
        /// string leaves that attribute out of the element.
        /// </summary>
        public static XElement TextOutput(int refside, string text, double cross, double length, string textdir = "Normal", string textalign = "Center", string textplace = "Center", double angle = 0.0, string fontsize = "Small")
        {
            XElement RV = new XElement("TextOutput");

            RV.SetAttributeValue("ReferenceSide", refside);
            RV.SetAttributeValue("Text", text);
            RV.SetAttributeValue("CrossMeas", cross);
            RV.SetAttributeValue("LengthMeas", length);
            RV.SetAttributeValue("TextDirection", textdir);
            RV.SetAttributeValue("TextAlignment", textalign);
            RV.SetAttributeValue("TextPlacement", textplace);
            RV.SetAttributeValue("Angle", angle);
            RV.SetAttributeValue("FontSize", fontsize);
            return RV;
        }

        /// <summary>
        /// Places a plain hole at a length and cross position on the given side. Angle, bevel,
        /// second cross measure, hole depth and both countersink values are written as 0, and
        /// SplinterFree as no.
        /// </summary>
        public static XElement Drilling(int refside, double diameter, double length_cen, double cross_cen)
        {
            XElement RV = new XElement("Drilling");

            RV.SetAttributeValue("ReferenceSide", refside);
            RV.SetAttributeValue("DrillDiam", diameter);
            RV.SetAttributeValue("Angle", 0);
            RV.SetAttributeValue("Bevel", 0);
            RV.SetAttributeValue("LengthMeas", length_cen);
            RV.SetAttributeValue("CrossMeas1", cross_cen);
            RV.SetAttributeValue("CrossMeas2", 0);
            RV.SetAttributeValue("HoleDepth", 0);
            RV.SetAttributeValue("CountersinkDepth", 0);
            RV.SetAttributeValue("CountersinkDiam", 0);
            RV.SetAttributeValue("SplinterFree", "no");

            return RV;
        }

        /// <summary>
        /// Version-aware drilling: every value comes from BVX_Drill, so for a version other than
        /// 4.0 all numbers are written as 0.
        /// </summary>
        public static XElement Drilling(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            XElement RV = new XElement("Drilling");

            BVX_Drill bvx_drill = new BVX_Drill(ver, tim, nco);

            RV.SetAttributeValue("ReferenceSide", bvx_drill.ReferenceSide);
            RV.SetAttributeValue("DrillDiam", bvx_drill.DrillDiam);
            RV.SetAttributeValue("Angle", bvx_drill.Angle);
            RV.SetAttributeValue("Bevel", bvx_drill.Bevel);
            RV.SetAttributeValue("LengthMeas", bvx_drill.LengthMeas);
            RV.SetAttributeValue("CrossMeas1", bvx_drill.CrossMeas1);
            RV.SetAttributeValue("CrossMeas2", bvx_drill.CrossMeas2);
            RV.SetAttributeValue("HoleDepth", bvx_drill.HoleDepth);
            RV.SetAttributeValue("CountersinkDepth", bvx_drill.CountersinkDepth);
            RV.SetAttributeValue("CountersinkDiam", bvx_drill.CountersinkDiam);
            // SplinterFree keeps the BVX_Drill default of no, because DefineDrill4_0 does not
            // change it.
            RV.SetAttributeValue("SplinterFree", bvx_drill.SplinterFree);
            return RV;
        }

        /// <summary>
        /// Produces the same SawCut element as the overload that takes only the operation.
        /// </summary>
        public static XElement SawCut(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            XElement RV = new XElement("SawCut");

            // Reference side 3 is written for every saw cut, whatever the operation's own
            // ReferenceSide holds.
            RV.SetAttributeValue("ReferenceSide", 3);
            // An operation Orientation of exactly 1 is written as Right, and any other number as
            // Left.
            if (nco.Orientation == 1)
            {
                RV.SetAttributeValue("Orientation", "Right");
            }
            else
            {
                RV.SetAttributeValue("Orientation", "Left");
            }
            RV.SetAttributeValue("Angle", nco.Angle);
            RV.SetAttributeValue("Bevel", nco.Bevel);
            RV.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            RV.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            RV.SetAttributeValue("LengthMeas", nco.LengthX);
            return RV;
        }

        /// <summary>
        /// Unlike BVX2_1_SawCut, which shifts X by the cross measures divided by the tangents of
        /// the angles, this writes the stored length, cross measures, angle and bevel unchanged.
        /// </summary>
        public static XElement SawCut(TimberNCOperation nco)
        {
            XElement RV = new XElement("SawCut");

            RV.SetAttributeValue("ReferenceSide", 3);
            if (nco.Orientation == 1)
            {
                RV.SetAttributeValue("Orientation", "Right");
            }
            else
            {
                RV.SetAttributeValue("Orientation", "Left");
            }
            RV.SetAttributeValue("Angle", nco.Angle);
            RV.SetAttributeValue("Bevel", nco.Bevel);
            RV.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            RV.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            RV.SetAttributeValue("LengthMeas", nco.LengthX);
            return RV;
        }

        /// <summary>
        /// Raw-value saw cut: tsRight writes Right, every other side writes Left, and the reference
        /// side stays 3 for both.
        /// </summary>
        public static XElement SawCut(TimbSide orient, double angle, double bevel, double cross1, double cross2, double length)
        {
            XElement RV = new XElement("SawCut");

            RV.SetAttributeValue("ReferenceSide", 3);
            if (orient == TimbSide.tsRight)
            {
                RV.SetAttributeValue("Orientation", "Right");
            }
            else
            {
                RV.SetAttributeValue("Orientation", "Left");
            }
            RV.SetAttributeValue("Angle", angle);
            RV.SetAttributeValue("Bevel", bevel);
            RV.SetAttributeValue("CrossMeas1", cross1);
            RV.SetAttributeValue("CrossMeas2", cross2);
            RV.SetAttributeValue("LengthMeas", length);
            return RV;
        }

        /// <summary>
        /// The reference side is written as the refside passed in.
        /// </summary>
        public static XElement SawDado(int refside, double length_start, double length_end, double cross_start, double cross_end, double depth, double bevel, DadoSawMeas measurement, DadoSawBladeOrient saw_blade_orient, DadoSawOffcut offcut = DadoSawOffcut.DSONo)
        {
            XElement RV = new XElement("SawDado");

            // Each enum below is turned into a fixed word by explicit tests, so an integer cast
            // outside the declared members still gives Outside, Right or No instead of an error.
            RV.SetAttributeValue("ReferenceSide", refside);
            // Start and end values are written as given, with no ordering or check, so an end
            // below its start reaches the element unchanged.
            RV.SetAttributeValue("StartLengthMeas", length_start);
            RV.SetAttributeValue("EndLengthMeas", length_end);
            RV.SetAttributeValue("StartCrossMeas", cross_start);
            RV.SetAttributeValue("EndCrossMeas", cross_end);
            RV.SetAttributeValue("Depth", depth);
            RV.SetAttributeValue("Bevel", bevel);
            if (measurement == DadoSawMeas.DSMInside)
            {
                RV.SetAttributeValue("Measurement", "Inside");
            }
            else
            {
                RV.SetAttributeValue("Measurement", "Outside");
            }
            if (saw_blade_orient == DadoSawBladeOrient.DSBOLeft)
            {
                RV.SetAttributeValue("SawBladeOrientation", "Left");
            }
            else if (saw_blade_orient == DadoSawBladeOrient.DSBOMiddle)
            {
                RV.SetAttributeValue("SawBladeOrientation", "Middle");
            }
            else
            {
                RV.SetAttributeValue("SawBladeOrientation", "Right");
            }
            if (offcut == DadoSawOffcut.DSOYes)
            {
                RV.SetAttributeValue("Offcut", "Yes");
            }
            else
            {
                RV.SetAttributeValue("Offcut", "No");
            }
            return RV;
        }

        /// <summary>
        /// Raw-value lap: LengthOrientation here is only Right or Left, never Center, and
        /// SplinterFree is fixed at no.
        /// </summary>
        public static XElement Lap(int refside, double lengthmeas, double cross1, double cross2, double length, TimbSide orient, double angle, double bevel, double rotation)
        {
            XElement RV = new XElement("Lap");

            RV.SetAttributeValue("ReferenceSide", refside);
            RV.SetAttributeValue("LengthMeas", lengthmeas);
            RV.SetAttributeValue("CrossMeas1", cross1);
            RV.SetAttributeValue("CrossMeas2", cross2);
            RV.SetAttributeValue("Length", length);
            if (orient == TimbSide.tsRight)
            {
                RV.SetAttributeValue("LengthOrientation", "Right");
            }
            else
            {
                RV.SetAttributeValue("LengthOrientation", "Left");
            }
            RV.SetAttributeValue("Angle", angle);
            RV.SetAttributeValue("Bevel", bevel);
            RV.SetAttributeValue("Rotation", rotation);
            RV.SetAttributeValue("SplinterFree", "no");
            return RV;
        }

        /// <summary>
        /// Copies the stored lap straight across with LengthOrientation Center. It skips the
        /// side-dependent angle, bevel and rotation mapping and the added offcut length that
        /// BVX_Lap applies.
        /// </summary>
        public static XElement Lap(TimberNCOperation nco)
        {
            XElement RV = new XElement("Lap");

            RV.SetAttributeValue("ReferenceSide", nco.ReferenceSide);
            RV.SetAttributeValue("LengthMeas", nco.LengthX);
            RV.SetAttributeValue("CrossMeas1", nco.CrossMeasY);
            RV.SetAttributeValue("CrossMeas2", nco.CrossMeasZ);
            RV.SetAttributeValue("Length", nco.Length);
            RV.SetAttributeValue("LengthOrientation", "Center");
            RV.SetAttributeValue("Angle", nco.Angle);
            RV.SetAttributeValue("Bevel", nco.Bevel);
            RV.SetAttributeValue("Rotation", nco.Rotation);
            RV.SetAttributeValue("SplinterFree", "no");
            return RV;
        }
        /// <summary>
        /// Through BVX_Lap, Length may include an extra offcut length. For Orientation 1, Angle is
        /// the stored angle minus 90 and bevel and rotation are swapped and negated, so a stored
        /// angle of 120 writes Angle 30. For other orientations Angle is 90 plus the stored angle.
        /// </summary>
        public static XElement Lap(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            XElement RV = new XElement("Lap");

            BVX_Lap bvx_lap = new BVX_Lap(ver, tim, nco);
            RV.SetAttributeValue("ReferenceSide", bvx_lap.ReferenceSide);
            RV.SetAttributeValue("LengthMeas", bvx_lap.LengthMeas);
            RV.SetAttributeValue("CrossMeas1", bvx_lap.CrossMeas1);
            RV.SetAttributeValue("CrossMeas2", bvx_lap.CrossMeas2);
            RV.SetAttributeValue("Length", bvx_lap.Length);
            // BVX_Lap holds lowercase left, right or center, whereas the other Lap overloads write
            // capitalised words.
            RV.SetAttributeValue("LengthOrientation", bvx_lap.LengthOrientation);
            RV.SetAttributeValue("Angle", bvx_lap.Angle);
            RV.SetAttributeValue("Bevel", bvx_lap.Bevel);
            RV.SetAttributeValue("Rotation", bvx_lap.Rotation);
            RV.SetAttributeValue("SplinterFree", bvx_lap.SplinterFree);
            return RV;
        }

        /// <summary>
        /// Angle2 comes from the stored top angle and HipHeight from CrossMeasZ.
        /// </summary>
        public static XElement HipRidgeCut(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            XElement RV = new XElement("HipRidgeCut");

            // All five values come from BVX_HipRidgeCut, so a version other than 4.0 writes zeros
            // for every attribute.
            BVX_HipRidgeCut bvx_hipridge = new BVX_HipRidgeCut(ver, tim, nco);
            RV.SetAttributeValue("ReferenceSide", bvx_hipridge.ReferenceSide);
            RV.SetAttributeValue("Angle1", bvx_hipridge.Angle1);
            RV.SetAttributeValue("Angle2", bvx_hipridge.Angle2);
            RV.SetAttributeValue("HipHeight", bvx_hipridge.HipHeight);
            RV.SetAttributeValue("CrossMeas", bvx_hipridge.CrossMeas);
            return RV;
        }
    }
}
