/*
 * Loads every row of DiscountInSeasons through Dapper, mapping the columns by name onto
 * DiscountInSeasonsDATA, with one short-lived SqlConnection per call built from the "MyConstring"
 * connection string. The SQL applies no filter, so rows with IsActive false are returned too, and
 * any choice by date range, type or active flag is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class DiscountInSeasonsDA
    {
        private string _ConSTR;

        public DiscountInSeasonsDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        #region Methods :

        public List<DiscountInSeasonsDATA> FindAllDiscountInSeasons()
        {
            List<DiscountInSeasonsDATA> _Result = new List<DiscountInSeasonsDATA>();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    sql = " SELECT     TOP (100) PERCENT DiscountId, DiscountType , DiscountTypeValue , FromDate , ToDate , DiscountPercent,  DiscountTypeValueText , DiscountTypeText , IsActive  FROM         dbo.DiscountInSeasons ";

                    // An empty table yields an empty list, not null.
                    _Result = conn.Query<DiscountInSeasonsDATA>(sql).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return _Result;

        }



        #endregion Methods :
    }
}
