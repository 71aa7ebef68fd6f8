/*
 * Renames the fields of a stored hip or ridge cut into the five values that
 * HundeggerBVX.HipRidgeCut writes out. These are filled only for database version 4.0, with no
 * conversion of any value.
 */
using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    public class BVX_HipRidgeCut
    {
        public BVX_HipRidgeCut(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX_HipRidgeCut
            if (ver == DBDataVersion.dv4_0)
            {
                // With any other version the reference side and all four measures stay 0.
                DefineHip4_0(tim, nco);
            }
        }

        public int ReferenceSide { get; set; }
        public double Angle1 { get; set; }
        public double Angle2 { get; set; }
        public double HipHeight { get; set; }
        public double CrossMeas { get; set; }

        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineHip4_0(Timber tim, TimberNCOperation nco)
        {
            ReferenceSide = nco.ReferenceSide;
            // Angle1 takes the plain stored angle and CrossMeas takes CrossMeasY, so the Y and Z
            // measures end up in different attributes rather than as a pair.
            Angle1 = nco.Angle;
            Angle2 = nco.TopAngle;
            HipHeight = nco.CrossMeasZ;
            CrossMeas = nco.CrossMeasY;
  
        }
    }
}
