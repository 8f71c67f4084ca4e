/*
 * Pairs a BankId with a BankName as a plain record. A new BanksDATA starts with id 0 and a null
 * name and accepts any value.
 */
namespace SoldeNia.MODEL.DATA
{
    public class BanksDATA
    {
        #region Ctor
        public BanksDATA()
        {
        }
        #endregion

        #region Properties
        private int _BankId;
        public int BankId
        {
            get { return _BankId; }
            set { _BankId = value; }
        }

        private string _BankName;
        public string BankName
        {
            get { return _BankName; }
            set { _BankName = value; }
        }
        #endregion
    }
}
