/*
 * Draws a timber's cross-section points into a 150 by 150 picture through OutlineDrawing, with no
 * holes; with fewer than two points the picture stays blank white.
 */
using System.Drawing;
using System.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM.BomDrawing.Tools;

namespace FENDATIX.WOOD.qBOM.BomDrawing
{
    public class BomTimberCSDrawing
    {
        /// <summary>
        /// The cross-section outline of the timber.
        /// </summary>
        public Image GetTimberCSImage(Timber timber)
        {
            return OutlineDrawing.Draw(150, 150, timber.CSShape.Select(p => new PointF((float)p.X, (float)p.Y)).ToList(), Enumerable.Empty<(double, double, double)>());
        }
    }
}
