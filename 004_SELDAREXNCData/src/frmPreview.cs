/*
 * A window showing one timber picture zoomed to fit. Callers set image and hxb, then call
 * UpdateImage, since setting the fields alone changes nothing on screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SELDAREX.NCData
{
    /// <summary>
    /// Shows one picture of a timber enlarged.
    /// </summary>
    public class frmPreview : Form
    {
        public byte[] image;
        public string hxb;
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public frmPreview()
        {
            Text = "Preview";
            ClientSize = new Size(800, 300);
            Controls.Add(picture);
        }

        public void UpdateImage()
        {
            picture.Image = SimpleBom.ImageConverter.byteArrayToImage(image);
            // Without a section the title stays as it was.
            if (hxb != null) Text = "Preview " + hxb;
        }
    }
}
