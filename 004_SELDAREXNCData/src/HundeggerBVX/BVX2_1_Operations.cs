/*
 * Maps a TimberNCOperation onto the properties of a BVX 2.1 drill or hip/ridge cut. Each
 * constructor fills the properties only for database version dv4_0; for any other version they
 * keep their defaults, which are zero for numbers and the initial values given on the string
 * properties.
 */
using System;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FendaTix.AutoCAD.Tools;

namespace SELDAREX.NCData.HundeggerBVX
{
    public class BVX2_1_Drill
    {
        public int FrameId { get; set; }
        public double DrillDiam { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        public double HoleDepth { get; set; }
        public double CountersinkDepth { get; set; }
        public double CountersinkDiam { get; set; }
        public string SplinterFree { get; set; } = "no";
        public string DepthUsing { get; set; } = "Infinite";

        /// <summary>
        /// CountersinkDepth and CountersinkDiam are not set by DefineDrill4_0 and stay 0, and
        /// SplinterFree and DepthUsing keep their initial strings.
        /// </summary>
        public BVX2_1_Drill(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            if (ver == NCDataImp.DBDataVersion.dv4_0)
            {
                DefineDrill4_0(tim, nco);
            }
        }
        private void DefineDrill4_0(Timber tim, TimberNCOperation nco)
        {
            // This is a straight copy: the reference side becomes the frame, LengthX and the two
            // cross measures give X, Y and Z, and Rotation, Bevel and Angle become the rotations
            // about X, Y and Z.
            FrameId = nco.ReferenceSide;
            DrillDiam = nco.DrillDiam;
            X = nco.LengthX;
            Y = nco.CrossMeasY;
            Z = nco.CrossMeasZ;
            RotationX = nco.Rotation;
            RotationY = nco.Bevel;
            RotationZ = nco.Angle;
            HoleDepth = nco.HoleDepth;

        }
    }

    /// <summary>
    /// The BVX 2.1 form of the hip or ridge cut: reference side 2 becomes 4 and 4 becomes 2 on
    /// output, the beam width B is the height and X is always 0.
    /// </summary>
    public class BVX2_1_HipRidgeCut
    {
        public int FrameId { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Angle1 { get; set; }
        public double Angle2 { get; set; }
        public double Height { get; set; }
        public string Area { get; set; } = "All";

        public BVX2_1_HipRidgeCut(NCDataImp.DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            if (ver == NCDataImp.DBDataVersion.dv4_0)
            {
                DefineHRC4_0(tim, nco);
            }
        }
        private void DefineHRC4_0(Timber tim, TimberNCOperation nco)
        {
            // Reference sides other than 2 and 4 skip this switch, leaving FrameId and Y at 0,
            // while X, Height and the angles are still set below.
            switch (nco.ReferenceSide)
            {
                case 2: // Left Side
                    FrameId = 4;
                    // With Angle close to 0, Y counts down from the top: H 200, CrossMeasZ 50 and
                    // Bevel 45 give 200 - 50 × tan 45 = 150. Otherwise Y = CrossMeasZ × tan(90 -
                    // Angle), so Angle 60 with CrossMeasZ 50 gives 28.9.
                    if (CompareTools.IsSameValue(nco.Angle, 0.0)) //case 1
                    {
                        Y = tim.H - nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad((90.0 - nco.Bevel)));
                    }
                    else
                    {
                        //case 2
                        Y = nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad((90.0 - nco.Angle)));
                    }

                    break;
                // Uses the same Y rules as side 2.
                case 4: // Right Side
                    FrameId = 2;
                    if (CompareTools.IsSameValue(nco.Angle, 0.0))
                    {
                        Y = tim.H - nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad((90.0 - nco.Bevel)));
                    }
                    else
                    {
                        Y = nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad((90.0 - nco.Angle)));
                    }

                    break;
            }
            X = 0;
            Height = tim.B;
            Angle1 = nco.Angle;
            Angle2 = nco.Bevel;
        }
    }
}
