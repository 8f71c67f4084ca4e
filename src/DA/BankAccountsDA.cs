/*
 * Lists the rows of dbo.BankAccounts whose CustomerId is 0, mapped onto BankAccountsDATA; rows
 * with any other CustomerId are excluded.
 */
using Dapper;
using SoldeNia.MODEL.DATA;
using System.Collections.Generic;
using System.Linq;
namespace SoldeNia.MODEL.DA
{
    public class BankAccountsDA
    {
        private string _ConSTR;
        public BankAccountsDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<BankAccountsDATA> FindAllBankAccounts()
        {
            List<BankAccountsDATA> data = new List<BankAccountsDATA>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // ISNULL turns NULL text columns into '' and NULL IsActive and HasShaba into
                    // 0. AccountId, BankId, CustomerId, BranchName, BranchNumber, Jari_Hasaneh and
                    // Pos_Connected are not wrapped, so their properties can still receive NULL.
                    string SQLCommand = " SELECT     TOP (100) PERCENT AccountId, BankId , CustomerId , BranchName ,BranchNumber,ISNULL(AccountNumber,'') as AccountNumber "
                                      + " ,ISNULL(Col_Code,'') as Col_Code,  ISNULL(Moien_Code,'') as Moien_Code ,ISNULL(Tafzili_Code,'') as  Tafzili_Code "
                                      + " ,Jari_Hasaneh,  ISNULL(Description ,'') as Description  ,Pos_Connected , ISNULL(IsActive,0) as IsActive ,ISNULL(CartNumber,'') as CartNumber, "
                                      + " ISNULL(SahebHesab,'') as SahebHesab , ISNULL(HasShaba,0) as HasShaba  ,ISNULL(Shaba,'') as  Shaba  "
                                      + " FROM         dbo.BankAccounts  "
                                      + " Where (CustomerId = 0) ";

                    data = db.Query<BankAccountsDATA>(SQLCommand).ToList();
                }
            }
            catch (System.Exception ex)
            {
                // Rethrows unchanged; callers see the original SQL or mapping error.
                throw;
            }
            return data;
        }
    }
}
