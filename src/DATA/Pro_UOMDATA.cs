/*
 * Joins a ProductId to a UOMId under its own Pro_UOMId key. For that pair it carries a
 * ConvertionFactor, two prices, a ProductCode and a PercentDiscount.
 */
namespace SoldeNia.MODEL.DATA
{
    public class Pro_UOMDATA
    {
        int _Pro_UOMId;
        int _ProductId;
        int _UOMId;
        /// <summary>
        /// ConvertionFactor is stored as given. No price or quantity in this class is multiplied by
        /// it, and 0 or negative values are accepted.
        /// </summary>
        decimal _ConvertionFactor;
        decimal _SalePrice;
        decimal _MasrafkonandehPrice;
        /// <summary>
        /// This ProductCode belongs to a product and unit pair and is separate from the ProductCode
        /// on ProductDATA. The two are not kept in step.
        /// </summary>
        string _ProductCode;
        decimal _PercentDiscount;

        #region Properties
        public int Pro_UOMId
        {
            get { return _Pro_UOMId; }
            set { _Pro_UOMId = value; }
        }

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public int UOMId
        {
            get { return _UOMId; }
            set { _UOMId = value; }
        }

        public decimal ConvertionFactor
        {
            get { return _ConvertionFactor; }
            set { _ConvertionFactor = value; }
        }

        public decimal SalePrice
        {
            get { return _SalePrice; }
            set { _SalePrice = value; }
        }

        public decimal MasrafkonandehPrice
        {
            get { return _MasrafkonandehPrice; }
            set { _MasrafkonandehPrice = value; }
        }

        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }

        public decimal PercentDiscount
        {
            get { return _PercentDiscount; }
            set { _PercentDiscount = value; }
        }
        #endregion
    }
}
