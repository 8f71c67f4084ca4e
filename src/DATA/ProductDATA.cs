/*
 * Auto-property record of a product: ids, names, several price figures, tax amounts and discount
 * settings, plus an optional picture.
 */
namespace SoldeNia.MODEL.DATA
{
    public class ProductDATA
    {
        public int ProductId { get; set; }
        public int AnbarId { get; set; }
        public int ProductSubGroupId { get; set; }
        public int UOMId { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }

        public decimal AvePurchasePrice { get; set; }
        public decimal PurchasePrice { get; set; }

        public decimal SalePrice { get; set; }
        public decimal MasrafkonandehPrice { get; set; }

        public bool IsActive { get; set; }
        public string Model { get; set; }
        public string P_Country { get; set; }
        public string Description { get; set; }
        public decimal LastSalePrice { get; set; }
        public bool Include_MaliatAvarez { get; set; }
        public decimal Maliat { get; set; }
        public decimal Avarez { get; set; }
        public decimal PercentDiscount { get; set; }
        /// <summary>
        /// PhiTamamShodehAfterMaliatAvarez is stored, not calculated from the prices, Maliat,
        /// Avarez or Include_MaliatAvarez, so it must be set together with them.
        /// </summary>
        public decimal PhiTamamShodehAfterMaliatAvarez { get; set; }
        public decimal Vazn { get; set; }
        /// <summary>
        /// Picture holds raw bytes and is null when no picture was set.
        /// </summary>
        public byte[] Picture { get; set; }
        public bool ForceDiscountByValue { get; set; }
        public decimal DiscountValue { get; set; }
    }
}
