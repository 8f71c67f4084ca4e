/*
 * Lists every sell type, an id and a name per row from dbo.SellType, as SellTypeDATA objects
 * mapped by Dapper. Each call opens, uses and closes its own connection.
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
    public class SellTypeDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public SellTypeDA()
        {
            // The connection string comes from the MyConstring config entry and is read once per
            // instance.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindAllSellType--------------------------------------
        public List<SellTypeDATA> FindAllSellType()
        {
            List<SellTypeDATA> theList = new List<SellTypeDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // There is no WHERE or ORDER BY, so the full table comes back in whatever
                    // order SQL Server produces; TOP (100) PERCENT imposes no order.
                    var Cmd = " SELECT     TOP (100) PERCENT SellTypeId, SellTypeName" +
                              "  FROM         dbo.SellType ";
                    
                    theList = db.Query<SellTypeDATA>(Cmd, commandType: CommandType.Text).ToList();
                }
            }
            catch (Exception ex)
            {
                // The rethrow keeps the original stack trace, so callers see database errors
                // unchanged.
                throw;
            }
            return theList;
        }
        //------------------------------------------End-----------------------------   
    }
}
