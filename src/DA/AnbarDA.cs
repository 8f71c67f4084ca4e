/*
 * Reads rows of dbo.Anbar into AnbarDATA objects, with an optional SQL tail from the caller
 * appended to the query.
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
    public class AnbarDA
    {
        private string _ConSTR;
        public AnbarDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public List<AnbarDATA> FindAllAnbar(string Criteria)
        {
            var forReturn = new List<AnbarDATA>();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Criteria is pasted verbatim after "dbo.Anbar ", which already ends in a
                    // space, so it must be a complete clause such as "WHERE AnbarId = 3". An empty
                    // or null string returns all rows, because concatenating null adds nothing.
                    var sQuery = @" SELECT     TOP (100) PERCENT AnbarId, AnbarName , Description , AnbarAddress  FROM         dbo.Anbar " + Criteria;
                    forReturn = conn.Query<AnbarDATA>(sQuery).ToList();
                }
            }
            catch (Exception) { throw; }
            return forReturn;
        }
    }
}
