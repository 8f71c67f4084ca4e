/*
 * Returns all units of measure from dbo.UOM, an id and a name per row, as UOMDATA objects mapped
 * by Dapper on a connection opened for the call.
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
    public class UOMDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public UOMDA()
        {
            // Read from the MyConstring config entry once per instance.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindAllUOM--------------------------------------
        public List<UOMDATA> FindAllUOM()
        {
            List<UOMDATA> theList = new List<UOMDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // There is no WHERE or ORDER BY, so every unit is returned in unspecified
                    // order.
                    var Cmd = " SELECT     TOP (100) PERCENT UOMId, UOMName" +
                              "  FROM         dbo.UOM ";
                    
                    theList = db.Query<UOMDATA>(Cmd, commandType: CommandType.Text).ToList();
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
