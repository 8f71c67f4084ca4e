/*
 * Stores one cheque sent with an Android invoice as an AndroidInvoiceCheck row, with its dates,
 * bank details, number, Price, Comment and CustomerSourceId.
 */
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class CheckDA
    {

        private string _ConSTR;
        public CheckDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// InvoiceId must be the id returned by the invoice header insert. A cheque that is not
        /// saved throws to the caller.
        /// </summary>
        public void InsertInvoiceCheckFromAndroid(DATA.CheckDATA ItemData)
        {
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                  
                    // Twelve columns match twelve @ parameters and twelve properties of the object
                    // below by name, so adding a column means updating all three.
                    string SQLCommand = "Insert Into AndroidInvoiceCheck    (InvoiceId, BackNumber, SodoorDate, SarresidDate, BankId, AccountNumber, BranchName, BranchNumber, CheckNumber, Price, Comment, CustomerSourceId)  Values  "
                                      + "(@InvoiceId, @BackNumber, @SodoorDate, @SarresidDate, @BankId, @AccountNumber, @BranchName, "
                                      + " @BranchNumber, @CheckNumber, @Price, @Comment, @CustomerSourceId) ";

                    // Each call uses its own connection with no transaction, so cheques saved
                    // before a failing one stay in the table.
                    db.Execute(SQLCommand, new
                    {
                        InvoiceId = ItemData.InvoiceId,
                        BackNumber = ItemData.BackNumber,
                        SodoorDate = ItemData.SodoorDate,
                        SarresidDate = ItemData.SarresidDate,
                        BankId = ItemData.BankId,
                        AccountNumber = ItemData.AccountNumber,
                        BranchName = ItemData.BranchName,
                        BranchNumber = ItemData.BranchNumber,
                        CheckNumber = ItemData.CheckNumber,
                        Price = ItemData.Price,
                        Comment = ItemData.Comment,
                        CustomerSourceId=ItemData.CustomerSourceId
                    });
                }
            }
            catch (System.Exception ex)
            {
                // Rethrows unchanged with the original stack trace.
                throw;
            }
        }
       
    }
}
