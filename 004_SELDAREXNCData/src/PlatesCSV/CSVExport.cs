/*
 * Writes plate rows as a semicolon-separated CSV: a header naming six columns and up to ten X/Y
 * point pairs, then one line per plate. All text is built in a StringBuilder first, and the file
 * is written only when every row was added. Exceptions are swallowed, and the bool methods return
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;


namespace SELDAREX.NCData.PlatesCSV
{
    public class CSVExport
    {
        string sep = ";";

        public bool CreateCsv(string basedir, string filename, List<BomDataSet.PlateRow> plates)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                CreateCsvHeader(sb);

                if (CreateCsv(sb, plates))
                {
                    // basedir and filename are joined as they are, so basedir needs its trailing
                    // separator; an existing file is overwritten.
                    using (StreamWriter sw = new StreamWriter(basedir + filename))
                    {
                        sw.WriteLine(sb.ToString());
                    }
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        public bool CreateCsv(StringBuilder sb, List<BomDataSet.PlateRow> plates)
        {
            try
            {
                // Commas in PointsStr become column breaks and its dots become the current
                // culture's decimal separator, so "12.5,30" becomes "12,5;30" where the decimal
                // separator is a comma.
                string decSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                foreach (BomDataSet.PlateRow p in plates)
                {
                    string data = p.PointsStr.Replace(",", ";");
                    data = data.Replace(".", decSep);

                    string li = (p.RefIDx + sep + p.Copies  + sep + p.ArtNr + sep + p.Code + sep + p.Lenght + sep + p.H + sep + data);
                    sb.AppendLine(li);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CreateCsvHeader(StringBuilder sb)
        {
            try
            {
                string hdr = "Ibom ID" + ";" +
                "Copies" + ";" +
                "Art NR" + ";" +
                "Code" + ";" + 
                "Length" + ";" +
                "Width" + ";" +
                "X1;Y1;X2;Y2;X3;Y3;X4;Y4;X5;Y5;X6;Y6;X7;Y7;X8;Y8;X9;Y9;X10;Y10";
              
                sb.AppendLine(hdr);
            }
            catch (Exception)
            {
            }
        }
    }
}
