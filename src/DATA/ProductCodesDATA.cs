/*
 * Stores one ProductCode string for a ProductId and AnbarId pair under its own ProductCodeId. One
 * product can therefore carry several codes, one record each, and uniqueness is not checked here.
 */
namespace SoldeNia.MODEL.DATA
{
    public class ProductCodesDATA
    {
        int _ProductCodeId;
        int _ProductId;
        int _AnbarId;
        string _ProductCode;

        #region Properties
        public int ProductCodeId
        {
            get { return _ProductCodeId; }
            set { _ProductCodeId = value; }
        }

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }
        #endregion
    }
}
