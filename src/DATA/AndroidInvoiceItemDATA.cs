/*
 * Holds one line of an invoice as plain settable properties; no property is computed from another,
 * and all are stored as assigned. The line has the parent InvoiceId, the AnbarId, the product by
 * id and code, units with two quantities, Price, SubTotalPrice, DiscountPercent, DiscountValue and
 * TotalPrice. It also has two purchase prices, a VasetehId with Porsant and SahmVaseteh, and
 * Maliat and Avarez.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidInvoiceItemDATA
    {
        #region Ctor
        public AndroidInvoiceItemDATA()
        {
        }
        #endregion

        #region Properties
        private int _InvoiceItemId;
        public int InvoiceItemId
        {
            get { return _InvoiceItemId; }
            set { _InvoiceItemId = value; }
        }

        /// <summary>
        /// Has the same name and type as AndroidInvoiceDATA.InvoiceId. Nothing here enforces that a
        /// matching header exists.
        /// </summary>
        private int _InvoiceId;
        public int InvoiceId
        {
            get { return _InvoiceId; }
            set { _InvoiceId = value; }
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
        /// FewInUOM and Few are independent, so switching UOMId does not rescale either quantity.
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

        private decimal _Price;
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        /// <summary>
        /// SubTotalPrice is not computed from Price and a quantity. For example, Price 50 with Few
        /// 3 leaves SubTotalPrice at 0 until it is assigned.
        /// </summary>
        private decimal _SubTotalPrice;
        public decimal SubTotalPrice
        {
            get { return _SubTotalPrice; }
            set { _SubTotalPrice = value; }
        }

        /// <summary>
        /// DiscountPercent and DiscountValue are two separate fields. Changing the percent does not
        /// update the value, and no range such as 0 to 100 is enforced.
        /// </summary>
        private decimal _DiscountPercent;
        public decimal DiscountPercent
        {
            get { return _DiscountPercent; }
            set { _DiscountPercent = value; }
        }

        private decimal _DiscountValue;
        public decimal DiscountValue
        {
            get { return _DiscountValue; }
            set { _DiscountValue = value; }
        }

        private decimal _TotalPrice;
        public decimal TotalPrice
        {
            get { return _TotalPrice; }
            set { _TotalPrice = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// PurchasePrice and AvePurchasePrice are stored side by side, with no relation kept
        /// between them.
        /// </summary>
        private decimal _PurchasePrice;
        public decimal PurchasePrice
        {
            get { return _PurchasePrice; }
            set { _PurchasePrice = value; }
        }

        private decimal _AvePurchasePrice;
        public decimal AvePurchasePrice
        {
            get { return _AvePurchasePrice; }
            set { _AvePurchasePrice = value; }
        }

        /// <summary>
        /// VasetehId, Porsant and SahmVaseteh travel together on the line but are independent; a
        /// VasetehId of 0 is simply the unset default.
        /// </summary>
        private int _VasetehId;
        public int VasetehId
        {
            get { return _VasetehId; }
            set { _VasetehId = value; }
        }

        private decimal _Porsant;
        public decimal Porsant
        {
            get { return _Porsant; }
            set { _Porsant = value; }
        }

        private decimal _SahmVaseteh;
        public decimal SahmVaseteh
        {
            get { return _SahmVaseteh; }
            set { _SahmVaseteh = value; }
        }

        /// <summary>
        /// Maliat and Avarez are per-line amounts stored as given. AndroidInvoiceDATA.SumMaliat and
        /// SumAvarez are not updated from them.
        /// </summary>
        private decimal _Maliat;
        public decimal Maliat
        {
            get { return _Maliat; }
            set { _Maliat = value; }
        }

        private decimal _Avarez;
        public decimal Avarez
        {
            get { return _Avarez; }
            set { _Avarez = value; }
        }


        #endregion
    }
}
