using FENDATIX.WOOD.BOMInterfaces.bom.items;

namespace SELDAREX.NCData.HaMCSV
{
    public partial class cHaMData
    {
        /// <summary>
        /// Takes the timber's length and the amount to cut, then runs the side step and the top
        /// step, in that order; false when either fails, and the line is then not written.
        /// </summary>
        public bool setTimber(Timber tim, int copies, bool joined)
        {
            DL = tim.Length;
            TA = copies;
            return setSidaData(tim) && setTopData(tim);
        }
    }
}
