using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Holds a saw cut in the older side-based layout; Rotation is never set and stays 0.
    /// </summary>
    public class BVX_SawCut
    {
        public BVX_SawCut(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX_SawCut
            if (ver == DBDataVersion.dv4_0)
            {
                DefineSaw4_0(tim, nco);
            }
        }

        public int ReferenceSide { get; set; }
        public string Orientation { get; set; }
        public double LengthMeas { get; set; }
        public double CrossMeas1 { get; set; }
        public double CrossMeas2 { get; set; }
        public double Angle { get; set; }
        public double Bevel { get; set; }
        public double Rotation { get; set; }

        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineSaw4_0(Timber tim, TimberNCOperation nco)
        {
            // This defines a 4.0 BVX SawCut
            ReferenceSide = 3;
            // Orientation is mirrored relative to the stored value: 1 maps to Right and anything
            // else to Left.
            if (nco.Orientation == 1)
            {   // 2.1 left orientation is 'Right' for the bvx file all this has been shifted to 180 degrees

                Orientation = "Right";
            }
            else
            {   // 2.1 right orientation is 'Left' for the bvx file same here all is shifted to 180 degrees

                Orientation = "Left";
            }
            // Positions and angles pass through unchanged; only the orientation label and the
            // fixed side 3 differ from the stored data.
            LengthMeas = nco.LengthX;
            CrossMeas1 = nco.CrossMeasY;
            CrossMeas2 = nco.CrossMeasZ;
            Angle = nco.Angle;
            Bevel = nco.Bevel;
        }
    }
}
