/*
 * Reads the Sarfasl table, whose rows carry an id, name, code and the three code levels Col_Code,
 * Moien_Code and Tafzili_Code. A single record comes back through Dapper. A filtered code and name
 * listing comes back as a DataSet. Code lookups for the Moien and Tafzili levels are either
 * counted in SQL or delegated to stored procedures. Each method opens and disposes its own
 * connection, so calls are independent and can come in any order.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;
namespace SoldeNia.MODEL.DA
{
    public class SarfaslDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public SarfaslDA()
        {
            // Read from the MyConstring config entry when the object is created.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------GetById--------------------------------------
        public SarfaslDATA GetById(int SarfaslId)
        {
            SarfaslDATA theItem = new SarfaslDATA();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    var Cmd = "select SarfaslId,SarfaslName,SarfaslCode,Col_Code,Moien_Code,Tafzili_Code,Description  from Sarfasl where SarfaslId=@SarfaslId ";
                    // FirstOrDefault returns null when no row has that id, replacing the empty
                    // object created above, so callers must check for null.
                    theItem = db.Query<SarfaslDATA>(Cmd, new { SarfaslId = SarfaslId }, commandType: CommandType.Text).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return theItem;
        }
        //-----------------------FindSarfaslDataSet--------------------------------------
        public DataSet FindSarfaslDataSet(string Criteria)
        {
            DataSet objds = new DataSet();
            using (SqlConnection theConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theCommand = new SqlCommand())
                {
                    theCommand.Connection = theConnection;
                    theCommand.CommandType = CommandType.Text;
                    // Criteria sits between the table name and the appended ORDER BY SarfaslCode.
                    // It must be empty or a WHERE clause, and it cannot carry its own ordering.
                    theCommand.CommandText =
                         " SELECT     TOP (100) PERCENT SarfaslId, SarfaslCode, SarfaslName  FROM         dbo.Sarfasl " + Criteria + " ORDER BY SarfaslCode";
                    theCommand.Parameters.Clear();
                    try
                    {
                        // Because the connection is opened here, the adapter leaves it open during
                        // Fill, and the using block closes it afterwards.
                        theConnection.Open();
                        using (SqlDataAdapter theAdapter = new SqlDataAdapter(theCommand))
                        {
                            theAdapter.SelectCommand = theCommand;
                            // A timeout of 0 means no limit, so a slow query waits instead of
                            // failing.
                            theAdapter.SelectCommand.CommandTimeout = 0;
                            // The rows land in a DataTable named "Sarfasl" inside the returned
                            // DataSet; callers look it up by that name.
                            theAdapter.Fill(objds, "Sarfasl");
                        }
                    }
                    catch (Exception ex)
                    { throw; }
                }
            }
            return objds;
        }
        //-----------------------RetMaxTafziliCodeInMoienCode--------------------------------------
        public int RetMaxTafziliCodeInMoienCode(string Col_Code, string Moien_Code)
        {
            int MaxTafziliCode = 0;
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // This counts rows rather than taking a maximum. It returns how many Sarfasl
                    // rows under the given Col_Code and Moien_Code have a Tafzili_Code that is not
                    // empty. NULL codes are excluded too, because comparing NULL with '' is never
                    // true.
                    var Cmd = "SELECT     COUNT(SarfaslId) AS FewMax" +
                              "  FROM         Sarfasl" +
                              " WHERE     (Col_Code = @Col_Code) AND (Moien_Code = @Moien_Code) AND (Tafzili_Code <> '')";
                    // COUNT always yields exactly one row, so QuerySingle receives 0 rather than
                    // failing when nothing matches.
                    MaxTafziliCode = db.QuerySingle<int>(Cmd, new { Col_Code = Col_Code, Moien_Code = Moien_Code }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return MaxTafziliCode;
        }
        //-----------------------RetMaxTafziliCode--------------------------------------
        public string RetMaxTafziliCode(string ColCode, string MoienCode)
        {
            string MaxTafziliCode = "";
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The stored procedure gets @ColCode and @MoienCode from the anonymous
                    // object's property names. QuerySingle throws unless the procedure returns
                    // exactly one row, and a NULL value comes back as null.
                    var Cmd = "RETURN_MAX_TAFZILICODE";
                    MaxTafziliCode = db.QuerySingle<string>(Cmd, new { ColCode = ColCode, MoienCode = MoienCode }, commandType: CommandType.StoredProcedure);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return MaxTafziliCode;
        }
        //-----------------------RetMaxMoienCode--------------------------------------
        public string RetMaxMoienCode(string ColCode)
        {
            string Max = "";
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    var Cmd = "RETURN_MAX_MOIENCODE";
                    // Follows the same pattern with only @ColCode. The returned string is whatever
                    // the procedure selects, passed on unchanged.
                    Max = db.QuerySingle<string>(Cmd, new { ColCode = ColCode }, commandType: CommandType.StoredProcedure);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return Max;
        }
        //------------------------------------------End-----------------------------   
    }
}
