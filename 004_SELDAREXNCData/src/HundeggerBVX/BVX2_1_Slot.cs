/*
 * Turns a stored slot operation into the values of a BVX slot. The constructor fills the
 * properties only for database version 4.0. In that case it copies the reference side, position
 * and length straight across and chooses RotationY by which part of the turn the slot angle lies
 * in.
 */
using System.Xml.Linq;
using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    public class BVX2_1_Slot
    {
        // This is a class to hold the data needed for the slot

        public BVX2_1_Slot(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX2_1_Slot
            if (ver == DBDataVersion.dv4_0)
            {
                // For any other version nothing is assigned, so every number stays 0 and the two
                // strings keep their defaults.
                DefineSlot4_0(tim, nco);
            }
        }
        public int FrameId { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double DimensionX { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        /// <summary>
        /// DefineSlot4_0 does not set Depth, so it stays 0 unless it is assigned from outside after
        /// construction.
        /// </summary>
        public double Depth { get; set; }
        public string SplinterFree { get; set; } = "no";   // Optional default is no
        public string AlignX { get; set; } = "Center";   // Optional default is Center
        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineSlot4_0(Timber tim, TimberNCOperation nco)
        {
            // This defines a 4.0 BVX Slot
            FrameId = nco.ReferenceSide;
            X = nco.LengthX;
            Y = nco.CrossMeasY;
            Z = nco.CrossMeasZ;
            DimensionX = nco.Length;
            double ang_c = AngleTools.CorrectAngle(nco.Angle);
            // The bevel keeps its sign when the corrected angle lies in 0 to under 90 or 270 to
            // under 360. Otherwise the negated bevel is passed back through the helper with the
            // range 0 to 360, so a corrected angle of 180 with a bevel of 30 gives RotationY from
            // -30.
            if ((ang_c >= 0 && ang_c < 90) || (ang_c >= 270 && ang_c < 360))
            {
                RotationY = nco.Bevel;
            }
            else
            {
                RotationY = AngleTools.CorrectAngle(-nco.Bevel, 0, 360);
            }

            // RotationZ takes the raw stored angle, not the corrected value tested above.
            RotationX = nco.Rotation;
            RotationZ = nco.Angle;
        }
    }
}
