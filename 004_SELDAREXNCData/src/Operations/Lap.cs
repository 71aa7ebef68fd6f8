/*
 * Serves as the base for lap operations, holding five points that subclasses such as ClosedLap set
 * up in their own constructors.
 */
using SELDAREX.NCData.Tools;
using FENDATIX.WOOD.BOMInterfaces.bom.items;

namespace SELDAREX.NCData.Operations
{
    class Lap
    {
        // Point defintion is common to all Lap type

        #region Properties
        public Point3d BasePoint { get; set; }
        public Point3d MBRPoint { get; set; }
        public Point3d MBLPoint { get; set; }
        public Point3d MURPoint { get; set; }

        public Point3d MULPoint { get; set; }
        #endregion

        /// <summary>
        /// Only creates fresh points for subclasses to write coordinates into; tim and nco are not
        /// read here.
        /// </summary>
        public Lap(Timber tim,TimberNCOperation nco)
        {
            BasePoint = new Point3d();
            MBRPoint = new Point3d();
            MBLPoint = new Point3d();
            MURPoint = new Point3d();
            MULPoint = new Point3d();

        }
    }
}
