/*
 * Reads product rows for lists and, separately, a single product's picture. FindAllProduct joins
 * Product to ProductSubGroup and Product_Anbar, so a product appears once per Product_Anbar row,
 * filtered by caller-supplied SQL. Pictures come back as NULL there; GetProductPictureById fetches
 * them one product at a time using a plain SqlCommand and data reader.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class ProductDA
    {
        private string _ConSTR;

        public ProductDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<ProductDATA> FindAllProduct(string Criteria)
        {
            var ProductList = new List<ProductDATA>();
            try
            {
               
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Criteria follows the last join verbatim and may refer to Product,
                    // ProductSubGroup or Product_Anbar columns. Selecting NULL AS Picture keeps
                    // image bytes out of list results. The inner join to ProductSubGroup drops
                    // products whose sub-group row is missing.
                    String query =
                        @" SELECT     TOP (100) PERCENT dbo.Product_Anbar.ProductId, dbo.Product_Anbar.AnbarId ,  dbo.Product.ProductSubGroupId , dbo.Product.UOMId,  dbo.Product.ProductCode, dbo.Product.ProductName,  dbo.Product.AvePurchasePrice, dbo.Product.PurchasePrice, dbo.Product.SalePrice, dbo.Product.IsActive, dbo.Product.Model, dbo.Product.P_Country , dbo.Product.Description, dbo.Product.LastSalePrice, dbo.Product.Include_MaliatAvarez, dbo.Product.Maliat, dbo.Product.Avarez, dbo.Product.PercentDiscount, dbo.Product.PhiTamamShodehAfterMaliatAvarez, dbo.Product.MasrafkonandehPrice,  dbo.Product.Vazn,  NULL AS Picture, dbo.Product.ForceDiscountByValue, dbo.Product.DiscountValue   FROM         dbo.Product INNER JOIN   dbo.ProductSubGroup ON dbo.Product.ProductSubGroupId = dbo.ProductSubGroup.ProductSubGroupId  INNER JOIN   dbo.Product_Anbar ON dbo.Product.ProductId = dbo.Product_Anbar.ProductId " + Criteria;

                    ProductList = db.Query<ProductDATA>(query).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return ProductList;
        }
        /// <summary>
        /// Returns the product's Picture bytes. It returns null when the column is NULL, when no
        /// row matches or when reading the row fails. Errors from opening the connection or
        /// executing the command propagate to the caller.
        /// </summary>
        public byte[] GetProductPictureById(int Product_Id)
        {
            byte[] bt = null;

            using (SqlConnection connection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand command = new SqlCommand())
                {

                    command.Connection = connection;
                    command.CommandType = System.Data.CommandType.Text;
                    command.CommandText = @"SELECT  Picture 
 FROM         dbo.Product 
 where ProductId=@ProductId";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@ProductId", Product_Id);
                    try
                    {
                        connection.Open();
                        using (SqlDataReader myReader = command.ExecuteReader())
                        {
                            try
                            {
                                // When no product matches, Read returns false, and IsDBNull then
                                // throws because there is no current row. The inner catch turns
                                // that into a null result.
                                myReader.Read();
                                int myOrdinal = myReader.GetOrdinal("Picture");
                                // Only the first returned row is read.
                                if (!myReader.IsDBNull(myOrdinal))
                                    bt = (byte[])myReader[myOrdinal];

                            }
                            catch (Exception e)
                            {
                                bt = null;
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        throw;
                    }
                }
            }

            return bt;
        }
    }
}
