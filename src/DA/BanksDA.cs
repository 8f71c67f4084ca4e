/*
 * Reads dbo.Banks, either one bank by BankId or every bank, each as BankId and BankName mapped
 * onto BanksDATA. Each method opens and disposes its own connection.
 */
using Dapper;
using SoldeNia.MODEL.DATA;
using System.Collections.Generic;
using System.Linq;
namespace SoldeNia.MODEL.DA
{
    public class BanksDA
    {
        private string _ConSTR;
        public BanksDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// Returns null when no bank matches, because FirstOrDefault yields null; an error throws to
        /// the caller. The initial new BanksDATA is never returned.
        /// </summary>
        public BanksDATA GetBanksById(int BankId)
        {
            BanksDATA data = new BanksDATA();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // BankId is bound as a parameter. If more than one row matched, FirstOrDefault
                    // below would take the first one returned and ignore the rest.
                    string SQLCommand = "select BankId, BankName from Banks where BankId=@BankId";

                    data = db.Query<BanksDATA>(SQLCommand, new { BankId = BankId }).FirstOrDefault();

                }
            }
            catch (System.Exception ex)
            {
                throw;
            }
            return data;
        }

         /// <summary>
         /// An error throws to the caller.
         /// </summary>
         public List<BanksDATA> FindAllBanks()
        {
            // Overwritten by the query's list on success; on failure the rethrow means it is never
            // returned.
            List<BanksDATA> data = new List<BanksDATA>();
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // TOP (100) PERCENT sets no limit, and without ORDER BY the order of the banks
                    // is not fixed.
                    string SQLCommand = " SELECT     TOP (100) PERCENT BankId, BankName   "
                                      + " FROM         dbo.Banks ";
                    data = db.Query<BanksDATA>(SQLCommand).ToList();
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
