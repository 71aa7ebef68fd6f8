/*
 * A hole of a plate, given by X, Y and Radius, each of which can be changed after construction.
 */
namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    public class PlateHole
    {
        public PlateHole(string plateId, int holeN, double x, double y, double radius, int holeOrder)
        {
            X = x;
            Y = y;
            Radius = radius;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Radius { get; set; }
    }
}
