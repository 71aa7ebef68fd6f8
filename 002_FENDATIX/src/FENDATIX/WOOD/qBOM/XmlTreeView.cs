/*
 * Loads a report-set XML file into WinForms tree nodes. XmlReportSet parses the document and
 * builds one XmlReportBook for each ReportBook element, and each book builds one XmlReport node
 * for each Report element. Every report node keeps its source element, so SetChecked writes the
 * node's check state back into the XML and Save writes it to the file.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace FENDATIX.WOOD.qBOM
{
    public class XmlReport : TreeNode
    {
        private XmlElement Report;

        public XmlReport(XmlElement report, string path)
        {
            Report = report;
            // Name, FileName and Type are required; if one is missing, the indexer returns null
            // and the .Value access throws.
            ReportName = report.Attributes["Name"].Value;
            // path is the report-set folder with its trailing separator, so FileName and Logo
            // become full paths.
            FileName = path + report.Attributes["FileName"].Value;
            Type = Report.Attributes["Type"].Value;

            if (Report.Attributes["Logo"] != null) this.Logo = path + report.Attributes["Logo"].Value;
            if (Report.Attributes["DataObject"] != null) this.DataObject = report.Attributes["DataObject"].Value;
            // The split does no trimming, so "a, b" gives "a" and " b".
            if (Report.Attributes["DataSource"] != null) this.DataSource = report.Attributes["DataSource"].Value.Split(',');
            if (Report.Attributes["IsOrder"] != null) this.IsOrder = report.Attributes["IsOrder"].Value == "true";
            if (Report.HasAttribute("Checked") && Report.Attributes["Checked"].Value == "true") this.Checked = true;

            this.Text = ReportName;

            // Book nodes use image 0; an unknown Type keeps the TreeNode default index.
            switch (Type)
            {
                case "title_report":
                    this.ImageIndex = 1;
                    this.SelectedImageIndex = 1;
                    break;
                case "table_report":
                    this.ImageIndex = 2;
                    this.SelectedImageIndex = 2;
                    break;
                case "picture_report":
                    this.ImageIndex = 3;
                    this.SelectedImageIndex = 3;
                    break;
            }
        }

        public void SetChecked()
        {
            Report.SetAttribute("Checked", this.Checked ? "true" : "false");
        }

        public string ReportName { get; set; }
        public string FileName { get; set; }
        public string Type { get; set; }
        public string Logo { get; set; }
        public string DataObject { get; set; }
        public string[] DataSource { get; set; }
        public bool IsOrder { get; set; }
    }

    public class XmlReportBook : TreeNode
    {
        public XmlReportBook(XmlElement book, string path)
        {
            Reports = new List<XmlReport>();
            BookName = book.Attributes["Name"].Value;

            // GetElementsByTagName matches every descendant Report, not only direct children.
            foreach (XmlElement report in book.GetElementsByTagName("Report"))
            {
                Reports.Add(new XmlReport(report, path));
            }

            this.Text = BookName;
            this.ImageIndex = 0;

            foreach (var rep in Reports)
            {
                this.Nodes.Add(rep);
            }
        }

        public string BookName { get; set; }
        public List<XmlReport> Reports { get; set; }
    }

    public class XmlReportSet : XmlDocument
    {
        string filepath;
        string fileName;
        public XmlReportSet(string filename)
        {
            if (File.Exists(filename))
            {
                fileName = filename;
                this.Load(filename);
                // Drops the last eight characters, which is the length of a name like "info.xml",
                // so "D:\r\info.xml" becomes "D:\r\". A name shorter than eight characters makes
                // Remove throw.
                filepath = filename.Remove(filename.Length - 8);
                Books = new List<XmlReportBook>();
                // Only the first ReportSet element supplies ReportSetName; a file without one
                // throws here.
                XmlElement main = (XmlElement)this.GetElementsByTagName("ReportSet")[0];
                ReportSetName = main.Attributes["Name"].Value;

                foreach (XmlElement book in this.GetElementsByTagName("ReportBook"))
                {
                    Books.Add(new XmlReportBook(book, filepath));
                }
            }
            else
            {
                throw new Exception("Nebyl nalezen info.xml");
            }
        }

        public void Save()
        {
            // Writes to the path given at construction, including any changes made by SetChecked.
            this.Save(fileName);
        }

        public string ReportSetName { get; set; }
        public List<XmlReportBook> Books { get; set; }
        public string FilePath { get; set; }
    }
}
