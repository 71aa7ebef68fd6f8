/*
 * A point in space; Distance gives the straight-line length to another, so (0,0,0) to (3,4,0)
 * gives 5.
 */
using System;

namespace SELDAREX.NCData.Tools
{
    public class Point3d
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Distance(Point3d other)
        {
            double dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }
}
