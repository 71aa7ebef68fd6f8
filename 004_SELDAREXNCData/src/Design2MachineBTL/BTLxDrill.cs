/*
 * Builds the same drill record as BTLDrill from a timber NC operation, but maps reference side 2
 * to plane 1 and side 3 to plane 4, and never fills in a zero hole depth.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace SELDAREX.NCData.Design2MachineBTL
{
    public class BTLxDrill
    {
        public int ReferencePlaneID { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double Angle { get; set; }
        public double Inclination { get; set; }
        public double Diameter { get; set; }
        public double Depth { get; set; }

        public string DepthLimited { get; set; } = "no";

        public BTLxDrill(Timber tim, TimberNCOperation nco)
        {
            // Sides other than 2 and 3 leave ReferencePlaneID at 0, and a zero HoleDepth stays 0
            // in Depth.
            switch (nco.ReferenceSide)
            {
                case 2:
                    ReferencePlaneID = 1;
                    break;
                case 3:
                    ReferencePlaneID = 4;
                    break;
            }
            StartX = nco.LengthX;
            StartY = nco.CrossMeasY;
            Angle = nco.Angle;
            Inclination = 90 + nco.Bevel;
            Diameter = nco.DrillDiam;
            Depth = nco.HoleDepth;
        }
    }
}
