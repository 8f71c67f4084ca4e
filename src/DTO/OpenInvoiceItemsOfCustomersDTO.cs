/*
 * Describes one line of an open customer invoice: product, unit names, quantities, prices,
 * discount and per-line Porsant, SahmVaseteh, Maliat and Avarez. Instances are collected in
 * OpenInvoiceOfCustomersDTO's item list. The properties match LastInvoiceKharidItemsOfCustomerDTO
 * in name and type, so code that fills one can fill the other. No property validates or derives
 * anything.
 */
namespace SoldeNia.MODEL.DTO
{
    public class OpenInvoiceItemsOfCustomersDTO
    {
        /// <summary>
        /// InvoiceId is not compared with the owning header's InvoiceId by this class.
        /// </summary>
        private int _InvoiceId;
        public int InvoiceId
        {
            get => _InvoiceId;
            set => _InvoiceId = value;
        }
        /// <summary>
        /// BaseUOMName, UOMName, FewInUOM and Few are independent values; no unit conversion
        /// happens here.
        /// </summary>
        private string _BaseUOMName;
        public string BaseUOMName
        {
            get => _BaseUOMName;
            set => _BaseUOMName = value;
        }
        private string _UOMName;
        public string UOMName
        {
            get => _UOMName;
            set => _UOMName = value;
        }
        /// <summary>
        /// ProductCode is kept as a string, so a code like "0012" is not turned into 12.
        /// </summary>
        private string _ProductCode;
        public string ProductCode
        {
            get => _ProductCode;
            set => _ProductCode = value;
        }
        private string _ProductName;
        public string ProductName
        {
            get => _ProductName;
            set => _ProductName = value;
        }
        private decimal _FewInUOM;
        public decimal FewInUOM
        {
            get => _FewInUOM;
            set => _FewInUOM = value;
        }
        private decimal _Few;
        public decimal Few
        {
            get => _Few;
            set => _Few = value;
        }
        private decimal _Price;
        public decimal Price
        {
            get => _Price;
            set => _Price = value;
        }
        /// <summary>
        /// SubTotalPrice, DiscountPercent, DiscountValue and TotalPrice are stored separately. With
        /// SubTotalPrice 200 and DiscountPercent 10, DiscountValue stays 0 until the caller sets
        /// 20.
        /// </summary>
        private decimal _SubTotalPrice;
        public decimal SubTotalPrice
        {
            get => _SubTotalPrice;
            set => _SubTotalPrice = value;
        }
        private decimal _DiscountPercent;
        public decimal DiscountPercent
        {
            get => _DiscountPercent;
            set => _DiscountPercent = value;
        }
        private decimal _DiscountValue;
        public decimal DiscountValue
        {
            get => _DiscountValue;
            set => _DiscountValue = value;
        }
        private decimal _TotalPrice;
        public decimal TotalPrice
        {
            get => _TotalPrice;
            set => _TotalPrice = value;
        }
        private string _Description;
        public string Description
        {
            get => _Description;
            set => _Description = value;
        }
        /// <summary>
        /// PurchasePrice and AvePurchasePrice are stored alongside Price; no margin is computed
        /// between them.
        /// </summary>
        private decimal _PurchasePrice;
        public decimal PurchasePrice
        {
            get => _PurchasePrice;
            set => _PurchasePrice = value;
        }
        private decimal _AvePurchasePrice;
        public decimal AvePurchasePrice
        {
            get => _AvePurchasePrice;
            set => _AvePurchasePrice = value;
        }
        /// <summary>
        /// VasetehId is 0 on a new instance, which is also a valid int id, so 0 alone does not mean
        /// "unset".
        /// </summary>
        private int _VasetehId;
        public int VasetehId
        {
            get => _VasetehId;
            set => _VasetehId = value;
        }
        private decimal _Porsant;
        public decimal Porsant
        {
            get => _Porsant;
            set => _Porsant = value;
        }
        private decimal _SahmVaseteh;
        public decimal SahmVaseteh
        {
            get => _SahmVaseteh;
            set => _SahmVaseteh = value;
        }
        /// <summary>
        /// Maliat and Avarez are per-line; the header's SumMaliat and SumAvarez are not updated
        /// from them.
        /// </summary>
        private decimal _Maliat;
        public decimal Maliat
        {
            get => _Maliat;
            set => _Maliat = value;
        }
        private decimal _Avarez;
        public decimal Avarez
        {
            get => _Avarez;
            set => _Avarez = value;
        }
    }
}
