using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM.BomDrawing.Tools;

namespace FENDATIX.WOOD.qBOM.BomDrawing
{
    public class BomPlateDrawing
    {
        /// <summary>
        /// The plate's outline with its holes. A plate without outline points is drawn as its
        /// Lenght x H rectangle.
        /// </summary>
        public Image GetPlateImage(Plate plate)
        {
            List<PointF> outline = plate.Shape.Select(p => new PointF((float)p.X, (float)p.Y)).ToList();
            if (outline.Count == 0)
            {
                float l = (float)plate.Lenght, h = (float)plate.H;
                outline = new List<PointF> { new PointF(0, 0), new PointF(l, 0), new PointF(l, h), new PointF(0, h) };
            }
            return OutlineDrawing.Draw(300, 300, outline, plate.Holes.Select(h => (h.X, h.Y, h.Radius)));
        }
    }
}
