/*
 * Reads tablet visitor settings from SQL Server through Dapper. Each query joins a
 * VisitorsOfTablet row to its Customer row and takes the customer's FullName as VisitorName. The
 * constructor loads the connection string once. Each find method then opens its own SqlConnection,
 * runs one SELECT over the same twelve columns, and maps the rows onto VisitorsOfTabletDATA. No
 * connection or other state outlives a call.
 */
using SoldeNia.MODEL.DATA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class VisitorsOfTabletDA
    {
        /// <summary>
        /// Holds only the connection string. It is set once in the constructor and read by both
        /// finders.
        /// </summary>
        private string _ConSTR;
        public VisitorsOfTabletDA()
        {
            // Looks up the entry named MyConstring in the application configuration. If that entry
            // is absent, the indexer yields null and reading ConnectionString throws, so the
            // object cannot be built.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        #region Find

        /// <summary>
        /// Criteria is appended verbatim after the join, with the query's trailing space between
        /// them. It must therefore be empty or SQL text that fits there, such as WHERE
        /// dbo.VisitorsOfTablet.IsActive = 1 or an ORDER BY clause. An empty string returns every
        /// visitor that has a matching Customer row.
        /// </summary>
        public List<VisitorsOfTabletDATA> FindAllVisitorsOfTablet(string Criteria)
        {
            List<VisitorsOfTabletDATA> list = new List<VisitorsOfTabletDATA>();
            try
            {
                using (var sqlCon = new SqlConnection(_ConSTR))
                {
                    // The INNER JOIN drops any VisitorsOfTablet row whose VisitorId has no
                    // Customer row with that CustomerId.
                    string strSql = "SELECT     dbo.VisitorsOfTablet.VisitorId,  dbo.VisitorsOfTablet.AnbarIdForSard,dbo.Customer.FullName AS VisitorName, dbo.VisitorsOfTablet.Sahmiyeh, dbo.VisitorsOfTablet.CanGetAllMasirInWeek,dbo.VisitorsOfTablet.ShowMandehOfCustomerInPrint,  dbo.VisitorsOfTablet.IsActive,dbo.VisitorsOfTablet.PrimaryUpdateProduct ,  dbo.VisitorsOfTablet.EtebarOfVisitor, dbo.VisitorsOfTablet.OutOfEtebar,  dbo.VisitorsOfTablet.CanDeleteInvoice, dbo.VisitorsOfTablet.CanEditInvoice  FROM         dbo.VisitorsOfTablet INNER JOIN  dbo.Customer ON dbo.VisitorsOfTablet.VisitorId = dbo.Customer.CustomerId " + Criteria;
                    // Dapper opens the closed connection for the query and maps each column to the
                    // member of the same name. ToList materializes all rows before the using block
                    // disposes the connection.
                    list = sqlCon.Query<VisitorsOfTabletDATA>(strSql).ToList();
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, so SQL or connection errors reach the
                // caller with their stack trace, and no list is returned in that case.
                throw;
            }
            return list;
            
        }

        public VisitorsOfTabletDATA FindVisitorsOfTablet(int VisitorId)
        {
            VisitorsOfTabletDATA item = new VisitorsOfTabletDATA();
            try
            {
                using (var sqlCon = new SqlConnection(_ConSTR))
                {
                    // Same column list as the finder above, but filtered to one VisitorId.
                    string strSql = "SELECT  dbo.VisitorsOfTablet.VisitorId,dbo.VisitorsOfTablet.AnbarIdForSard, dbo.Customer.FullName AS VisitorName,dbo.VisitorsOfTablet.Sahmiyeh, dbo.VisitorsOfTablet.CanGetAllMasirInWeek,dbo.VisitorsOfTablet.ShowMandehOfCustomerInPrint,  dbo.VisitorsOfTablet.IsActive,dbo.VisitorsOfTablet.PrimaryUpdateProduct,  dbo.VisitorsOfTablet.EtebarOfVisitor, dbo.VisitorsOfTablet.OutOfEtebar,  dbo.VisitorsOfTablet.CanDeleteInvoice, dbo.VisitorsOfTablet.CanEditInvoice  FROM         dbo.VisitorsOfTablet INNER JOIN  dbo.Customer ON dbo.VisitorsOfTablet.VisitorId = dbo.Customer.CustomerId  WHERE (dbo.VisitorsOfTablet.VisitorId=@VisitorId) ";
                    // The id is sent as the @VisitorId parameter rather than spliced into the
                    // text. FirstOrDefault returns null when no row matches and replaces the empty
                    // instance created above. Callers therefore get null, not a blank object, for
                    // an unknown id or for a visitor with no Customer row.
                    item = sqlCon.Query<VisitorsOfTabletDATA>(strSql, new { VisitorId = VisitorId }).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                
                throw;
            }
            
            return item;
            
        }
        #endregion


    }
}
