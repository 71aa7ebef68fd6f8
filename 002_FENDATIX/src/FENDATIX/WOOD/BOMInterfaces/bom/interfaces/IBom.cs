using FENDATIX.WOOD.BOMInterfaces.bom.dataset;

namespace FENDATIX.WOOD.BOMInterfaces.bom.interfaces
{
    /// <summary>
    /// The bill of materials as the window and the exporters read it.
    /// </summary>
    public interface IBom
    {
        void SetData(BomDataSet dataset);
        BomDataSet GetData();
        string DataVersion();
        void NormaliseData();
    }
}
