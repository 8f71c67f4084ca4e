/*
 * Describes one check tied to an InvoiceId as plain settable properties. It holds BackNumber,
 * SodoorDate and SarresidDate as text, bank and branch details, account and check numbers, Price,
 * Comment and CustomerSourceId.
 */
namespace SoldeNia.MODEL.DATA
{
    /// <summary>
    /// Shares most field names with AndroidGetFromCustomerCheckDATA but has no inheritance link, so
    /// a change to one class does not reach the other.
    /// </summary>
    public class CheckDATA
    {
        #region Ctor
        public CheckDATA()
        {
        }
        #endregion

        #region Properties
        private int _CheckId;
        public int CheckId
        {
            get { return _CheckId; }
            set { _CheckId = value; }
        }

        /// <summary>
        /// Has the same name and type as AndroidInvoiceDATA.InvoiceId. Several checks may carry one
        /// invoice id, since nothing makes it unique.
        /// </summary>
        private int _InvoiceId;
        public int InvoiceId
        {
            get { return _InvoiceId; }
            set { _InvoiceId = value; }
        }

        /// <summary>
        /// BackNumber is an int, so unlike CheckNumber it cannot keep leading zeros or letters.
        /// </summary>
        private int _BackNumber;
        public int BackNumber
        {
            get { return _BackNumber; }
            set { _BackNumber = value; }
        }

        /// <summary>
        /// Both dates are strings with no parsing, so comparing them compares text.
        /// </summary>
        private string _SodoorDate;
        public string SodoorDate
        {
            get { return _SodoorDate; }
            set { _SodoorDate = value; }
        }

        private string _SarresidDate;
        public string SarresidDate
        {
            get { return _SarresidDate; }
            set { _SarresidDate = value; }
        }

        private int _BankId;
        public int BankId
        {
            get { return _BankId; }
            set { _BankId = value; }
        }

        private string _AccountNumber;
        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { _AccountNumber = value; }
        }

        private string _BranchName;
        public string BranchName
        {
            get { return _BranchName; }
            set { _BranchName = value; }
        }

        private string _BranchNumber;
        public string BranchNumber
        {
            get { return _BranchNumber; }
            set { _BranchNumber = value; }
        }

        private string _CheckNumber;
        public string CheckNumber
        {
            get { return _CheckNumber; }
            set { _CheckNumber = value; }
        }

        private decimal _Price;
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        private string _Comment;
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        /// <summary>
        /// CustomerSourceId is a plain int that defaults to 0, with no link enforced here.
        /// </summary>
        private int _CustomerSourceId;

        public int CustomerSourceId
        {
            get { return _CustomerSourceId; }
            set { _CustomerSourceId = value; }
        }
        #endregion
    }
}
