/*
 * Reads the price fields of one product from the Product table and from Pro_UOM, each through
 * Dapper on a fresh SqlConnection built from "MyConstring". ISNULL turns NULL price, tax, discount
 * and flag columns into 0 and a NULL Description into '', so the mapped objects get no database
 * NULLs for those fields. The two methods are independent, and neither uses the other's result.
 */
using System;
using System.Linq;
using System.Web;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class GetProductPriceFromCenterDA
    {
        private string _ConSTR;

        public GetProductPriceFromCenterDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        #region Methods :

        public GetProductPriceFromCenterDATA GetProductPriceFromCenter(int ProductId)
        {
            GetProductPriceFromCenterDATA _Result = new GetProductPriceFromCenterDATA();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    sql = "SELECT     ProductId, ISNULL(SalePrice, 0) AS SalePrice,  ISNULL(MasrafkonandehPrice, 0) AS MasrafkonandehPrice, ISNULL(AvePurchasePrice, 0) AS AvePurchasePrice, ISNULL(PurchasePrice, 0) AS PurchasePrice,  ISNULL(Maliat, 0) AS Maliat, ISNULL(Avarez, 0) AS Avarez,  ISNULL(PercentDiscount, 0) AS PercentDiscount, ISNULL(Include_MaliatAvarez, 0) AS Include_MaliatAvarez, ISNULL(IsActive, 0) AS IsActive, ISNULL(Description, '') AS Description,  ISNULL(ForceDiscountByValue, 0) AS ForceDiscountByValue, ISNULL(DiscountValue, 0) AS DiscountValue  FROM         dbo.Product  WHERE     (ProductId = @ProductId)";

                    // Returns null when no Product row has this id, because FirstOrDefault
                    // overwrites the object built first.
                    _Result = conn.Query<GetProductPriceFromCenterDATA>(sql, new { ProductId = ProductId }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return _Result;
        }

        public GetProduct_UOMPriceFromCenterDATA GetProduct_UOMPriceFromCenter(int ProductId)
        {
            GetProduct_UOMPriceFromCenterDATA _Result = new GetProduct_UOMPriceFromCenterDATA();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Unlike the Product query, this one reads only SalePrice, MasrafkonandehPrice
                    // and PercentDiscount.
                    sql = "SELECT     ProductId, ISNULL(SalePrice, 0) AS SalePrice,  ISNULL(MasrafkonandehPrice, 0) AS MasrafkonandehPrice,  ISNULL(PercentDiscount, 0) AS PercentDiscount  FROM         dbo.Pro_UOM  WHERE     (ProductId = @ProductId)";

                    // If Pro_UOM holds several rows for the product, FirstOrDefault takes
                    // whichever the server returns first, since the query has no ORDER BY. If
                    // there are none, the result is null.
                    _Result = conn.Query<GetProduct_UOMPriceFromCenterDATA>(sql, new { ProductId = ProductId }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return _Result;
        }



        #endregion Methods :
    }
}
