/*
 * Turns one TimberRow of the BOM data set into a Timber that the exporters read. ParseTimber
 * copies the scalar columns and builds the four ends with ParseEnd. It turns the comma-separated
 * point and hole strings into lists through ParseNumbers and copies each related NC operation row
 * into a TimberNCOperation. The dimension lists and the side hole list start empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    /// <summary>
    /// A timber as the exporters read it: its section, length, four ends (angles in degrees),
    /// shapes, holes and stored NC operations.
    /// </summary>
    public class Timber
    {
        public string Code { get; set; }
        public double H { get; set; }
        public double B { get; set; }
        public double Length { get; set; }
        public TimberEnd SideLeftEnd { get; set; }
        public TimberEnd SideRightEnd { get; set; }
        public TimberEnd TopLeftEnd { get; set; }
        public TimberEnd TopRightEnd { get; set; }
        public List<ObjShape> TopShape { get; set; }
        public List<ObjShape> SideShape { get; set; }
        public List<ObjShape> CSShape { get; set; }
        public List<ObjDim> TopShapeDims { get; set; }
        public List<ObjDim> SideShapeDims { get; set; }
        public List<ObjDim> CSShapeDims { get; set; }
        public List<TimberHole> TopShapeHoles { get; set; }
        public List<TimberHole> SideShapeHoles { get; set; }
        public List<TimberNCOperation> NCOperations { get; set; }

        /// <summary>
        /// Builds the timber from its row. The data set keeps the end angles in radians; the
        /// timber has them in degrees. A point string holds x and y in turn, a hole string x, y
        /// and radius in turn, comma-separated with a point as decimal sign.
        /// </summary>
        public static Timber ParseTimber(BomDataSet.TimberRow row)
        {
            Timber tim = new Timber();
            tim.Code = row.Code;
            tim.H = row.H;
            tim.B = row.B;
            tim.Length = row.Length;
            // Each prefix selects the column set of one end, e.g. "SL_" reads SL_EndCode, SL_Alfa,
            // SL_Beta and so on.
            tim.SideLeftEnd = ParseEnd(row, "SL_");
            tim.SideRightEnd = ParseEnd(row, "SR_");
            tim.TopLeftEnd = ParseEnd(row, "TL_");
            tim.TopRightEnd = ParseEnd(row, "TR_");
            tim.TopShape = ParseShape(row, "TopPointStr");
            tim.SideShape = ParseShape(row, "SidePointStr");
            tim.CSShape = ParseShape(row, "CSPointStr");
            tim.TopShapeDims = new List<ObjDim>();
            tim.SideShapeDims = new List<ObjDim>();
            tim.CSShapeDims = new List<ObjDim>();
            // All holes of the row go to the top shape; the side hole list stays empty.
            List<double> h = ParseNumbers(row.Field<string>("HolesStr"));
            tim.TopShapeHoles = new List<TimberHole>();
            // Holes take three numbers each, and one or two trailing numbers are dropped:
            // "10,20,5,30" gives one hole at 10, 20 with radius 5.
            for (int i = 0; i + 2 < h.Count; i += 3)
            {
                tim.TopShapeHoles.Add(new TimberHole { X = h[i], Y = h[i + 1], Radius = h[i + 2] });
            }
            tim.SideShapeHoles = new List<TimberHole>();
            // Related rows are copied field by field, in the order GetTimberNCOperationRows
            // returns them, so later edits to this list do not reach the data set.
            tim.NCOperations = row.GetTimberNCOperationRows().Select(o => new TimberNCOperation
            {
                OperationType = o.OperationType,
                ReferenceSide = o.ReferenceSide,
                Orientation = o.Orientation,
                LengthX = o.LengthX,
                CrossMeasY = o.CrossMeasY,
                CrossMeasZ = o.CrossMeasZ,
                Angle = o.Angle,
                Bevel = o.Bevel,
                Rotation = o.Rotation,
                TopAngle = o.TopAngle,
                Length = o.Length,
                HoleDepth = o.HoleDepth,
                DrillDiam = o.DrillDiam,
                OpenLap = o.OpenLap
            }).ToList();
            return tim;
        }

        private static TimberEnd ParseEnd(DataRow row, string prefix)
        {
            int code;
            // A null or non-numeric end code leaves code at 0. The double columns are read with
            // Field<double>, which throws if a value is DBNull.
            int.TryParse(row.Field<string>(prefix + "EndCode"), out code);
            return new TimberEnd
            {
                Code = code,
                Alfa = Degrees(row.Field<double>(prefix + "Alfa")),
                Beta = Degrees(row.Field<double>(prefix + "Beta")),
                A = row.Field<double>(prefix + "A"),
                B = row.Field<double>(prefix + "B"),
                C = row.Field<double>(prefix + "C"),
                D = row.Field<double>(prefix + "D"),
                Inclin = Degrees(row.Field<double>(prefix + "Inclin"))
            };
        }

        /// <summary>
        /// π/2 becomes 90.
        /// </summary>
        private static double Degrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        private static List<ObjShape> ParseShape(BomDataSet.TimberRow row, string column)
        {
            List<double> p = ParseNumbers(row.Field<string>(column));
            List<ObjShape> shape = new List<ObjShape>();
            // Points take two numbers each, and a trailing odd number is dropped: "0,0,2400,0"
            // gives (0,0) and (2400,0), with ids and orders 0 and 1.
            for (int i = 0; i + 1 < p.Count; i += 2)
            {
                shape.Add(new ObjShape(i / 2, row.TimberId, p[i], p[i + 1], i / 2, 0));
            }
            return shape;
        }

        /// <summary>
        /// Null or empty text gives an empty list. Otherwise each comma-separated piece is parsed
        /// with the invariant culture, so "1.5" is 1.5. An empty piece, such as the one after a
        /// trailing comma, or any other unparsable piece throws a FormatException.
        /// </summary>
        private static List<double> ParseNumbers(string text)
        {
            if (string.IsNullOrEmpty(text)) return new List<double>();
            return text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToList();
        }
    }
}
