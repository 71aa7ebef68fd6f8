// Stand-in for FastReport's Report (a report renderer, not rebuilt here). Load reads the report
// file, RegisterData keeps the data set, and Show opens a plain window that lists each registered
// table with its row count.
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace FastReport
{
    public class Report : Component
    {
        private string reportFile;
        private DataSet data;

        public void Load(string fileName)
        {
            new XmlDocument().Load(fileName);
            reportFile = fileName;
        }

        public void RegisterData(DataSet data)
        {
            this.data = data;
        }

        public void Show()
        {
            var list = new ListBox { Dock = DockStyle.Fill };
            if (data != null)
            {
                foreach (DataTable table in data.Tables)
                {
                    list.Items.Add(table.TableName + ": " + table.Rows.Count);
                }
            }
            var window = new Form { Text = reportFile, Width = 400, Height = 400 };
            window.Controls.Add(list);
            window.ShowDialog();
        }
    }
}
