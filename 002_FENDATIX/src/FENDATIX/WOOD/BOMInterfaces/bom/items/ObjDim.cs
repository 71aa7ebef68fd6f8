namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    /// <summary>
    /// A dimension on one side of a plate. Two dims are equal when plate, side and value are.
    /// </summary>
    public class ObjDim
    {
        public ObjDim(string plateId, int side, int value)
        {
            PlateId = plateId;
            Side = side;
            Value = value;
        }

        public string PlateId { get; private set; }
        public int Side { get; private set; }
        public int Value { get; private set; }

        public override bool Equals(object obj)
        {
            ObjDim other = obj as ObjDim;
            return other != null && other.PlateId == PlateId && other.Side == Side && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return (PlateId ?? "").GetHashCode() ^ (Side * 397) ^ Value;
        }
    }
}
