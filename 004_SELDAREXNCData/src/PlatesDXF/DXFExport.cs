using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace SELDAREX.NCData.PlatesDXF
{
    /// <summary>
    /// Builds the DXF entities of one plate, which GeneratePlateDataDXF puts into the template in
    /// place of $ENTITYREPLACEMENTPART$.
    /// </summary>
    public class DXFExport
    {
        /// <summary>
        /// The outline from PointsStr (x and y in turn) as a closed polyline, and each hole from
        /// HolesStr (x, y and radius in turn) as a circle, all on layer 0. A plate without outline
        /// points gives null.
        /// </summary>
        public string CreateDXFEntityRecord(BomDataSet.PlateRow plate)
        {
            List<double> points = Numbers(plate.PointsStr);
            if (points.Count < 2) return null;
            List<string> lines = new List<string> { "0", "POLYLINE", "8", "0", "66", "1", "10", "0.0", "20", "0.0", "30", "0.0", "70", "1" };
            for (int i = 0; i + 1 < points.Count; i += 2)
            {
                lines.AddRange(new[] { "0", "VERTEX", "8", "0", "10", Text(points[i]), "20", Text(points[i + 1]), "30", "0.0" });
            }
            lines.AddRange(new[] { "0", "SEQEND", "8", "0" });
            List<double> holes = Numbers(plate.Field<string>("HolesStr"));
            for (int i = 0; i + 2 < holes.Count; i += 3)
            {
                lines.AddRange(new[] { "0", "CIRCLE", "8", "0", "10", Text(holes[i]), "20", Text(holes[i + 1]), "30", "0.0", "40", Text(holes[i + 2]) });
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static List<double> Numbers(string text)
        {
            if (string.IsNullOrEmpty(text)) return new List<double>();
            return text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToList();
        }

        private static string Text(double value)
        {
            return value.ToString("0.0###", CultureInfo.InvariantCulture);
        }
    }
}
