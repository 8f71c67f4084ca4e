/*
 * Returns the item rows of one ProductEshantion header, selected by a parameterized
 * ProductEshantionId. ProductEshantionDA calls it for each header it loads.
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
    public class ProductEshantionItemsDA
    {
        private string _ConSTR;

        public ProductEshantionItemsDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<ProductEshantionItemsDATA> FindAllProductEshantionItems(int ProductEshantionId)
        {
            var ProductEshantionItemsList = new List<ProductEshantionItemsDATA>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The two literals carry a space on each side of the join, so the table name
                    // and Where stay separate tokens. ProductEshantionId is filtered on but not
                    // selected.
                    String query =
                        @"SELECT  ProductEshantionItemsId,AnbarId,ProductId,Few  FROM   dbo.ProductEshantionItems " +
                        @" Where ProductEshantionId=@ProductEshantionId ";

                    // An id with no items yields an empty list.
                    ProductEshantionItemsList = db.Query<ProductEshantionItemsDATA>(query, new { ProductEshantionId = ProductEshantionId }).ToList();
                }

               
            }
            catch (Exception ex)
            {
                throw;
            }

            return ProductEshantionItemsList;
        }
    }
}
