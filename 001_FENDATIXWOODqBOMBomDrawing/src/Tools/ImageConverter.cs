using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FENDATIX.WOOD.qBOM.BomDrawing.Tools
{
    public static class ImageConverter
    {
        /// <summary>
        /// The picture as PNG bytes, the form in which the index tables keep it.
        /// </summary>
        public static byte[] imageToByteArray(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
