/*
 * Returns the MasirId values tied to a visitor from one of two sources: the fixed
 * Android_VisitorMasir table, or the AndroidVisitorMasirInWeek tables for one DayIndex. Both
 * methods fill Android_VisitorMasirDATA with VasetehId and MasirId, so callers can use either list
 * the same way.
 */
using Dapper;
using SoldeNia.MODEL.DATA;
using System.Collections.Generic;
using System.Linq;
namespace SoldeNia.MODEL.DA
{
    public class Android_VisitorMasirDA
    {
        private string _ConSTR;
        public Android_VisitorMasirDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// Returns an empty list when nothing matches; a failed query throws to the caller.
        /// </summary>
        public List<Android_VisitorMasirDATA> FindAllVisitorMasir(int VasetehId)
        {
            List<Android_VisitorMasirDATA> data = new List<Android_VisitorMasirDATA>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // Filters only by VasetehId and has no DISTINCT. If the table holds the same
                    // VasetehId and MasirId pair twice, the list holds it twice.
                    string SQLCommand  = " SELECT     TOP (100) PERCENT VasetehId, MasirId  "
                                       + " FROM         dbo.Android_VisitorMasir  "
                                       + " WHERE     (VasetehId = @VasetehId)";

                    data = db.Query<Android_VisitorMasirDATA>(SQLCommand, new { VasetehId = VasetehId }).ToList();
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
            return data;
        }


        /// <summary>
        /// Returns an empty list on no match; a failure throws to the caller.
        /// </summary>
        public List<Android_VisitorMasirDATA> FindAllAndroidVisitorMasirGetFromAndroidVisitorMasirInWeekItems(int VisitorId, int DayIndex)
        {
            List<Android_VisitorMasirDATA> data = new List<Android_VisitorMasirDATA>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // VisitorId is aliased to VasetehId so Dapper fills the same property as in
                    // FindAllVisitorMasir. The inner join drops week headers that have no items.
                    // Each item of a matching header becomes one entry, so a header with three
                    // item rows gives three entries.
                    string SQLCommand  = " SELECT dbo.AndroidVisitorMasirInWeek.VisitorId AS VasetehId , "
                                       + " dbo.AndroidVisitorMasirInWeekItems.MasirId  "
                                       + " FROM dbo.AndroidVisitorMasirInWeek INNER JOIN  "
                                       + " dbo.AndroidVisitorMasirInWeekItems ON dbo.AndroidVisitorMasirInWeek.AndroidVisitorMasirInWeekId = dbo.AndroidVisitorMasirInWeekItems.AndroidVisitorMasirInWeekId  "
                                       + " WHERE (dbo.AndroidVisitorMasirInWeek.VisitorId = @VisitorId) AND (dbo.AndroidVisitorMasirInWeek.DayIndex = @DayIndex)";

                   
        
                    // Both values are bound as parameters. DayIndex is compared as given, with no
                    // range check in this method.
                    data = db.Query<Android_VisitorMasirDATA>(SQLCommand, 
                    new 
                    { VisitorId = VisitorId,
                      DayIndex=DayIndex
                    }).ToList();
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
