/*
 * Auto-properties carrying one product's price figures, tax amounts, discount settings and flags,
 * keyed by ProductId. Nothing is computed from them here.
 */
namespace SoldeNia.MODEL.DATA
{
    public class GetProductPriceFromCenterDATA
    {
        public int ProductId { get; set; }
        public decimal SalePrice { get; set; }
        public decimal AvePurchasePrice { get; set; }
        public decimal MasrafkonandehPrice { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal Maliat { get; set; }
        public decimal Avarez { get; set; }
        public decimal PercentDiscount { get; set; }
        public bool Include_MaliatAvarez { get; set; }
        public bool IsActive { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// ForceDiscountByValue and DiscountValue sit beside PercentDiscount, and no rule here
        /// chooses between them.
        /// </summary>
        public bool ForceDiscountByValue { get; set; }
        public decimal DiscountValue { get; set; }
    }
}
