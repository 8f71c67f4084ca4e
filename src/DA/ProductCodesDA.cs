/*
 * Reads ProductCodes rows, each pairing a ProductCode with a ProductId and an AnbarId, filtered by
 * SQL text the caller supplies. Each call opens and disposes its own connection.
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
    public class ProductCodesDA
    {
        private string _ConSTR;

        public ProductCodesDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<ProductCodesDATA> FindAllProductCodes(string Criteria)
        {
            var ProductCodesList = new List<ProductCodesDATA>();
            try
            {
               
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Criteria is concatenated straight after the table name, so it must be SQL
                    // that can follow a FROM clause, such as a WHERE or ORDER BY clause. A null
                    // Criteria concatenates as nothing, and every row is returned.
                    String query =
                        @" SELECT     TOP (100) PERCENT ProductCodeId, ProductId , AnbarId , ProductCode  FROM         dbo.ProductCodes " + Criteria;

                    ProductCodesList = db.Query<ProductCodesDATA>(query).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return ProductCodesList;
        }
    }
}
