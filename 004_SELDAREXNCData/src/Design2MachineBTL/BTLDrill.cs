/*
 * Turns a timber NC drilling operation into a drill record, setting reference plane, start point,
 * angles, diameter and depth once in the constructor. Only reference sides 2 and 3 set a plane ID;
 * any other side leaves it at 0.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace SELDAREX.NCData.Design2MachineBTL
{
    public class BTLDrill
    {
        public int ReferencePlaneID { get; set; } 
        public double StartX  { get; set; }
        public double StartY { get; set; }
        public double Angle { get; set; }
        public double Inclination { get; set; }
        public double Diameter { get; set; }
        public double Depth { get; set; }

        public string DepthLimited { get; set; } = "no";

        public BTLDrill(Timber tim, TimberNCOperation nco)
        {
            switch (nco.ReferenceSide)
            {
                case 2:
                    ReferencePlaneID = 2;
                    // A zero hole depth becomes the full timber B (side 2) or H (side 3), and is
                    // written back into nco, so the caller's operation object changes too.
                    if (nco.HoleDepth == 0)
                    {
                        nco.HoleDepth = tim.B;
                    }
                    break;
                case 3:
                    ReferencePlaneID = 3;
                    if (nco.HoleDepth == 0)
                    {
                        nco.HoleDepth = tim.H;
                    }
                    break;
            }
            StartX = nco.LengthX;
            StartY = nco.CrossMeasY;
            Angle = nco.Angle;
            // Bevel 0 gives inclination 90, bevel -30 gives 60.
            Inclination = 90 + nco.Bevel;
            Diameter = nco.DrillDiam;
            Depth = nco.HoleDepth;

        }
    }
}
