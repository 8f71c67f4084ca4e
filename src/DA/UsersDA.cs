/*
 * Reads every user row from dbo.Users into UsersDATA objects through Dapper, each with id, name,
 * password column, supervisor flag and active flag.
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
    public class UsersDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public UsersDA()
        {
            // Read from the MyConstring config entry once per instance.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindAllUsers--------------------------------------
        public List<UsersDATA> FindAllUsers()
        {
            List<UsersDATA> theList = new List<UsersDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // All users are returned regardless of IsActive, so any filtering is left to
                    // the caller.
                    var Cmd = " SELECT     TOP (100) PERCENT UserId, UserName , UserPassword , SuperVisor , IsActive " +
                                  "  FROM         dbo.Users ";

                    theList = db.Query<UsersDATA>(Cmd, commandType: CommandType.Text).ToList();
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
