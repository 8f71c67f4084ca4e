/*
 * Writes one AndroidInvoiceItem line per call, keyed by the InvoiceId returned from the header
 * insert. Quantities, prices, discount, purchase prices, the Vaseteh and Porsant fields, Maliat
 * and Avarez are stored exactly as supplied, so SubTotalPrice and TotalPrice must be computed by
 * the caller. Each call opens its own connection and is not joined in a transaction with the
 * header or with other lines.
 */
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class AndroidInvoiceItemDA
    {

        private string _ConSTR;
        /// <summary>
        /// A missing MyConstring entry makes the indexer return null, so the constructor throws
        /// before any line can be written.
        /// </summary>
        public AndroidInvoiceItemDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// A line that fails throws to the caller, since the invoice then has fewer rows than the
        /// header's TotalRow.
        /// </summary>
        public void  InsertFromAndroid(DATA.AndroidInvoiceItemDATA ItemData)
        {
            // The catch only rethrows, so errors reach the caller exactly as raised by
            // SqlConnection or Dapper.
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                  
                    
                    // Twenty-one columns match twenty-one @ parameters in the same order. Dapper
                    // binds each @name to the same-named property of the object below, so adding a
                    // column means editing the column list, the values list and that object
                    // together.
                    string SQLCommand = "Insert Into AndroidInvoiceItem  (InvoiceId,AnbarId,ProductId,ProductCode,BaseUOMId,UOMId,FewInUOM,Few,Price, "
                       + "SubTotalPrice,DiscountPercent,DiscountValue, TotalPrice,Description, PurchasePrice,AvePurchasePrice,VasetehId, "
                       + "Porsant,SahmVaseteh, Maliat,Avarez)  values  (@InvoiceId, @AnbarId, @ProductId, @ProductCode, @BaseUOMId, @UOMId, @FewInUOM, "
                       + "@Few, @Price, @SubTotalPrice, @DiscountPercent, @DiscountValue, @TotalPrice,@Description, @PurchasePrice,  @AvePurchasePrice, "
                       + "@VasetehId, @Porsant, @SahmVaseteh,@Maliat, @Avarez)";

                    // Execute returns the affected row count, which is discarded here; a failure
                    // shows only as an exception.
                    db.Execute(SQLCommand, new
                            {
                                InvoiceId = ItemData.InvoiceId,
                                AnbarId = ItemData.AnbarId,
                                ProductId = ItemData.ProductId,
                                ProductCode = ItemData.ProductCode,
                                BaseUOMId = ItemData.BaseUOMId,
                                UOMId = ItemData.UOMId,
                                FewInUOM = ItemData.FewInUOM,
                                Few = ItemData.Few,
                                Price = ItemData.Price,
                                SubTotalPrice = ItemData.SubTotalPrice,
                                DiscountPercent = ItemData.DiscountPercent,
                                DiscountValue = ItemData.DiscountValue,
                                TotalPrice = ItemData.TotalPrice,
                                Description = ItemData.Description,
                                PurchasePrice = ItemData.PurchasePrice,
                                AvePurchasePrice = ItemData.AvePurchasePrice,
                                VasetehId = ItemData.VasetehId,
                                Porsant =ItemData.Porsant,
                                SahmVaseteh = ItemData.SahmVaseteh,
                                Maliat = ItemData.Maliat,
                                Avarez = ItemData.Avarez
                            });
                }
            }
            catch(System.Exception ex)
            {
                throw;
            }
        }
    }
}
