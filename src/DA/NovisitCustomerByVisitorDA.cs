/*
 * Records one customer-visitor row with a reason id and registration date and time in
 * NovisitCustomerByVisitor, and returns the new row's identity. It follows the same
 * insert-then-scope_identity pattern as NoSefareshCustomerByVisitorDA, with its own connection per
 * call.
 */
using System;
using SoldeNia.MODEL.DATA;
using SoldeNia.MODEL.DTO;
using System.Configuration;
using Dapper;


namespace SoldeNia.MODEL.DA
{
    public class NovisitCustomerByVisitorDA
    {
        private string _ConSTR;

        public NovisitCustomerByVisitorDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }



        public int InsertNovisitCustomerByVisitor(NovisitCustomerByVisitorDATA myData)
        {

            Int32 InsertedId = default(Int32);


            try
            {

                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // The alias NoSefareshCustomerByVisitorId plays no part in the result, because
                    // QuerySingle<Int32> reads the first column of the single row, which is the
                    // identity from scope_identity().
                    string SQL = "Insert Into NovisitCustomerByVisitor " +
                        "(CustomerId,VisitorId,NovisitOfCustomerReasonId,SabtDate,SabtTime) " +
                        "  " +
                        "  values" +
                        "        (@CustomerId,@VisitorId,@NovisitOfCustomerReasonId,@SabtDate,@SabtTime)" +


                        "   select scope_identity() as NoSefareshCustomerByVisitorId ";

                    // Every value is taken from myData without checks, so any validation happens
                    // only in the database.
                    InsertedId = con.QuerySingle<Int32>(SQL, new
                    {

                        CustomerId = myData.CustomerId,
                        VisitorId = myData.VisitorId,

                        NovisitOfCustomerReasonId = myData.NovisitOfCustomerReasonId,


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
