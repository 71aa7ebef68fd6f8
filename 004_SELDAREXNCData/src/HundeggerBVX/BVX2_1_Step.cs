using System.Xml.Linq;
using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Holds a step in frame coordinates; values are copied without any angle conversion.
    /// </summary>
    public class BVX2_1_Step
    {
        // This is a class to hold the data needed for the step so that it can be included inside the nc file
        // and referenced as needed.

        public BVX2_1_Step(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX2_1_Step
            if (ver == DBDataVersion.dv4_0)
            {
                // Other data versions leave every coordinate and rotation at 0.
                DefineStep4_0(tim, nco);
            }
        }
        public int FrameId { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }

        public string SplinterFree { get; set; } = "no";   // Optional default is no

        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineStep4_0(Timber tim, TimberNCOperation nco)
        {
            // This defines a 4.0 BVX Step
            FrameId = nco.ReferenceSide;
            X = nco.LengthX;
            Y = nco.CrossMeasY;
            Z = nco.CrossMeasZ;
            // Rotation, bevel and angle map straight to the X, Y and Z rotations, unlike the slot
            // and lap, which mirror the bevel.
            RotationX = nco.Rotation;
            RotationY = nco.Bevel;
            RotationZ = nco.Angle;
        }
    }
}
