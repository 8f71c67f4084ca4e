/*
 * Reads ProductMainGroup id and name pairs, filtered and ordered by whatever SQL text the caller
 * appends. Each call opens and disposes its own connection.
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
    public class ProductMainGroupDA
    {
        private string _ConSTR;

        public ProductMainGroupDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<ProductMainGroupDATA> FindAllProductMainGroup(string Criteria)
        {
            var ProductMainGroupList = new List<ProductMainGroupDATA>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The literal ends in spaces, so Criteria can start directly with WHERE or
                    // ORDER BY. TOP (100) PERCENT returns every row the Criteria admits.
                    String query =
                        @" SELECT     TOP (100) PERCENT ProductMainGroupId, ProductMainGroupName   FROM         dbo.ProductMainGroup " +Criteria;

                    ProductMainGroupList = db.Query<ProductMainGroupDATA>(query).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return ProductMainGroupList;
        }
    }
}
