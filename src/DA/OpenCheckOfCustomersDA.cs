/*
 * Counts and totals cheques that have a positive DaryaftSanadId and a zero VosoolSanadId,
 * KharjSanadId, BargashtSanadId and AccountIdDest, grouped by source customer, either for all
 * customers or for one. Each method opens its own SqlConnection from the "MyConstring" entry read
 * in the constructor and runs one query through Dapper. Dapper maps the CustomerId,
 * CountOfOpenCheck and SumPriceOfOpenCheck columns onto OpenCheckOfCustomersDTO by name.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using SoldeNia.MODEL.DTO;

namespace SoldeNia.MODEL.DA
{
    public class OpenCheckOfCustomersDA
    {
        private string _ConSTR;

        public OpenCheckOfCustomersDA()
        {
            // The indexer returns null for a missing "MyConstring" entry, so in that case
            // construction fails at this line rather than at the first query.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<OpenCheckOfCustomersDTO> FindAllOpenCheckOfCustomers()
        {
            var OpenCheckOfCustomersList = new List<OpenCheckOfCustomersDTO>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The inner joins drop any cheque whose DaryaftSanadId, BankId or
                    // CustomerSourceId has no matching row. ISNULL keeps the sum at 0 rather than
                    // NULL when every Price in a group is NULL. A customer with no qualifying
                    // cheques gets no row at all.
                    String query =
                        @"SELECT     dbo.Customer.CustomerId, COUNT(dbo.[Check].CheckId) AS CountOfOpenCheck,  ISNULL(SUM(dbo.[Check].Price), 0) AS SumPriceOfOpenCheck   FROM         dbo.[Check] INNER JOIN  dbo.Sanad ON dbo.[Check].DaryaftSanadId = dbo.Sanad.SanadId INNER JOIN  dbo.Banks ON dbo.[Check].BankId = dbo.Banks.BankId INNER JOIN  dbo.Customer ON dbo.[Check].CustomerSourceId = dbo.Customer.CustomerId  WHERE     (dbo.[Check].DaryaftSanadId > 0) AND (dbo.[Check].VosoolSanadId = 0) AND  (dbo.[Check].KharjSanadId = 0) AND (dbo.[Check].BargashtSanadId = 0)  AND (dbo.[Check].AccountIdDest = 0)  GROUP BY dbo.Customer.CustomerId ";

                    OpenCheckOfCustomersList = db.Query<OpenCheckOfCustomersDTO>(query).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return OpenCheckOfCustomersList;
        }

        public List<OpenCheckOfCustomersDTO> FindAllOpenCheckOfOneCustomer(int CustomerId)
        {
            var OpenCheckOfCustomersList = new List<OpenCheckOfCustomersDTO>();
            try
            {
                

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The filter is the same with @CustomerId added, so the result holds one row
                    // for that customer or is empty. For example, cheques priced 100 and 250 give
                    // CountOfOpenCheck 2 and SumPriceOfOpenCheck 350.
                    String query =
                         @"SELECT     dbo.Customer.CustomerId, COUNT(dbo.[Check].CheckId) AS CountOfOpenCheck,  ISNULL(SUM(dbo.[Check].Price), 0) AS SumPriceOfOpenCheck   FROM         dbo.[Check] INNER JOIN  dbo.Sanad ON dbo.[Check].DaryaftSanadId = dbo.Sanad.SanadId INNER JOIN  dbo.Banks ON dbo.[Check].BankId = dbo.Banks.BankId INNER JOIN  dbo.Customer ON dbo.[Check].CustomerSourceId = dbo.Customer.CustomerId  WHERE     (dbo.[Check].DaryaftSanadId > 0) AND (dbo.[Check].VosoolSanadId = 0) AND  (dbo.[Check].KharjSanadId = 0) AND (dbo.[Check].BargashtSanadId = 0)  AND (dbo.[Check].AccountIdDest = 0) AND (dbo.Customer.CustomerId=@CustomerId ) GROUP BY dbo.Customer.CustomerId ";

                    OpenCheckOfCustomersList = db.Query<OpenCheckOfCustomersDTO>(query, new {  CustomerId =CustomerId}).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return OpenCheckOfCustomersList;
        }
    }
}
