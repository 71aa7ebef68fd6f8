namespace FENDATIX.WOOD.BOMInterfaces.bom.items
{
    /// <summary>
    /// One end of a timber, seen from the side or from the top. Alfa, Beta and Inclin are in
    /// degrees; A to D are lengths.
    /// </summary>
    public class TimberEnd
    {
        public int Code { get; set; }
        public double Alfa { get; set; }
        public double Beta { get; set; }
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; }
        public double Inclin { get; set; }
    }
}
