/*
 * A plain settable record, filled field by field by Timber.ParseTimber. BtlExport dispatches on
 * OperationType (-1, 1, 2, 3), and BTLSaw and BTLLongitudinalCut read Orientation, ReferenceSide,
 * Angle, Bevel and the three measures.
 */
namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    /// <summary>
    /// One stored NC operation of a timber (a row of the TimberNCOperation table).
    /// </summary>
    public class TimberNCOperation
    {
        public int OperationType { get; set; }
        public int ReferenceSide { get; set; }
        public int Orientation { get; set; }
        public double LengthX { get; set; }
        public double CrossMeasY { get; set; }
        public double CrossMeasZ { get; set; }
        public double Angle { get; set; }
        public double Bevel { get; set; }
        public double Rotation { get; set; }
        public double TopAngle { get; set; }
        public double Length { get; set; }
        public double HoleDepth { get; set; }
        public double DrillDiam { get; set; }
        public bool OpenLap { get; set; }
    }
}
