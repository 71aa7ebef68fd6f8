/*
 * Supplies one shared set of four Arial fonts, sized in pixels and created on first access to
 * Instance, which later callers then reuse.
 */
using System.Drawing;

namespace FENDATIX.WOOD.qBOM.BomDrawing
{
    public class BomFonts
    {
        static BomFonts instance;
        public static BomFonts Instance
        {
            get
            {
                // The fonts are built only when Instance is first read, not when the class loads.
                if (instance == null)
                {
                    instance = new BomFonts();
                }

                return instance;
            }
        }
        public Font Big;
        public Font Small;
        public Font Big24;
        public Font ExtraSmall;

        /// <summary>
        /// Private, so Instance is the only way to get the fonts.
        /// </summary>
        private BomFonts()
        {
            // GraphicsUnit.Pixel makes each size a pixel height rather than a point size.
            Big = new Font("Arial", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            Small = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            Big24 = new Font("Arial", 24, FontStyle.Regular, GraphicsUnit.Pixel);
            ExtraSmall = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }
}
