/*
 * Reads Product_Anbar rows holding an Exist quantity. It returns either a list filtered by
 * caller-supplied SQL or the single Exist value for one AnbarId and ProductId pair. Each call
 * opens its own connection.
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
    public class Product_AnbarDA
    {
        private string _ConSTR;

        public Product_AnbarDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<Product_AnbarDATA> FindAllProduct_Anbar(string Criteria)
        {
            var Product_AnbarList = new List<Product_AnbarDATA>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The joins to Product and ProductSubGroup add no columns, but they let
                    // Criteria filter on those tables. They also drop Product_Anbar rows whose
                    // product or sub-group is missing.
                    String query =
                        @" SELECT     TOP (100) PERCENT    dbo.Product_Anbar.Product_AnbarId, dbo.Product_Anbar.ProductId,  dbo.Product_Anbar.AnbarId, dbo.Product_Anbar.Exist FROM         dbo.Product_Anbar INNER JOIN       dbo.Product ON dbo.Product_Anbar.ProductId = dbo.Product.ProductId INNER JOIN       dbo.ProductSubGroup ON dbo.Product.ProductSubGroupId = dbo.ProductSubGroup.ProductSubGroupId " + Criteria;


                    Product_AnbarList = db.Query<Product_AnbarDATA>(query).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return Product_AnbarList;
        }

        /// <summary>
        /// Returns the Exist value for the pair, or 0 when the query fails with any exception other
        /// than a SqlException.
        /// </summary>
        public decimal GetExistOfProduct(int AnbarId, int ProductId)
        {
            decimal Exist = 0;
            
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    String query =
                        @" SELECT    Exist  FROM         dbo.Product_Anbar   Where (AnbarId=@AnbarId) AND (ProductId=@ProductId) ";


                    // QuerySingle throws InvalidOperationException when no row or more than one
                    // row matches. The catch below rethrows only SqlException, so a product with
                    // no Product_Anbar row for that AnbarId reads as 0.
                    Exist = db.QuerySingle<decimal>(query, new { AnbarId = AnbarId, ProductId= ProductId });
                }
            }
            catch (Exception ex)
            {
                if (ex is SqlException) throw;
            }
            return Exist;
        }

    }
}
