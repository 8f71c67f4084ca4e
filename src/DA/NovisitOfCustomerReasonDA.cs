/*
 * Reads the whole NovisitOfCustomerReason table as id and reason pairs, mapped by column name onto
 * NovisitOfCustomerReasonDATA, using a fresh connection per call.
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
    public class NovisitOfCustomerReasonDA
    {
        private string _ConSTR;

        public NovisitOfCustomerReasonDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }








        public List<NovisitOfCustomerReasonDATA> FindAllNovisitOfCustomerReason()
        {
            List<NovisitOfCustomerReasonDATA> Res = new List<NovisitOfCustomerReasonDATA>();
            try
            {
                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // TOP (100) PERCENT returns all rows, and without an ORDER BY their order is
                    // not set. An empty table yields an empty list.
                    string SQL = "" +
                        " SELECT     TOP (100) PERCENT NovisitOfCustomerReasonId, Reason " +
                        " FROM         dbo.NovisitOfCustomerReason ";


                    // No parameters are needed, so an empty anonymous object is passed.
                    Res = con.Query<NovisitOfCustomerReasonDATA>(SQL,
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
