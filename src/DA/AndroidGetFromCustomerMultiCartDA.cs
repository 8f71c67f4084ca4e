/*
 * Inserts one AndroidGetFromCustomerMultiCart row per call, storing a GetFromCustomerId with a
 * BankAccountIdForCart and a Price. Failures come back as a message string rather than as an
 * exception.
 */
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class AndroidGetFromCustomerMultiCartDA
    {

        private string _ConSTR;
        public AndroidGetFromCustomerMultiCartDA()
        {
            // The connection string is read here, outside any try block. A missing MyConstring
            // entry makes the indexer return null, so construction throws before any insert is
            // attempted.
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public string InsertAndroidGetFromCustomerMultiCart(DATA.AndroidGetFromCustomerMultiCartDATA ItemData)
        {
            // Stays empty on success. Any exception from opening the connection or running the
            // insert is caught, and its message becomes the return value, so callers must test for
            // a non-empty string.
            string Error = "";

            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    string SQLCommand = " Insert Into AndroidGetFromCustomerMultiCart      "
                                      + " (GetFromCustomerId, BankAccountIdForCart, Price)      "
                                      + " Values      "
                                      + " (@GetFromCustomerId, @BankAccountIdForCart, @Price) ";

                    db.Execute(SQLCommand, new
                    {
                        GetFromCustomerId = ItemData.GetFromCustomerId,
                        BankAccountIdForCart = ItemData.BankAccountIdForCart,
                        Price = ItemData.Price
                    });
                }

            }
            catch (System.Exception ex)
            {
                Error = ex.Message;
            }

            return Error;
        
        }
    }
}
