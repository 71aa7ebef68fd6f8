/*
 * Scales a closed outline, given in part units with y pointing up, into a white bitmap of the
 * requested size, then draws each hole as a circle in the same mapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FENDATIX.WOOD.qBOM.BomDrawing.Tools
{
    /// <summary>
    /// Draws an outline given in part coordinates (y up) with its holes, scaled to fit a picture.
    /// </summary>
    internal static class OutlineDrawing
    {
        public static Image Draw(int width, int height, IList<PointF> outline, IEnumerable<(double X, double Y, double R)> holes)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // With fewer than two points nothing is drawn, holes included, and the picture
                // stays blank white.
                if (outline.Count > 1)
                {
                    const float margin = 10;
                    float minX = outline.Min(p => p.X), maxX = outline.Max(p => p.X);
                    float minY = outline.Min(p => p.Y), maxY = outline.Max(p => p.Y);
                    // One scale serves both axes, which keeps proportions, and the 1e-3 floor
                    // avoids division by zero. Example: a 2000 by 1000 outline in 300 by 300 gives
                    // min(280/2000, 280/1000) = 0.14.
                    float scale = Math.Min((width - 2 * margin) / Math.Max(maxX - minX, 1e-3f), (height - 2 * margin) / Math.Max(maxY - minY, 1e-3f));
                    // Flips y: at scale 0.14 in a 300 by 300 picture, point (2000, 1000) maps to
                    // (290, 150).
                    Func<float, float, PointF> map = (x, y) => new PointF(margin + (x - minX) * scale, height - margin - (y - minY) * scale);
                    g.DrawPolygon(Pens.Black, outline.Select(p => map(p.X, p.Y)).ToArray());
                    foreach (var h in holes)
                    {
                        PointF c = map((float)h.X, (float)h.Y);
                        float r = (float)h.R * scale;
                        g.DrawEllipse(Pens.Black, c.X - r, c.Y - r, 2 * r, 2 * r);
                    }
                }
            }
            return bmp;
        }
    }
}
