/*
 * Reads every row of dbo.AndroidMasir into AndroidMasirDATA objects, with Dapper matching the six
 * selected columns to properties by name. A new connection is opened and disposed on each call.
 */
using Dapper;
using SoldeNia.MODEL.DATA;
using System.Collections.Generic;
using System.Linq;
namespace SoldeNia.MODEL.DA
{
    public class AndroidMasirDA
    {
        private string _ConSTR;
        public AndroidMasirDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// Returns an empty list when there are no rows; a failed query throws to the caller.
        /// </summary>
        public List<AndroidMasirDATA> FindAllAndroidMasir()
        {
            // Replaced by the query's list on success; on failure the rethrow skips the return.
            List<AndroidMasirDATA> data = new List<AndroidMasirDATA>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // TOP (100) PERCENT sets no limit, and without ORDER BY the rows come back in
                    // no guaranteed order.
                    string SQLCommand = " SELECT     TOP (100) PERCENT MasirId, MasirCode , MasirName , MasirAliasName, Description,  IsActive  "
                                      + " FROM         dbo.AndroidMasir ";
                    data = db.Query<AndroidMasirDATA>(SQLCommand).ToList();
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
            return data;
        }
    }
}
