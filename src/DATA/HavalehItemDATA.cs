/*
 * One line of a HavalehDATA, tied back to its header only by the HavalehId value it holds. It also
 * carries product, AnbarId, unit, quantity and price fields. All of them are stored values: Few,
 * FewInUOM, Price, SubTotalPrice and TotalPrice are not computed from each other, so any
 * arithmetic among them must happen before assignment.
 */
namespace SoldeNia.MODEL.DATA
{
    public class HavalehItemDATA
    {
        int _HavalehItemId;
        int _HavalehId;
        /// <summary>
        /// AnbarId is held per line, so lines under one header can each name a different AnbarId.
        /// </summary>
        int _AnbarId;
        /// <summary>
        /// Both ProductId and ProductCode are kept, and nothing here checks that the code matches
        /// the id.
        /// </summary>
        int _ProductId;
        string _ProductCode;
        /// <summary>
        /// BaseUOMId and UOMId are separate ints, and FewInUOM and Few are separate decimals. The
        /// class does no conversion between units.
        /// </summary>
        int _BaseUOMId;
        int _UOMId;
        decimal _FewInUOM;
        decimal _Few;
        decimal _Price;
        decimal _SubTotalPrice;
        decimal _TotalPrice;
        string _Description;
        /// <summary>
        /// PurchasePrice and AvePurchasePrice are carried per line in addition to Price, and each
        /// defaults to 0.
        /// </summary>
        decimal _PurchasePrice;
        decimal _AvePurchasePrice;

        #region property
        public int HavalehItemId
        {
            get { return _HavalehItemId; }
            set { _HavalehItemId = value; }
        }

        public int HavalehId
        {
            get { return _HavalehId; }
            set { _HavalehId = value; }
        }

        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }

        public int BaseUOMId
        {
            get { return _BaseUOMId; }
            set { _BaseUOMId = value; }
        }

        public int UOMId
        {
            get { return _UOMId; }
            set { _UOMId = value; }
        }

        public decimal FewInUOM
        {
            get { return _FewInUOM; }
            set { _FewInUOM = value; }
        }

        public decimal Few
        {
            get { return _Few; }
            set { _Few = value; }
        }

        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public decimal SubTotalPrice
        {
            get { return _SubTotalPrice; }
            set { _SubTotalPrice = value; }
        }

        public decimal TotalPrice
        {
            get { return _TotalPrice; }
            set { _TotalPrice = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public decimal PurchasePrice
        {
            get { return _PurchasePrice; }
            set { _PurchasePrice = value; }
        }

        public decimal AvePurchasePrice
        {
            get { return _AvePurchasePrice; }
            set { _AvePurchasePrice = value; }
        }
        #endregion
    }
}
