using System;
using System.Drawing;
using System.Globalization;

namespace FENDATIX.WOOD.qBOM.BomDrawing
{
    /// <summary>
    /// The side and top views of a straight timber: its outline with the two end cuts, the
    /// section size in the middle and the labels of each end beside it.
    /// </summary>
    public class BomTimberDrawing
    {
        public const string ANGLEFORMAT = "{0:0.#}°";
        public const string LENGHTFORMAT = "{0:0.#}";

        const int Width = 400, Height = 100, Left = 90, Right = 250, Top = 20, Bottom = 80;

        public Image GetTopView(TopEnd left, TopEnd right, double h)
        {
            return DrawView(left.Alpha, right.Alpha, h, g => { left.InsertTextLeft(g); right.InsertTextRight(g); });
        }

        public Image GetSideView(SideEnd left, SideEnd right, double b)
        {
            return DrawView(left.Alpha, right.Alpha, b, g => { left.InsertTextLeft(g); right.InsertTextRight(g); });
        }

        /// <summary>
        /// Each end is cut at its angle (the label, in degrees); an end with no angle, or one of 0
        /// or 90 degrees, is square. The ends' labels are drawn last.
        /// </summary>
        private static Bitmap DrawView(string leftAngle, string rightAngle, double size, Action<Graphics> labels)
        {
            float l = Offset(leftAngle), r = Offset(rightAngle);
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawPolygon(Pens.Black, new[] {
                    new PointF(Left + Math.Max(l, 0), Top), new PointF(Right - Math.Max(r, 0), Top),
                    new PointF(Right + Math.Min(r, 0), Bottom), new PointF(Left - Math.Min(l, 0), Bottom) });
                string text = string.Format(LENGHTFORMAT, size);
                SizeF ts = g.MeasureString(text, BomFonts.Instance.Small);
                g.DrawString(text, BomFonts.Instance.Small, Brushes.Black, (Left + Right - ts.Width) / 2, (Top + Bottom - ts.Height) / 2);
                labels(g);
            }
            return bmp;
        }

        private static float Offset(string angle)
        {
            double deg;
            if (angle == null || !double.TryParse(angle.TrimEnd('°'), NumberStyles.Float, CultureInfo.CurrentCulture, out deg)) return 0;
            double tan = Math.Tan(deg * Math.PI / 180);
            if (Math.Abs(tan) < 1e-6 || Math.Abs(tan) > 1e6) return 0;
            return (float)Math.Max(-40, Math.Min(40, (Bottom - Top) / tan));
        }
    }
}
