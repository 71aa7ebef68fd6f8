/*
 * A hole of a timber, given by X, Y and Radius.
 */
namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    public class TimberHole
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Radius { get; set; }
    }
}
