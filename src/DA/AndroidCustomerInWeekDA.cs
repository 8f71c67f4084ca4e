/*
 * Fetches the AndroidCustomerInWeek rows for one visitor, each carrying its id and a DayIndex. The
 * visitor id is sent as a SQL parameter rather than written into the text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class AndroidCustomerInWeekDA
    {
        private string _ConSTR;
        public AndroidCustomerInWeekDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public List<AndroidCustomerInWeekDATA> FindAllAndroidCustomerInWeek(int VisitorId)
        {
            var forReturn = new List<AndroidCustomerInWeekDATA>();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Only AndroidCustomerInWeekId and DayIndex are selected; VisitorId is used
                    // for filtering but is not read back.
                    var sQuery = @"SELECT     AndroidCustomerInWeekId, DayIndex  FROM         dbo.AndroidCustomerInWeek  where (VisitorId = @VisitorId ) ";
                    // The anonymous object's VisitorId property binds to @VisitorId by name; a
                    // visitor with no rows gives an empty list.
                    forReturn = conn.Query<AndroidCustomerInWeekDATA>(sQuery, new { VisitorId }).ToList();
                }
            }
            catch (Exception) { throw; }
            return forReturn;
        }
    }
}
