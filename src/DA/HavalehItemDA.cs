/*
 * Stores one invoice item row and moves stock for it as a single unit of work. Both public methods
 * insert the same InvoiceItem columns and then change Product_Anbar.Exist for the item's AnbarId
 * and ProductId by Few times FewInUOM. The source variant subtracts that amount and the
 * destination variant adds it. The insert and the update share one connection and one
 * SqlTransaction, so either both take effect or both are rolled back and the exception is
 * rethrown. Each call opens its own connection from the configured string.
 */
using SoldeNia.MODEL.DATA;
using System.Data.SqlClient;

// reference to System.Configuration assembly
using System.Configuration;
using Dapper;

namespace SoldeNia.MODEL.DA
{
    public class HavalehItemDA
    {
        private string _ConSTR;

        public HavalehItemDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }


      

        /// <summary>
        /// Takes stock out of the given AnbarId. For example, Few 3 with FewInUOM 12 inserts the
        /// item and lowers Exist by 36 for that AnbarId and ProductId.
        /// </summary>
        public void InsertSourceHavalehItemFromAndroid(HavalehItemDATA ItemData)
        {
            using (SqlConnection con = new SqlConnection(_ConSTR))

            using (SqlCommand cmd = new SqlCommand())
                {
                cmd.Connection = con;
                cmd.CommandType = System.Data.CommandType.Text;

               cmd.CommandText= "Insert Into InvoiceItem " + 
                    "(InvoiceId,AnbarId,ProductId,ProductCode,UOMId,BaseUOMId,FewInUOM,Few, Price,SubTotalPrice,TotalPrice,Description,PurchasePrice,AvePurchasePrice)" +
                    "  " +
                    "  values" +
                    "        (@InvoiceId,@AnbarId,@ProductId,@ProductCode,@UOMId,@BaseUOMId,@FewInUOM,@Few, @Price,@SubTotalPrice,@TotalPrice,@Description,@PurchasePrice,@AvePurchasePrice)" +
                    "   " +" ";







      cmd.Parameters.Clear();
                    // InvoiceItem rows point at their header through InvoiceId, which is filled
                    // here from HavalehId. The other values are copied from ItemData unchanged.
                    cmd.Parameters.AddWithValue("@InvoiceId", ItemData.HavalehId);
                    cmd.Parameters.AddWithValue("@AnbarId", ItemData.AnbarId);
                    cmd.Parameters.AddWithValue("@ProductId", ItemData.ProductId);
                    cmd.Parameters.AddWithValue("@ProductCode", ItemData.ProductCode);
                    cmd.Parameters.AddWithValue("@UOMId", ItemData.UOMId);
                    cmd.Parameters.AddWithValue("@BaseUOMId", ItemData.BaseUOMId);
                    cmd.Parameters.AddWithValue("@FewInUOM", ItemData.FewInUOM);
                    cmd.Parameters.AddWithValue("@Few", ItemData.Few);
                    cmd.Parameters.AddWithValue("@Price", ItemData.Price);
                    cmd.Parameters.AddWithValue("@SubTotalPrice",ItemData.SubTotalPrice);
                    cmd.Parameters.AddWithValue("@TotalPrice", ItemData.TotalPrice);
                    cmd.Parameters.AddWithValue("@Description", ItemData.Description);
                    cmd.Parameters.AddWithValue("@PurchasePrice", ItemData.PurchasePrice);
                    cmd.Parameters.AddWithValue("@AvePurchasePrice", ItemData.AvePurchasePrice);

                    try
                    {
                        // Parameters are bound before the connection opens, so it is open only for
                        // the transactional part. The using blocks close it on every path,
                        // including exceptions.
                        con.Open();

                        using (SqlTransaction trans = con.BeginTransaction())
                        {
                            // Both commands must carry the transaction, because ADO.NET refuses to
                            // execute a command on a connection with a pending local transaction
                            // unless the command's Transaction is set to it.
                            cmd.Transaction = trans;

                            try
                            {
                                // The item insert runs first. If it throws, the stock update is
                                // never attempted and the catch below rolls back.
                                cmd.ExecuteNonQuery();

                                using (SqlCommand cmd2 = new SqlCommand())
                                {
                                    cmd2.Transaction = trans;
                                    cmd2.Connection = con;
                                    cmd2.CommandType = System.Data.CommandType.Text;
                                    cmd2.CommandText = "update Product_Anbar "
                                    + " set Exist=Exist-@Exist "
                                    + " where AnbarId=@AnbarId AND ProductId=@ProductId ";

                                    cmd2.Parameters.Clear();
                                    // The amount is Few multiplied by FewInUOM, not Few alone.
                                    cmd2.Parameters.AddWithValue("@Exist", ItemData.Few * ItemData.FewInUOM);
                                    cmd2.Parameters.AddWithValue("@AnbarId", ItemData.AnbarId);
                                    cmd2.Parameters.AddWithValue("@ProductId", ItemData.ProductId);

                                    // The affected row count is not checked. If no Product_Anbar
                                    // row matches AnbarId and ProductId, zero rows change and the
                                    // transaction still commits with only the item inserted.
                                    cmd2.ExecuteNonQuery();

                                    // Commit is reached only after both statements succeed.
                                    // Leaving the using block without it rolls the transaction
                                    // back on disposal.
                                    trans.Commit();
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Rolling back also undoes the item insert, so a failed stock
                                // update leaves no item row behind. The original exception is then
                                // rethrown.
                                trans.Rollback();
                                throw;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Failures from Open or BeginTransaction land here with nothing to roll
                        // back and are rethrown as they are.
                        throw;
                    }
                }

        }

        /// <summary>
        /// Puts stock into the given AnbarId. It runs the same insert as the source method, but
        /// Exist is increased, so Few 3 with FewInUOM 12 adds 36.
        /// </summary>
        public void InsertDestHavalehItemFromAndroid(HavalehItemDATA ItemData)
        {
            using (SqlConnection con = new SqlConnection(_ConSTR))

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = con;
                cmd.CommandType = System.Data.CommandType.Text;

            cmd.CommandText =
            "Insert Into InvoiceItem " +
            "(InvoiceId,AnbarId,ProductId,ProductCode,UOMId,BaseUOMId,FewInUOM,Few, Price,SubTotalPrice,TotalPrice,Description,PurchasePrice,AvePurchasePrice)" +
            "  " +
            "  values" +
            "        (@InvoiceId,@AnbarId,@ProductId,@ProductCode,@UOMId,@BaseUOMId,@FewInUOM,@Few, @Price,@SubTotalPrice,@TotalPrice,@Description,@PurchasePrice,@AvePurchasePrice)" +
            "   " + " ";

                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceId", ItemData.HavalehId);
                cmd.Parameters.AddWithValue("@AnbarId", ItemData.AnbarId);
                cmd.Parameters.AddWithValue("@ProductId", ItemData.ProductId);
                cmd.Parameters.AddWithValue("@ProductCode", ItemData.ProductCode);
                cmd.Parameters.AddWithValue("@UOMId", ItemData.UOMId);
                cmd.Parameters.AddWithValue("@BaseUOMId", ItemData.BaseUOMId);
                cmd.Parameters.AddWithValue("@FewInUOM", ItemData.FewInUOM);
                cmd.Parameters.AddWithValue("@Few", ItemData.Few);
                cmd.Parameters.AddWithValue("@Price", ItemData.Price);
                cmd.Parameters.AddWithValue("@SubTotalPrice", ItemData.SubTotalPrice);
                cmd.Parameters.AddWithValue("@TotalPrice", ItemData.TotalPrice);
                cmd.Parameters.AddWithValue("@Description", ItemData.Description);
                cmd.Parameters.AddWithValue("@PurchasePrice", ItemData.PurchasePrice);
                cmd.Parameters.AddWithValue("@AvePurchasePrice", ItemData.AvePurchasePrice);
                try
                {
                    con.Open();

                    using (SqlTransaction trans = con.BeginTransaction())
                    {
                        cmd.Transaction = trans;

                        try
                        {
                            // The order matches the source method: insert first, stock change
                            // second, commit last.
                            cmd.ExecuteNonQuery();

                            using (SqlCommand cmd2 = new SqlCommand())
                            {
                                cmd2.Transaction = trans;
                                cmd2.Connection = con;
                                cmd2.CommandType = System.Data.CommandType.Text;
                                // Plus here versus minus in InsertSourceHavalehItemFromAndroid is
                                // the only difference between the two methods' SQL. A column
                                // change to one insert therefore needs the same change in the
                                // other.
                                cmd2.CommandText = "update Product_Anbar "
                                + " set Exist=Exist+@Exist "
                                + " where AnbarId=@AnbarId AND ProductId=@ProductId ";

                                cmd2.Parameters.Clear();
                                cmd2.Parameters.AddWithValue("@Exist", ItemData.Few* ItemData.FewInUOM);
                                cmd2.Parameters.AddWithValue("@AnbarId", ItemData.AnbarId);
                                cmd2.Parameters.AddWithValue("@ProductId", ItemData.ProductId);

                                cmd2.ExecuteNonQuery();

                                trans.Commit();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // This rollback covers both the insert and the update before the
                            // exception is passed on.
                            trans.Rollback();
                            throw;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    throw;
                }
            }

        }

    }
}
