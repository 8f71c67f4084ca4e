/*
 * Records one customer-visitor row with a reason id and registration date and time in
 * NoSefareshCustomerByVisitor, and returns the new row's identity. Each call uses its own
 * connection from the configured string.
 */
using System;
using SoldeNia.MODEL.DATA;
using SoldeNia.MODEL.DTO;
using System.Configuration;
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class NoSefareshCustomerByVisitorDA
    {

        private string _ConSTR;

        public NoSefareshCustomerByVisitorDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }


        public int InsertNoSefareshCustomerByVisitor(NoSefareshCustomerByVisitorDATA myData)
        {

            Int32 InsertedId = default(Int32);


            try
            {

                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // scope_identity() reports the identity created by this insert in this scope.
                    // It is the single row that QuerySingle reads, and QuerySingle throws if the
                    // batch yields no row or more than one.
                    string SQL = "Insert Into NoSefareshCustomerByVisitor " +
                        "(CustomerId,VisitorId,NoSefareshOfCustomerReasonId,SabtDate,SabtTime) " +
                        "  " +
                        "  values" +
                        "        (@CustomerId,@VisitorId,@NoSefareshOfCustomerReasonId,@SabtDate,@SabtTime)" +


                        "   select scope_identity() as NoSefareshCustomerByVisitorId ";

                    // All five values come straight from myData, with no checks here, so any
                    // validation of the ids happens only in the database.
                    InsertedId = con.QuerySingle<Int32>(SQL, new
                    {

                        CustomerId = myData.CustomerId,
                        VisitorId = myData.VisitorId,

                        NoSefareshOfCustomerReasonId = myData.NoSefareshOfCustomerReasonId,


                        SabtDate = myData.SabtDate,

                        SabtTime = myData.SabtTime



                    });



                }

            }
            catch (Exception ex)
            {
                throw;
            }
            return InsertedId;
        }






    }
}
