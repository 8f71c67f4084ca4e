/*
 * Field-backed record of four values keyed by ProductId: SalePrice, MasrafkonandehPrice and
 * PercentDiscount. These are the same names Pro_UOMDATA carries, but this record has no unit id of
 * its own.
 */
namespace SoldeNia.MODEL.DATA
{
    public class GetProduct_UOMPriceFromCenterDATA
    {
        /// <summary>
        /// ProductId is the only identifier held, so any unit a price relates to has to be tracked
        /// by the caller.
        /// </summary>
        int _ProductId;
        decimal _SalePrice;
        decimal _MasrafkonandehPrice;
        decimal _PercentDiscount;

        #region Properties
        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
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

        public decimal PercentDiscount
        {
            get { return _PercentDiscount; }
            set { _PercentDiscount = value; }
        }
        #endregion
    }
}
