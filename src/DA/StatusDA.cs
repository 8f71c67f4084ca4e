/*
 * Returns all rows of dbo.Status as StatusDATA objects holding a StatusId and StatusName, read
 * through Dapper on a connection opened just for the call.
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
    public class StatusDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public StatusDA()
        {
            // Read from the MyConstring config entry once per instance.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindAllStatus--------------------------------------
        public List<StatusDATA> FindAllStatus()
        {
            List<StatusDATA> theList = new List<StatusDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // There is no filter or ORDER BY, so the row order is whatever SQL Server
                    // returns.
                    var Cmd = " SELECT     TOP (100) PERCENT StatusId, StatusName" +
                              "  FROM         dbo.Status ";
                    
                    theList = db.Query<StatusDATA>(Cmd, commandType: CommandType.Text).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // An empty table gives an empty list rather than null.
            return theList;
        }
        //------------------------------------------End-----------------------------   
    }
}
