/*
 * Holds one bank account record as a plain property bag with no validation. It has ids for the
 * account, the bank and the customer, and the branch and account numbers. It also has Col_Code,
 * Moien_Code and Tafzili_Code; the flags Jari_Hasaneh, Pos_Connected, IsActive and HasShaba; and
 * CartNumber, SahebHesab and Shaba strings.
 */
namespace SoldeNia.MODEL.DATA
{
    public class BankAccountsDATA
    {
        #region Ctor
        public BankAccountsDATA()
        {
        }
        #endregion

        #region Properties
        private int _AccountId;
        public int AccountId
        {
            get { return _AccountId; }
            set { _AccountId = value; }
        }

        private int _BankId;
        public int BankId
        {
            get { return _BankId; }
            set { _BankId = value; }
        }

        /// <summary>
        /// CustomerId is a plain int, and an object with no customer assigned carries 0.
        /// </summary>
        private int _CustomerId;

        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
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

        /// <summary>
        /// AccountNumber, BranchNumber and CartNumber are strings, so leading zeros and separators
        /// are kept exactly as given.
        /// </summary>
        private string _AccountNumber;
        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { _AccountNumber = value; }
        }

        /// <summary>
        /// Col_Code, Moien_Code and Tafzili_Code are independent strings. Nothing here checks that
        /// they form a valid combination or are non-empty.
        /// </summary>
        private string _Col_Code;
        public string Col_Code
        {
            get { return _Col_Code; }
            set { _Col_Code = value; }
        }

        private string _Moien_Code;
        public string Moien_Code
        {
            get { return _Moien_Code; }
            set { _Moien_Code = value; }
        }

        private string _Tafzili_Code;
        public string Tafzili_Code
        {
            get { return _Tafzili_Code; }
            set { _Tafzili_Code = value; }
        }

        private bool _Jari_Hasaneh;
        public bool Jari_Hasaneh
        {
            get { return _Jari_Hasaneh; }
            set { _Jari_Hasaneh = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private bool _Pos_Connected;
        public bool Pos_Connected
        {
            get { return _Pos_Connected; }
            set { _Pos_Connected = value; }
        }

        /// <summary>
        /// IsActive starts false on a new object, so an account reads as inactive until the flag is
        /// set.
        /// </summary>
        private bool _IsActive;
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        private string _CartNumber;
        public string CartNumber
        {
            get { return _CartNumber; }
            set { _CartNumber = value; }
        }

        private string _SahebHesab;
        public string SahebHesab
        {
            get { return _SahebHesab; }
            set { _SahebHesab = value; }
        }

        /// <summary>
        /// HasShaba is not derived from Shaba. The flag can be false while Shaba holds text, or
        /// true while Shaba is null.
        /// </summary>
        private bool _HasShaba;

        public bool HasShaba
        {
            get { return _HasShaba; }
            set { _HasShaba = value; }
        }

        private string _Shaba;

        public string Shaba
        {
            get { return _Shaba; }
            set { _Shaba = value; }
        }
        #endregion
    }
}
