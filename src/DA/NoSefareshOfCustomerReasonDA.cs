/*
 * Reads the whole NoSefareshOfCustomerReason table as id and reason pairs, mapped by column name
 * onto NoSefareshOfCustomerReasonDATA, using a fresh connection per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoldeNia.MODEL.DATA;
using SoldeNia.MODEL.DTO;
using System.Configuration;
using Dapper;
using System.Data.SqlClient;

namespace SoldeNia.MODEL.DA
{
    public class NoSefareshOfCustomerReasonDA
    {


        private string _ConSTR;

        public NoSefareshOfCustomerReasonDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }








        public List<NoSefareshOfCustomerReasonDATA> FindAllNoSefareshOfCustomerReason()
        {
            List<NoSefareshOfCustomerReasonDATA> Res = new List<NoSefareshOfCustomerReasonDATA>();
            try
            {
                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // TOP (100) PERCENT returns every row, and without an ORDER BY the rows have
                    // no set order. An empty table yields an empty list.
                    string SQL = 

                        
                        " SELECT     TOP (100) PERCENT NoSefareshOfCustomerReasonId, Reason " +


                        " FROM         dbo.NoSefareshOfCustomerReason " ;



                    // The empty anonymous object supplies no parameters, matching a query that
                    // uses none.
                    Res = con.Query<NoSefareshOfCustomerReasonDATA>(SQL,
                           new
                           {
                              
                           }, null, true, null, System.Data.CommandType.Text).ToList();


                }
            }
            catch (Exception ex)
            {

                throw;
            }
            return Res;
        }










    }
}
