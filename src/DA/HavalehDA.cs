/*
 * Writes an Invoice header row built from Android-side data and reads the next invoice number.
 * InsertFromAndroid maps a HavalehDATA onto the Invoice table, fixes several columns to constants
 * and returns the identity of the new row. MaxInvoiceNumber asks a stored procedure for a number
 * and turns a 0 result into 1. Each call opens and disposes its own connection, built from the
 * connection string that the constructor reads.
 */
using System;
using SoldeNia.MODEL.DATA;
using System.Data.SqlClient;

// reference to System.Configuration assembly
using System.Configuration;


// reference Dapper
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class HavalehDA
    {
        private string _ConSTR;

        public HavalehDA()
        {
            // Read once per instance from the MyConstring entry; every method builds a new
            // connection from it.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }





        public int InsertFromAndroid(HavalehDATA myData)
        {
            int InsertedId = default(int);
            try
            {

                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // CustomerId and SanadId are written as 0 and StatusId as 1, whatever myData
                    // holds; HavalehNumber becomes InvoiceNumber and HavalehDate fills both
                    // InvoiceDate and TasviehDate. The trailing SELECT scope_identity() yields the
                    // identity created by this insert in this scope, which is the single row
                    // QuerySingle reads.
                    string SQL = "Insert Into Invoice " + 
                        "(CustomerId,SanadId,StatusId,UserId,InvoiceType,InvoiceNumber,InvoiceDate,TotalProduct,Description,TasviehDate," +
                        "EndComment,TimeUser)  " +
                        " values  " +
                        "     (@CustomerId,@SanadId,@StatusId,@UserId,@InvoiceType,@InvoiceNumber,@InvoiceDate,@TotalProduct,@Description,@TasviehDate,@EndComment,@TimeUser) " +
                        "   select scope_identity() as InvoiceId ";

                    InsertedId = con.QuerySingle<int>(SQL, new
                    {
                        CustomerId =0, 

                        SanadId =0,

                        StatusId=1,

                        UserId=myData.UserId,

                        InvoiceType=myData.InvoiceType,

                        InvoiceNumber=myData.HavalehNumber,

                        InvoiceDate=myData.HavalehDate,

                        TotalProduct=myData.TotalProduct,

                        Description=myData.Description,

                        TasviehDate=myData.HavalehDate,

                        EndComment = "",

                        TimeUser=myData.TimeUser



                    });



                }

            }
            catch (Exception ex)
            {


                // A bare throw passes the database exception up with its original stack trace.
                throw;
            }
            return InsertedId;
        }


        public int MaxInvoiceNumber(Char Invoice_Type)
        {

           
            Int32 Res = 0;
            try
            {
                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {



                    string SQL = "RETURN_MAX_InvoiceNumber";
                   

                        Res = con.QuerySingle<Int32>(SQL, null, null, null, System.Data.CommandType.StoredProcedure);



                    
                        // A result of 0 is raised to 1, so 0 gives 1 while 57 stays 57.
                        if (Res == 0)
                            Res = 1;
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
