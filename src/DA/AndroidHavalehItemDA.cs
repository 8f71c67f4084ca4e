/*
 * Writes one AndroidHavalehItem line per call, carrying the header's HavalehId with the AnbarId,
 * product, unit and quantity values. Each call opens and disposes its own connection and runs
 * outside any transaction.
 */
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class AndroidHavalehItemDA
    {

        private string _ConSTR;
        public AndroidHavalehItemDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// A failed line insert throws to the caller, and the lines already written stay in place.
        /// </summary>
        public void InsertHavalehItemFromAndroid(DATA.AndroidHavalehItemDATA myData)
        {
            try
            {
                using (System.Data.IDbConnection db = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // FewInUOM and Few are both stored as given; no conversion between UOMId and
                    // BaseUOMId is done here, so the caller must supply consistent values.
                    string SQLCommand = "Insert Into AndroidHavalehItem  (HavalehId,AnbarId,ProductId,ProductCode, BaseUOMId,UOMId, FewInUOM,Few)  values   (@HavalehId,@AnbarId,@ProductId,@ProductCode, @BaseUOMId,@UOMId, @FewInUOM,@Few) ";

                    db.Execute(SQLCommand, new
                    {
                        HavalehId = myData.HavalehId,
                        AnbarId = myData.AnbarId,
                        ProductId = myData.ProductId,
                        ProductCode = myData.ProductCode,
                        BaseUOMId = myData.BaseUOMId,
                        UOMId = myData.UOMId,
                        FewInUOM = myData.FewInUOM,
                        Few = myData.Few,
                    });
                }
            }
            catch (System.Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }
      
    }
}
