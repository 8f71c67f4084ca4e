/*
 * Reads every row of dbo.Adjustment into AdjustmentDATA objects with Dapper. Each call opens and
 * disposes its own SQL Server connection, built from the "MyConstring" entry that the constructor
 * reads once.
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
    public class AdjustmentDA
    {
        private string _ConSTR;
        public AdjustmentDA()
        {
            // If the "MyConstring" entry is missing, the indexer gives null and this line throws,
            // so the object is never built.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public List<AdjustmentDATA> FindAllAdjustment()
        {
            var forReturn = new List<AdjustmentDATA>();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // TOP (100) PERCENT with no ORDER BY neither limits the rows nor fixes their
                    // order, so callers must not rely on the sequence.
                    var sQuery = @" SELECT     TOP (100) PERCENT AdjustmentId, AdjustmentTypeId , SarfaslId , AdjustmentName, AdjustmentAliasName,  IsPercent , BaseValue  FROM         dbo.Adjustment ";
                    // Dapper maps each column to the property of the same name; an empty table
                    // gives an empty list, not null.
                    forReturn = conn.Query<AdjustmentDATA>(sQuery).ToList();
                }
            }
            catch (Exception) { throw; }
            return forReturn;
        }
    }
}
