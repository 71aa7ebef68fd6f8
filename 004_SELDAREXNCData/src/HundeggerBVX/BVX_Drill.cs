/*
 * Collects the drilling values of one stored operation so that HundeggerBVX.Drilling can write
 * them as attributes of a Drilling element. Only database version 4.0 fills them, copying
 * reference side, position, angle, bevel, hole depth and diameter one to one from the operation.
 */
using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    public class BVX_Drill
    {
        // This is a class to hold the data needed for the drilling

        public BVX_Drill(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX_Drill
            if (ver == DBDataVersion.dv4_0)
            {
                // Any other version leaves every number at 0 and SplinterFree at no.
                DefineDrill4_0(tim, nco);
            }
        }
        public int ReferenceSide { get; set; }

        public double DrillDiam { get; set; }
        public double LengthMeas { get; set; }
        public double CrossMeas1 { get; set; }
        public double CrossMeas2 { get; set; }
        public double Angle { get; set; }
        public double Bevel { get; set; }
        public double HoleDepth { get; set; }
        /// <summary>
        /// DefineDrill4_0 assigns neither countersink value, so both reach the Drilling element as
        /// 0 unless set from outside.
        /// </summary>
        public double CountersinkDepth { get; set; }
        public double CountersinkDiam { get; set; }
        public string SplinterFree { get; set; } = "no";   // Optional default is no
        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineDrill4_0(Timber tim, TimberNCOperation nco)
        {
            // This defines a 4.0 BVX Drill
            ReferenceSide = nco.ReferenceSide;
            // LengthX, CrossMeasY and CrossMeasZ map to the length measure and the first and
            // second cross measures, in that order.
            LengthMeas = nco.LengthX;
            CrossMeas1 = nco.CrossMeasY;
            CrossMeas2 = nco.CrossMeasZ;
            Angle = nco.Angle;
            Bevel = nco.Bevel;
            HoleDepth = nco.HoleDepth;
            DrillDiam = nco.DrillDiam;
        }
    }
}
