/*
 * Inserts one row into AndroidGetFromCustomerCheck, copying the ten properties of an
 * AndroidGetFromCustomerCheckDATA into parameters of the same names. Success is signalled only by
 * the absence of an exception.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class AndroidGetFromCustomerCheckDA
    {
        private string _ConSTR;
        public AndroidGetFromCustomerCheckDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        /// <summary>
        /// Returns nothing, and its catch rethrows, so a failed insert surfaces to the caller.
        /// InsertAndroidDevicesLocationInMoreTimes differs: it returns false on failure.
        /// </summary>
        public void InsertAndroidGetFromCustomerCheck(AndroidGetFromCustomerCheckDATA ItemData)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Parameters bind by name, not position, so the order of members in the
                    // anonymous object does not matter, but every name must match. A null ItemData
                    // throws when its properties are read, before any SQL runs.
                    var sQuery = @"Insert Into AndroidGetFromCustomerCheck    (GetFromCustomerId, SodoorDate, SarresidDate, BankId, AccountNumber,  BranchName, BranchNumber, CheckNumber, Price, Comment)  Values  (@GetFromCustomerId, @SodoorDate, @SarresidDate, @BankId, @AccountNumber, @BranchName, @BranchNumber, @CheckNumber, @Price, @Comment) ";
                    conn.Execute(sQuery, new
                    {
                        ItemData.GetFromCustomerId,
                        ItemData.SodoorDate,
                        ItemData.SarresidDate,
                        ItemData.BankId,
                        ItemData.AccountNumber,
                        ItemData.BranchName,
                        ItemData.BranchNumber,
                        ItemData.CheckNumber,
                        ItemData.Price,
                        ItemData.Comment
                    });
                }
            }
            catch (Exception) { throw; }
        }
    }
}
