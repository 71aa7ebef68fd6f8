/*
 * Holds one plate as a settable record: its height, length, rectangle flag, id, and the lists of
 * outline points, holes and dimensions. The constructor stores these lists by reference, so the
 * plate and the caller share the same list objects.
 */
using System.Collections.Generic;

namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    /// <summary>
    /// A plate as qBom draws it: its size, outline, holes and dimensions.
    /// </summary>
    public class Plate
    {
        public Plate(string artNr, string code, double b, double h, double lenght, short copies, int isRect, string plateId, int refIDx, string s, List<ObjShape> shape, List<PlateHole> holes, List<ObjDim> ordDims)
        {
            H = h;
            Lenght = lenght;
            IsRect = isRect;
            PlateId = plateId;
            Shape = shape;
            Holes = holes;
            OrdDims = ordDims;
        }

        public double H { get; set; }
        public double Lenght { get; set; }
        public int IsRect { get; set; }
        public string PlateId { get; set; }
        public List<ObjShape> Shape { get; set; }
        public List<PlateHole> Holes { get; set; }
        public List<ObjDim> OrdDims { get; set; }
    }
}
