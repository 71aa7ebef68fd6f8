namespace NCDataImp
{
    /// <summary>
    /// The version of the BOM data an exporter writes for.
    /// </summary>
    public enum DBDataVersion
    {
        dv1_0,
        dv2_0,
        dv3_0,
        dv4_0
    }
}
