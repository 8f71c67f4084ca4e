/*
 * Loads every item line of one invoice with its product name, both unit names and its price,
 * discount, tax and commission fields. LastInvoiceKharidOfCustomerDA calls it once per invoice to
 * fill each invoice's item list. Columns map to LastInvoiceKharidItemsOfCustomerDTO by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoldeNia.MODEL.DATA;
using SoldeNia.MODEL.DTO;
using System.Configuration;
using Dapper;

using System.Data.SqlClient;

namespace SoldeNia.MODEL.DA
{
    public class LastInvoiceKharidItemsOfCustomerDA
    {


        private string _ConSTR;

        public LastInvoiceKharidItemsOfCustomerDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }








        public List<LastInvoiceKharidItemsOfCustomerDTO> FillLastInvoiceKharidItemsOfCustomers(int InvoiceId)
        {
            List<LastInvoiceKharidItemsOfCustomerDTO> Res = new List<LastInvoiceKharidItemsOfCustomerDTO>();
            try
            {
                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    // UOM is joined twice: once on BaseUOMId, exposed as BaseUOMName, and once
                    // under the alias UOM_1 on UOMId, exposed as UOMName, so the DTO receives both
                    // names. Inner joins leave out any item whose product or either unit row is
                    // missing. There is no ORDER BY, so line order is whatever the server returns.
                    string SQL =
                   "SELECT   dbo.InvoiceItem.ProductCode, dbo.Product.ProductName, " +

                   " dbo.UOM.UOMName AS BaseUOMName, UOM_1.UOMName, dbo.InvoiceItem.FewInUOM, " +
                    " dbo.InvoiceItem.Few, dbo.InvoiceItem.Price, dbo.InvoiceItem.SubTotalPrice, dbo.InvoiceItem.DiscountPercent, dbo.InvoiceItem.DiscountValue, " +
                    " dbo.InvoiceItem.TotalPrice, dbo.InvoiceItem.Description, " +
                    " dbo.InvoiceItem.AvePurchasePrice, dbo.InvoiceItem.VasetehId, " +
                    " dbo.InvoiceItem.Porsant, dbo.InvoiceItem.SahmVaseteh, " +
                    " dbo.InvoiceItem.Maliat, dbo.InvoiceItem.Avarez " +
                   " FROM         dbo.InvoiceItem INNER JOIN " +
                    " dbo.Product ON dbo.InvoiceItem.ProductId = dbo.Product.ProductId INNER JOIN " +
                    "  dbo.UOM ON dbo.InvoiceItem.BaseUOMId = dbo.UOM.UOMId INNER JOIN " +
                    " dbo.UOM AS UOM_1 ON dbo.InvoiceItem.UOMId = UOM_1.UOMId " +

                   " WHERE     (dbo.InvoiceItem.InvoiceId = @InvoiceId)";


                    // InvoiceId is sent as a parameter rather than concatenated into the SQL. An
                    // invoice with no items yields an empty list.
                    Res = con.Query<LastInvoiceKharidItemsOfCustomerDTO>(SQL,
                           new
                           {
                               InvoiceId = InvoiceId
                           }, null, true, null, System.Data.CommandType.Text).ToList();


                }
            }
            catch (Exception ex)
            {

                throw;
            }
            return Res;


        }








    }
}
