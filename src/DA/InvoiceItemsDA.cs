/*
 * Lists invoice item lines with product and unit names for invoices tied through SanadIndex to
 * Sanad records of status 1 that also meet caller-supplied extra conditions. One query does all
 * the work, and Dapper maps each row by column name onto MororeHesabhaRizInvoiceItemsDTO. Results
 * come back ordered by InvoiceId.
 */
using SoldeNia.MODEL.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SoldeNia.MODEL.DA
{
    public class InvoiceItemsDA
    {
        private string _ConSTR;

        public InvoiceItemsDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }




        public List<MororeHesabhaRizInvoiceItemsDTO> FindMororeHesabHaRizInvoiceItemsList(string Criteria)
        {
            List<MororeHesabhaRizInvoiceItemsDTO> Res = new List<MororeHesabhaRizInvoiceItemsDTO>();


            try
            {

                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {

                    // Criteria is inserted verbatim after (dbo.Sanad.StatusId = 1) inside the
                    // innermost subquery, so it may test Sanad and SanadDetail columns. It must be
                    // empty or start with a connector such as AND, and it must balance its own
                    // parentheses, because the four closing parentheses that follow close the
                    // nested IN clauses. An empty Criteria keeps only the status filter. Because
                    // the SanadDetail join sits inside IN, several detail rows for one Sanad do
                    // not duplicate item lines. The inner joins drop items whose product or unit
                    // row is missing.
                    string SQL = "SELECT     dbo.Invoice.InvoiceId, dbo.Invoice.InvoiceNumber,  dbo.InvoiceItem.AnbarId, dbo.InvoiceItem.ProductId, dbo.InvoiceItem.ProductCode, " +
                                     " dbo.Product.ProductName, dbo.InvoiceItem.Few, dbo.UOM.UOMName, dbo.InvoiceItem.Price, " +
                                     " dbo.InvoiceItem.TotalPrice " +

                                     " FROM         dbo.Invoice INNER JOIN " +
                                     "                      dbo.InvoiceItem ON dbo.Invoice.InvoiceId = dbo.InvoiceItem.InvoiceId INNER JOIN " +
                                     "                      dbo.Product ON dbo.InvoiceItem.ProductId = dbo.Product.ProductId INNER JOIN " +
                                     "                      dbo.UOM ON dbo.InvoiceItem.UOMId = dbo.UOM.UOMId " +


                                     " WHERE     (dbo.Invoice.InvoiceId IN " +

                            "                          (SELECT     InvoiceId " +
                            "                            FROM         dbo.SanadIndex " +
                            "                            WHERE     (SanadId IN " +
                            "                                                       (SELECT     TOP (100) PERCENT dbo.Sanad.SanadId " +
                            "                                                         FROM         dbo.Sanad INNER JOIN " +
                            "                                                                               dbo.SanadDetail ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId " +
                            "                                                         WHERE     (dbo.Sanad.StatusId = 1) " + Criteria + "))))  ORDER BY dbo.Invoice.InvoiceId ";

                    // Buffered mode reads all rows before the connection closes. When nothing
                    // matches, the result is an empty list.
                    Res = con.Query<MororeHesabhaRizInvoiceItemsDTO>(SQL, null, null, true, null, System.Data.CommandType.Text).ToList();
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
