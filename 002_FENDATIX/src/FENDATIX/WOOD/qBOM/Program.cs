/*
 * Starts the BOM viewer. It takes a file from the single command-line argument or from an
 * open-file dialog, reads it into a BomDataSet and passes it to a qBom, then shows Form1 modally.
 * Any failure while loading or showing is reported in an error box.
 */
using System;
using System.Windows.Forms;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces;
using SELDAREX.NCData;

namespace FENDATIX.WOOD.qBOM
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string fn = "";
            // One argument is used only if it names an existing file; any other case, including
            // two or more arguments, opens the dialog.
            if (args.Length == 1 && System.IO.File.Exists(args[0]))
            {
                fn = args[0];
            }
            else
            {
                var dialog = new OpenFileDialog();
                dialog.InitialDirectory = @"c:\";
                dialog.Filter = "Evnoria BOM files (.twsbdb)|*.twsbdb|XML BOM files (.xml)|*.xml";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fn = dialog.FileName;
                }
            }

            // Cancelling the dialog leaves fn empty, so the program ends without a window.
            if (fn != "")
            {
                Form1 form = new Form1();
                form.bom = new qBom();
                var ds = new BomDataSet();
                try
                {
                    ds.ReadXml(fn, System.Data.XmlReadMode.ReadSchema);
                    form.fileName = fn;

                    form.bom.SetData(ds);

                    form.ShowDialog();
                }
                catch(Exception e)
                {
                    // The box shows only the exception's source and stack trace, not its message.
                    MessageBox.Show("EVNORIA.3DBIM iBOM error:\n\nSource:" + e.Source + "\n\nStack:\n" + e.StackTrace, "EVNORIA.3DBIM iBOM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
