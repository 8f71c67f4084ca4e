/*
 * Loads product and sell-type price rows from dbo.Pro_SellType through Dapper into
 * Pro_SellTypeDATA objects. The caller narrows or orders the result by passing a SQL clause that
 * is appended to the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;
namespace SoldeNia.MODEL.DA
{
    public class Pro_SellTypeDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public Pro_SellTypeDA()
        {
            // Read once per instance from the MyConstring entry of the application config. If that
            // entry is missing, the indexer returns null and this line throws a
            // NullReferenceException.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindAllPro_SellType--------------------------------------
        public List<Pro_SellTypeDATA> FindAllPro_SellType(string Criteria)
        {
            List<Pro_SellTypeDATA> theList = new List<Pro_SellTypeDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Criteria is appended directly after the table name and a space. It must
                    // therefore be a whole clause, such as one starting with WHERE or ORDER BY, or
                    // empty to return every row.
                    var Cmd = " SELECT     TOP (100) PERCENT Pro_SellTypeId, ProductId , SellTypeId , Price " +
                                  "  FROM         dbo.Pro_SellType " + Criteria ;

                    // Dapper maps each column to the Pro_SellTypeDATA property with the same name.
                    // The connection is opened for this call and closed by the using block.
                    theList = db.Query<Pro_SellTypeDATA>(Cmd, commandType: CommandType.Text).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return theList;
        }
        //------------------------------------------End-----------------------------   
    }
}
