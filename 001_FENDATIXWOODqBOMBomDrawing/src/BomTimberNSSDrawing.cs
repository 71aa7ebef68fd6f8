using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM.BomDrawing.Tools;

namespace FENDATIX.WOOD.qBOM.BomDrawing
{
    /// <summary>
    /// A view of a timber that is not a straight section with two ends: its stored shape.
    /// </summary>
    public class BomTimberNSSDrawing
    {
        public Image GetTimberNSSImage(Timber timber, List<ObjShape> shape, List<ObjDim> dims, List<TimberHole> holes)
        {
            return OutlineDrawing.Draw(400, 100, shape.Select(p => new PointF((float)p.X, (float)p.Y)).ToList(), holes.Select(h => (h.X, h.Y, h.Radius)));
        }
    }
}
