/*
 * Links a CustomerId to an AndroidCustomerInWeekId under its own item id. All three are plain
 * settable ints that default to 0.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidCustomerInWeekItemsDATA
    {
        #region Ctor
        public AndroidCustomerInWeekItemsDATA()
        {
        }
        #endregion

        #region Properties
        private int _AndroidCustomerInWeekItemsId;
        public int AndroidCustomerInWeekItemsId
        {
            get { return _AndroidCustomerInWeekItemsId; }
            set { _AndroidCustomerInWeekItemsId = value; }
        }

        /// <summary>
        /// Has the same name and type as the key of AndroidCustomerInWeekDATA. Nothing here stops
        /// several items sharing one value or pointing at an id that does not exist.
        /// </summary>
        private int _AndroidCustomerInWeekId;
        public int AndroidCustomerInWeekId
        {
            get { return _AndroidCustomerInWeekId; }
            set { _AndroidCustomerInWeekId = value; }
        }

        private int _CustomerId;
        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        #endregion
    }
}
