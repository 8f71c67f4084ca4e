/*
 * Holds an id and a DayIndex as plain settable ints, both 0 on construction. DayIndex is stored as
 * given, with no range check.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidCustomerInWeekDATA
    {
        #region Ctor
        public AndroidCustomerInWeekDATA()
        {
        }
        #endregion

        #region Properties
        private int _AndroidCustomerInWeekId;
        public int AndroidCustomerInWeekId
        {
            get { return _AndroidCustomerInWeekId; }
            set { _AndroidCustomerInWeekId = value; }
        }

        private int _DayIndex;
        public int DayIndex
        {
            get { return _DayIndex; }
            set { _DayIndex = value; }
        }
        #endregion
    }
}
