/*
 * Holds one line of a Havaleh: the parent HavalehId, the AnbarId, the product by id and code, the
 * BaseUOMId and UOMId, and the two quantities FewInUOM and Few.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidHavalehItemDATA
    {
        #region Ctor
        public AndroidHavalehItemDATA()
        {
        }
        #endregion

        #region Properties
        private int _HavalehItemId;
        public int HavalehItemId
        {
            get { return _HavalehItemId; }
            set { _HavalehItemId = value; }
        }

        private int _HavalehId;
        public int HavalehId
        {
            get { return _HavalehId; }
            set { _HavalehId = value; }
        }

        private int _AnbarId;
        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        private int _ProductId;
        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        /// <summary>
        /// ProductCode is stored beside ProductId without any check that the two refer to the same
        /// product.
        /// </summary>
        private string _ProductCode;
        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }

        private int _BaseUOMId;
        public int BaseUOMId
        {
            get { return _BaseUOMId; }
            set { _BaseUOMId = value; }
        }

        private int _UOMId;
        public int UOMId
        {
            get { return _UOMId; }
            set { _UOMId = value; }
        }

        /// <summary>
        /// FewInUOM and Few are independent decimals. No conversion between UOMId and BaseUOMId
        /// happens here, so the caller must set both quantities, and they can disagree.
        /// </summary>
        private decimal _FewInUOM;
        public decimal FewInUOM
        {
            get { return _FewInUOM; }
            set { _FewInUOM = value; }
        }

        private decimal _Few;
        public decimal Few
        {
            get { return _Few; }
            set { _Few = value; }
        }
        #endregion
    }
}
