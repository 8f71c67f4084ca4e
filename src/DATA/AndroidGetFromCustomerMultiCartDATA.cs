/*
 * Represents one line of a GetFromCustomer record: a BankAccountIdForCart and a Price, keyed by
 * its own id.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidGetFromCustomerMultiCartDATA
    {
        #region Ctor
        public AndroidGetFromCustomerMultiCartDATA()
        {
        }
        #endregion

        #region Properties
        private int _GetFromCustomerMultiCartId;
        public int GetFromCustomerMultiCartId
        {
            get { return _GetFromCustomerMultiCartId; }
            set { _GetFromCustomerMultiCartId = value; }
        }

        /// <summary>
        /// Nothing here keeps GetFromCustomerId unique, so several lines can share it. The class
        /// does not add their Price values into any total.
        /// </summary>
        private int _GetFromCustomerId;
        public int GetFromCustomerId
        {
            get { return _GetFromCustomerId; }
            set { _GetFromCustomerId = value; }
        }

        private int _BankAccountIdForCart;
        public int BankAccountIdForCart
        {
            get { return _BankAccountIdForCart; }
            set { _BankAccountIdForCart = value; }
        }

        private decimal _Price;

        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        #endregion
    }
}
