namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    /// <summary>
    /// One point of an outline, in drawing order.
    /// </summary>
    public class ObjShape
    {
        public ObjShape(int id, string plateId, double x, double y, int orderNum, double angle)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}
