/*
 * Inserts one AndroidInvoice header row from data sent by the Android client and returns the
 * identity the database assigns. AndroidInvoiceItemDA and CheckDA take that value as their
 * InvoiceId, so the header must be written before any lines or cheques. The totals, the F-prefixed
 * amounts and TotalRow are passed through as given, and nothing here checks them against the
 * lines.
 */
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class AndroidInvoiceDA
    {

        /// <summary>
        /// Holds the MyConstring connection string read at construction; each call opens a fresh
        /// connection from it and disposes it when the using block ends.
        /// </summary>
        private string _ConSTR;
        public AndroidInvoiceDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        /// <summary>
        /// Returns the new InvoiceId; a failed insert throws to the caller, so no items or cheques
        /// are written against it.
        /// </summary>
        public int InsertFromAndroid(DATA.AndroidInvoiceDATA myData)
        {
            // Only returned after the query succeeds. An exception skips the return, so a caller
            // never receives this initial 0 as the result of a failure.
            int mInvoiceId = 0;

            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // The INSERT and SELECT SCOPE_IDENTITY() run as one batch on one connection,
                    // so the id comes from this insert and not from another session. Dapper binds
                    // each @name to the anonymous object's property of the same name. A new column
                    // therefore needs an entry in the column list, the values list and the object
                    // below. The InvoiceId alias plays no part in mapping, because
                    // QuerySingle<int> reads the first column of the single row.
                    string SQLCommand = "Insert Into AndroidInvoice       ( VisitorId,  AndroidInvoiceId,  CustomerId,  SanadId, StatusId, UserId,InvoiceType, "
                       + " InvoiceNumber,InvoiceDate,FNaghd,FCart, FCheck,FNesieh,SubTotalPrice,TotalDiscount,TotalCharge, "
                       + " TotalPrice,TotalProduct,Description,TasviehDate, EndComment, TimeUser, HasTasviehDate, "
                       + " CaschId, BankAccountIdForCart, SumMaliat,SumAvarez,TotalRow,NahveyehPardakht)               values                (  @VisitorId,  @AndroidInvoiceId,  @CustomerId,  @SanadId, @StatusId, @UserId,@InvoiceType, "
                       + " @InvoiceNumber,@InvoiceDate,@FNaghd,@FCart, @FCheck,@FNesieh,@SubTotalPrice,@TotalDiscount,@TotalCharge, "
                       + " @TotalPrice,@TotalProduct,@Description,@TasviehDate, @EndComment, @TimeUser, @HasTasviehDate, "
                       + " @CaschId, @BankAccountIdForCart, @SumMaliat,@SumAvarez,@TotalRow,@NahveyehPardakht)                    select SCOPE_iDENTITY() AS InvoiceId ";


                    // Dapper converts the decimal from SCOPE_IDENTITY to int.
                    mInvoiceId = db.QuerySingle<int>(SQLCommand, new
                    {
                        VisitorId = myData.VisitorId,
                        AndroidInvoiceId = myData.AndroidInvoiceId,
                        CustomerId = myData.CustomerId,
                        SanadId = myData.SanadId,
                        StatusId = myData.StatusId,
                        UserId = myData.UserId,
                        InvoiceType = myData.InvoiceType,
                        InvoiceNumber = myData.InvoiceNumber,
                        InvoiceDate = myData.InvoiceDate,
                        FNaghd = myData.FNaghd,
                        FCart = myData.FCart,
                        FCheck = myData.FCheck,
                        FNesieh = myData.FNesieh,
                        SubTotalPrice = myData.SubTotalPrice,
                        TotalDiscount = myData.TotalDiscount,
                        TotalCharge = myData.TotalCharge,
                        TotalPrice = myData.TotalPrice,
                        TotalProduct = myData.TotalProduct,
                        Description = myData.Description,
                        TasviehDate = myData.TasviehDate,
                        EndComment = myData.EndComment,
                        TimeUser = myData.TimeUser,
                        HasTasviehDate = myData.HasTasviehDate,
                        CaschId = myData.CaschId,
                        BankAccountIdForCart = myData.BankAccountIdForCart,
                        SumMaliat = myData.SumMaliat,
                        SumAvarez = myData.SumAvarez,
                        TotalRow = myData.TotalRow,
                        NahveyehPardakht = myData.NahveyehPardakht,

                    });
                }
            }
            catch (System.Exception ex)
            {
                // Rethrows unchanged, so connection, constraint and conversion errors all reach
                // the caller with their original stack trace.
                throw;
            }
            // Reached only when QuerySingle returned exactly one row.
            return mInvoiceId;
        }
      
    }
}
