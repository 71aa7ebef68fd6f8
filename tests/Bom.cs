/*
 * Reads data/bom.xml from beside the test binaries into a BomDataSet, using the schema stored in
 * the file, and wraps it in a qBom for tests that work through that class.
 */
using System;
using System.Data;
using System.IO;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.qBOM;

namespace NCData.Tests
{
    /// <summary>
    /// The test BOM file (data/bom.xml), read the way Program reads it.
    /// </summary>
    static class Bom
    {
        public static string File
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "bom.xml"); }
        }

        public static BomDataSet Read()
        {
            var ds = new BomDataSet();
            ds.ReadXml(File, XmlReadMode.ReadSchema);
            return ds;
        }

        public static qBom Load(bool normalise = true)
        {
            var bom = new qBom();
            bom.SetData(Read());
            // Load(false) skips NormaliseData, for tests that need the data exactly as read.
            if (normalise) bom.NormaliseData();
            return bom;
        }
    }
}
