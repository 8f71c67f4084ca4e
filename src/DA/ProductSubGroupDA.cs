/*
 * Reads ProductSubGroup rows with their parent ProductMainGroupId, filtered by SQL text the caller
 * supplies. Each call uses its own connection.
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
    public class ProductSubGroupDA
    {
        private string _ConSTR;

        public ProductSubGroupDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<ProductSubGroupDATA> FindAllProductSubGroup(string Criteria)
        {
            var ProductSubGroupList = new List<ProductSubGroupDATA>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The literal ends in spaces, so Criteria can start directly with WHERE or
                    // ORDER BY. A WHERE on ProductMainGroupId narrows the result to the sub-groups
                    // of one main group.
                    String query =
                        @" SELECT     TOP (100) PERCENT ProductMainGroupId, ProductSubGroupId , ProductSubGroupName   FROM         dbo.ProductSubGroup " + Criteria;

                    ProductSubGroupList = db.Query<ProductSubGroupDATA>(query).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return ProductSubGroupList;
        }
        
    }
}
