/*
 * Loads the AndroidVasetehProductPermisions rows for one VasetehId, each row a PermisionType and
 * PermisionId pair mapped by column name onto AndroidVasetehProductPermisionsDATA.
 */
using Dapper;
using SoldeNia.MODEL.DATA;
using System.Collections.Generic;
using System.Linq;
namespace SoldeNia.MODEL.DA
{
    public class AndroidVasetehProductPermisionsDA
    {
        private string _ConSTR;
        public AndroidVasetehProductPermisionsDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// An empty list means no permissions; a failed query throws to the caller.
        /// </summary>
        public List<AndroidVasetehProductPermisionsDATA> FindAllAndroidVasetehProductPermisionsForVaseteh(int VasetehId)
        {
            // Overwritten by the query's list on success; on failure the rethrow means it is never
            // returned.
            List<AndroidVasetehProductPermisionsDATA> data = new List<AndroidVasetehProductPermisionsDATA>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // VasetehId is bound as the @VasetehId parameter rather than built into the
                    // text. With no ORDER BY, rows come back in whatever order the server picks,
                    // so callers must not rely on their position.
                    string SQLCommand = "SELECT     VasetehId, PermisionType, PermisionId  "
                                      + "FROM         dbo.AndroidVasetehProductPermisions  "
                                      + "WHERE     (VasetehId = @VasetehId)"
                                      ;
                    data = db.Query<AndroidVasetehProductPermisionsDATA>(SQLCommand, new { VasetehId = VasetehId }).ToList();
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
