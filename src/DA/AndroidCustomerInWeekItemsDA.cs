/*
 * Returns the AndroidCustomerInWeekItems rows that share one AndroidCustomerInWeekId, the same
 * kind of id that AndroidCustomerInWeekDA returns. This links a week entry to its CustomerId rows.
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
    public class AndroidCustomerInWeekItemsDA
    {
        private string _ConSTR;
        public AndroidCustomerInWeekItemsDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public List<AndroidCustomerInWeekItemsDATA> FindAllAndroidCustomerInWeekItems(int AndroidCustomerInWeekId)
        {
            var forReturn = new List<AndroidCustomerInWeekItemsDATA>();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // The parent id is both filtered on and selected, so every returned item
                    // carries the id it was looked up by.
                    var sQuery = @"SELECT     AndroidCustomerInWeekItemsId, AndroidCustomerInWeekId, CustomerId  FROM         dbo.AndroidCustomerInWeekItems  WHERE     (AndroidCustomerInWeekId = @AndroidCustomerInWeekId)";
                    // The binding is by name: the parameter and the property both must stay
                    // AndroidCustomerInWeekId. An id with no items gives an empty list.
                    forReturn = conn.Query<AndroidCustomerInWeekItemsDATA>(sQuery, new { AndroidCustomerInWeekId }).ToList();
                }
            }
            catch (Exception) { throw; }
            return forReturn;
        }
    }
}
