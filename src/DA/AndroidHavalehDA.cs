/*
 * Inserts one AndroidHavaleh header row and returns the identity value the database assigned to
 * it, for use as HavalehId on AndroidHavalehItem rows. Errors are reported through the ERR out
 * parameter instead of being thrown.
 */
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class AndroidHavalehDA
    {

        private string _ConSTR;
        public AndroidHavalehDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public int InsertHavalehFromAndroid(DATA.AndroidHavalehDATA myData, out string ERR)
        {
            // Stays 0 unless the query succeeds, so a caller gets 0 together with a non-empty ERR
            // on failure and must not write items against it.
            int mHavalehId = 0;
            ERR = "";
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // The INSERT and the SELECT scope_identity() run as one batch on one
                    // connection, so the value read is the identity produced by this insert's
                    // scope.
                    string SQLCommand = "Insert Into AndroidHavaleh  (VisitorId,AndroidHavalehId,StatusId, HavalehDate,HavalehTime, Description,TotalRow)  values   (@VisitorId,@AndroidHavalehId,@StatusId, @HavalehDate,@HavalehTime, @Description,@TotalRow)  select scope_identity() as HavalehId ";

                    // QuerySingle throws if the batch returns no row or more than one; that lands
                    // in the catch and leaves the result at 0.
                    mHavalehId = db.QuerySingle<int>(SQLCommand, new
                    {
                        VisitorId = myData.VisitorId,
                        AndroidHavalehId = myData.AndroidHavalehId,
                        StatusId = myData.StatusId,
                        HavalehDate = myData.HavalehDate,
                        HavalehTime = myData.HavalehTime,
                        Description = myData.Description,
                        TotalRow = myData.TotalRow,
                    });
                }
            }
            catch (System.Exception ex)
            {

                ERR = ex.Message;
            }
            return mHavalehId;
        }
       
    }
}
