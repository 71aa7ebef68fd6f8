using FENDATIX.WOOD.BOMInterfaces.bom.items;

namespace SELDAREX.NCData.EasyStopCSV
{
    public partial class cEasyStopData
    {
        /// <summary>
        /// Takes the timber's code as its id, its section ("HxB", as the window names it) as the
        /// part name, its length and the amount to cut, then runs the side step and the top step,
        /// in that order; false when either fails, and the line is then not written.
        /// </summary>
        public bool setTimber(Timber tim, int copies, bool joined)
        {
            tid = tim.Code;
            pn = string.Format("{0:0}x{1:0}", tim.H, tim.B);
            DL = tim.Length;
            TA = copies;
            return setSidaData(tim) && setTopData(tim);
        }
    }
}
