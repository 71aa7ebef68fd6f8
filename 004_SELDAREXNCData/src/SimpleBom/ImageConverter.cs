using System.Drawing;
using System.IO;

namespace SimpleBom
{
    public static class ImageConverter
    {
        /// <summary>
        /// The picture that the index tables keep as bytes; no bytes give no picture.
        /// </summary>
        public static Image byteArrayToImage(byte[] bytes)
        {
            if (bytes == null) return null;
            return Image.FromStream(new MemoryStream(bytes));
        }
    }
}
