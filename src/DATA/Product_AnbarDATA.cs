/*
 * Holds one Exist quantity for a ProductId and AnbarId pair under its own Product_AnbarId key.
 */
namespace SoldeNia.MODEL.DATA
{
    public class Product_AnbarDATA
    {
        int _Product_AnbarId;
        int _ProductId;
        int _AnbarId;
        /// <summary>
        /// Exist is a decimal with no lower bound here, so negative or fractional values are kept
        /// as given.
        /// </summary>
        decimal _Exist;

        #region Properties
        public int Product_AnbarId
        {
            get { return _Product_AnbarId; }
            set { _Product_AnbarId = value; }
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

        public decimal Exist
        {
            get { return _Exist; }
            set { _Exist = value; }
        }
        #endregion
    }
}
