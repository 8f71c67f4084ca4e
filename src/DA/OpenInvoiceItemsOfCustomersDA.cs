/*
 * Loads the line items of one invoice as OpenInvoiceItemsOfCustomersDTO rows, with product and
 * unit names resolved. OpenInvoiceOfCustomersDA calls it once per invoice to fill that invoice's
 * item list, and each call opens a fresh connection.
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
    public class OpenInvoiceItemsOfCustomersDA
    {
        private string _ConSTR;

        public OpenInvoiceItemsOfCustomersDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<OpenInvoiceItemsOfCustomersDTO> FillOpenInvoiceItemsOfCustomers(int InvoiceId)
        {
            var OpenInvoiceItemsList = new List<OpenInvoiceItemsOfCustomersDTO>();
            try
            {
                
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // dbo.UOM is joined twice, once on BaseUOMId (aliased BaseUOMName) and once as
                    // UOM_1 on UOMId, so each row carries both unit names. The aliases must match
                    // the DTO property names for Dapper to fill them. The inner joins omit items
                    // whose product or either unit row is missing.
                    String query =
                        @"SELECT   dbo.InvoiceItem.InvoiceId,dbo.InvoiceItem.ProductCode, dbo.Product.ProductName,  dbo.UOM.UOMName AS BaseUOMName, UOM_1.UOMName, dbo.InvoiceItem.FewInUOM,  dbo.InvoiceItem.Few, dbo.InvoiceItem.Price, dbo.InvoiceItem.SubTotalPrice, dbo.InvoiceItem.DiscountPercent, dbo.InvoiceItem.DiscountValue,  dbo.InvoiceItem.TotalPrice, dbo.InvoiceItem.Description,  dbo.InvoiceItem.AvePurchasePrice, dbo.InvoiceItem.VasetehId,  dbo.InvoiceItem.Porsant, dbo.InvoiceItem.SahmVaseteh,  dbo.InvoiceItem.Maliat, dbo.InvoiceItem.Avarez  FROM         dbo.InvoiceItem INNER JOIN  dbo.Product ON dbo.InvoiceItem.ProductId = dbo.Product.ProductId INNER JOIN   dbo.UOM ON dbo.InvoiceItem.BaseUOMId = dbo.UOM.UOMId INNER JOIN  dbo.UOM AS UOM_1 ON dbo.InvoiceItem.UOMId = UOM_1.UOMId  WHERE     (dbo.InvoiceItem.InvoiceId = @InvoiceId)";

                    // An invoice with no matching items gives an empty list, not null.
                    OpenInvoiceItemsList = db.Query<OpenInvoiceItemsOfCustomersDTO>(query,new {  InvoiceId =InvoiceId}).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return OpenInvoiceItemsList;
        }
    }
}
