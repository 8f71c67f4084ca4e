/*
 * Counts and totals, per customer, the dbo.[Check] rows where DaryaftSanadId is above 0,
 * VosoolSanadId is 0 and BargashtSanadId is above 0, either for all customers or for one. Both
 * queries share the same joins and filter, and the second only adds a CustomerId condition. The
 * two must be kept in step whenever either one is changed.
 */
using Dapper;
using SoldeNia.MODEL.DTO;
using System.Collections.Generic;
using System.Linq;
namespace SoldeNia.MODEL.DA
{
    public class BargashtiCheckOfCustomersDA
    {
        private string _ConSTR;
        public BargashtiCheckOfCustomersDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<BargashtiCheckOfCustomersDTO> FindAllBargashtiCheckOfCustomers()
        {
            List<BargashtiCheckOfCustomersDTO> data = new List<BargashtiCheckOfCustomersDTO>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // The inner joins to Sanad, Banks and Customer drop any cheque whose
                    // DaryaftSanadId, BankId or CustomerSourceId has no matching row. Customers
                    // with no qualifying cheques are absent from the list rather than present with
                    // a count of 0. COUNT(CheckId) counts rows while SUM skips NULL prices, so two
                    // cheques of 100 and NULL give a count of 2 and a sum of 100. When every price
                    // is NULL, ISNULL makes the sum 0.
                    string SQLCommand = "SELECT     dbo.Customer.CustomerId, COUNT(dbo.[Check].CheckId) AS CountOfBargashtiCheck, "
                        + " ISNULL(SUM(dbo.[Check].Price), 0) AS SumPriceOfBargashtiCheck "
                        + " FROM         dbo.[Check] INNER JOIN "
                        + " dbo.Sanad ON dbo.[Check].DaryaftSanadId = dbo.Sanad.SanadId INNER JOIN "
                        + " dbo.Banks ON dbo.[Check].BankId = dbo.Banks.BankId INNER JOIN "
                        + " dbo.Customer ON dbo.[Check].CustomerSourceId = dbo.Customer.CustomerId "
                        + " WHERE     (dbo.[Check].DaryaftSanadId > 0) AND (dbo.[Check].VosoolSanadId = 0) AND "
                        + " (dbo.[Check].BargashtSanadId > 0) "
                        + " GROUP BY dbo.Customer.CustomerId ";
                    // Dapper maps CustomerId, CountOfBargashtiCheck and SumPriceOfBargashtiCheck
                    // onto the DTO by column alias.
                    data = db.Query<BargashtiCheckOfCustomersDTO>(SQLCommand).ToList();
                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
            return data;
        }


        /// <summary>
        /// Holds at most one row because of the customer filter and the GROUP BY; the list is empty
        /// when there are no bounced cheques, and a failed query throws to the caller.
        /// </summary>
        public List<BargashtiCheckOfCustomersDTO> FindAllBargashtiCheckOfOneCustomer(int CustomerId)
        {
            List<BargashtiCheckOfCustomersDTO> data = new List<BargashtiCheckOfCustomersDTO>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // Same statement as FindAllBargashtiCheckOfCustomers, with one extra condition
                    // that binds CustomerId as a parameter.
                    string SQLCommand = "SELECT     dbo.Customer.CustomerId, COUNT(dbo.[Check].CheckId) AS CountOfBargashtiCheck, "
                        + " ISNULL(SUM(dbo.[Check].Price), 0) AS SumPriceOfBargashtiCheck "
                        + " FROM         dbo.[Check] INNER JOIN "
                        + " dbo.Sanad ON dbo.[Check].DaryaftSanadId = dbo.Sanad.SanadId INNER JOIN "
                        + " dbo.Banks ON dbo.[Check].BankId = dbo.Banks.BankId INNER JOIN "
                        + " dbo.Customer ON dbo.[Check].CustomerSourceId = dbo.Customer.CustomerId "
                        + " WHERE     (dbo.[Check].DaryaftSanadId > 0) AND (dbo.[Check].VosoolSanadId = 0) AND "
                        + " (dbo.[Check].BargashtSanadId > 0) AND (dbo.Customer.CustomerId=@CustomerId) "
                        + " GROUP BY dbo.Customer.CustomerId ";
                    data = db.Query<BargashtiCheckOfCustomersDTO>(SQLCommand, new { CustomerId = CustomerId }).ToList();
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
