/*
 * Loads all dbo.AdjustmentType rows, each an id and a name, as AdjustmentTypeDATA objects over a
 * connection opened and closed within the one call.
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
    public class AdjustmentTypeDA
    {
        private string _ConSTR;
        public AdjustmentTypeDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public List<AdjustmentTypeDATA> FindAllAdjustmentType()
        {
            var forReturn = new List<AdjustmentTypeDATA>();
            // The catch only rethrows, so connection and query exceptions reach the caller with
            // their stack trace intact.
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Only the two selected columns are filled on each AdjustmentTypeDATA; its
                    // other properties keep whatever its constructor sets.
                    var sQuery = @" SELECT     TOP (100) PERCENT AdjustmentTypeId, AdjustmentTypeName  FROM         dbo.AdjustmentType ";
                    forReturn = conn.Query<AdjustmentTypeDATA>(sQuery).ToList();
                }
            }
            catch (Exception) { throw; }
            return forReturn;
        }
    }
}
