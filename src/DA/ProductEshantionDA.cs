/*
 * Loads ProductEshantion header rows that match caller-supplied SQL. It then fills each header's
 * TheProductEshantionItems through ProductEshantionItemsDA, which costs one extra connection and
 * query per header.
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
    public  class ProductEshantionDA
    {
        private string _ConSTR;

        public ProductEshantionDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<ProductEshantionDATA> FindAllProductEshantion(String Criteria)
        {
            var _ProductEshantionItemsDA=new ProductEshantionItemsDA();
           
            var ProductEshantionList = new List<ProductEshantionDATA>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Criteria is appended after the table name as raw SQL, for example a WHERE
                    // clause on AnbarId or ProductId.
                    String query =
                        @"SELECT  ProductEshantionId,AnbarId,ProductId,Few  FROM   dbo.ProductEshantion " + Criteria;

                    ProductEshantionList = db.Query<ProductEshantionDATA>(query).ToList();
                }

                
            }
            catch (Exception ex)
            {
                throw;
            }
            // Items are loaded after the header connection has been disposed. With 4 headers this
            // loop runs 4 more queries, and a header with no items gets an empty list.
            for (int i = 0; i < ProductEshantionList.Count; i++)
            {
             
                ProductEshantionList[i].TheProductEshantionItems =_ProductEshantionItemsDA.FindAllProductEshantionItems(ProductEshantionList[i].ProductEshantionId);
                    
            }

            return ProductEshantionList;
        }
    }
}
