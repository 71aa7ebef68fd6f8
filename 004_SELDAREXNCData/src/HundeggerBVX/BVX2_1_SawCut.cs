using System;
using System.Xml.Linq;
using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Converts a saw cut into frame coordinates with the cut origin moved onto the reference edge.
    /// </summary>
    public class BVX2_1_SawCut
    {
        // This is a class to hold the data needed for the saw cut so that it can be included inside the nc file
        // and referenced as needed.



        public BVX2_1_SawCut(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX2_1_Saw
            if (ver == DBDataVersion.dv4_0)
            {
                DefineSaw4_0(tim, nco);
            }
        }
        public int FrameId { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineSaw4_0(Timber tim, TimberNCOperation nco)
        {
            // This defines a 4.0 BVX SawCUt
            FrameId = 3;
            Y = 0.0;
            Z = 0.0;
            RotationX = 0.0;
            // Bevel is measured from the opposite face, so 90 stays 90 and 60 becomes 120.
            RotationY = 180.0 - nco.Bevel;
            double xShift = 0.0;
            if (nco.Orientation == 1)
            {   // 2.1 left orientation is 'Right' for the bvx file all this has been shifted to 180 degrees
                RotationZ = nco.Angle - 90;
                // Shifts X by Z/tan(top angle) plus Y/tan(angle); an angle or top angle of 0
                // divides by a zero tangent and gives infinity.
                xShift = -1 * nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180.0);
                xShift = xShift - (nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180.0));
            }
            else
            {   // 2.1 right orientation is 'Left' for the bvx file same here all is shifted to 180 degrees
                // The right side mirrors the left: angle 60 gives RotationZ 210 here against -30
                // on the left, and the X shift has the opposite sign.
                RotationZ = 270 - nco.Angle;
                xShift = nco.CrossMeasZ / Math.Tan(Math.PI * nco.TopAngle / 180.0);
                xShift = xShift + (nco.CrossMeasY / Math.Tan(Math.PI * nco.Angle / 180.0));
            }
            // Example: Z 100, top angle 45, Y 0 on the right gives X = LengthX + 100.
            X = nco.LengthX + xShift;
        }
    }
}
