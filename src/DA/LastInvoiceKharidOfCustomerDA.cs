/*
 * Gathers recent invoices of type 'F', each with its item lines, either for all customers linked
 * to a visitor or for a single customer. FindAllCustomerOfVisitor supplies the customer ids
 * through AndroidCustomerInWeek records. The invoice query keeps at most seven of the newest
 * invoices per customer. LastInvoiceKharidItemsOfCustomerDA then fills
 * TheLastInvoiceKharidItemsOfCustomer with one further query per invoice, and every query opens
 * and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoldeNia.MODEL.DATA;
using SoldeNia.MODEL.DTO;
using System.Configuration;
using Dapper;


namespace SoldeNia.MODEL.DA
{
    public class LastInvoiceKharidOfCustomerDA
    {

        private string _ConSTR;

        public LastInvoiceKharidOfCustomerDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }


        /// <summary>
        /// DISTINCT returns each customer id once, even when it appears in several weekly lists of
        /// the visitor. A visitor with no such lists gives an empty list.
        /// </summary>
        private List<int> FindAllCustomerOfVisitor(int VisitorId)
        {
            List<int> Res = new List<int>();
            try
            {
                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    string SQL = "SELECT DISTINCT dbo.AndroidCustomerInWeekItems.CustomerId " +
                     " FROM         dbo.AndroidCustomerInWeek INNER JOIN " +
                      " dbo.AndroidCustomerInWeekItems ON  " +
                     "  dbo.AndroidCustomerInWeek.AndroidCustomerInWeekId = dbo.AndroidCustomerInWeekItems.AndroidCustomerInWeekId " +
                     " WHERE     (dbo.AndroidCustomerInWeek.VisitorId = @VisitorId) ";


                    Res = con.Query<int>(SQL,
                          new
                          {
                              VisitorId = VisitorId
                          }, null, true, null, System.Data.CommandType.Text).ToList();


                }
            }
            catch (Exception ex)
            {

                throw;
            }
            return Res;


        }






        /// <summary>
        /// The number of queries grows with the data. With 3 customers holding 7, 2 and 0 type 'F'
        /// invoices, the method runs 1 customer query, 3 invoice queries and 9 item queries, and
        /// returns 9 invoices grouped by customer in the order of the id list.
        /// </summary>
        public List<LastInvoiceKharidOfCustomerDTO> FindLastInvoiceKharidOfCustomers(int VisitorId)
        {

            LastInvoiceKharidItemsOfCustomerDA _LastInvoiceKharidItemsOfCustomerDA = new LastInvoiceKharidItemsOfCustomerDA();

            List<LastInvoiceKharidOfCustomerDTO> Res_Invoice = new List<LastInvoiceKharidOfCustomerDTO>();

            List<int> AllCustomerOfVisitor = FindAllCustomerOfVisitor(VisitorId);


            for (int i=0;i< AllCustomerOfVisitor.Count;i++)
            {



                List<LastInvoiceKharidOfCustomerDTO> Res2 = new List<LastInvoiceKharidOfCustomerDTO>();
                try
                {
                    using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                    {
                        // TOP (7) combined with ORDER BY InvoiceDate DESC keeps each customer's
                        // seven latest invoices; when several share the cut-off date, which ones
                        // are kept is not fixed. ISNULL turns a null TasviehShodeh into 0 before
                        // mapping.
                        string SQL = "SELECT  TOP (7) InvoiceId, CustomerId, InvoiceNumber, " +
                               " InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, " +
                               " SumMaliat, SumAvarez, ISNULL(TasviehShodeh,0) AS TasviehShodeh " +
                                " FROM         dbo.Invoice " +
                                 " WHERE     (InvoiceType = 'F') AND ( CustomerId=@CustomerId) ORDER BY InvoiceDate DESC ";

                        Res2 = con.Query<LastInvoiceKharidOfCustomerDTO>(SQL,
                               new
                               {
                                   CustomerId = AllCustomerOfVisitor[i]
                               }, null, true, null, System.Data.CommandType.Text).ToList();


                    }

                    // Appending per customer keeps the result grouped, newest first within each
                    // group.
                    for (int j = 0; j < Res2.Count; j++)
                    {
                        Res_Invoice.Add(Res2[j]);
                    }
                }
                catch (Exception ex)
                {

                    throw;
                }
            }


            // Item lines are loaded only after all headers are collected, one query per invoice
            // keyed by the InvoiceId read above.
            for (int k = 0; k < Res_Invoice.Count; k++)
            {
                Res_Invoice[k].TheLastInvoiceKharidItemsOfCustomer = _LastInvoiceKharidItemsOfCustomerDA.FillLastInvoiceKharidItemsOfCustomers(Res_Invoice[k].InvoiceId);
            }

            return Res_Invoice;

        }








        /// <summary>
        /// Runs the same invoice query and item filling as the visitor version, for one given
        /// customer id. A customer with no type 'F' invoices gives an empty list and triggers no
        /// item queries.
        /// </summary>
        public List<LastInvoiceKharidOfCustomerDTO> FindLastInvoiceKharidOfOneCustomer(int CustomerId)
        {

            LastInvoiceKharidItemsOfCustomerDA _LastInvoiceKharidItemsOfCustomerDA = new LastInvoiceKharidItemsOfCustomerDA();

            List<LastInvoiceKharidOfCustomerDTO> Res = new List<LastInvoiceKharidOfCustomerDTO>();
            try
            {
                using (System.Data.IDbConnection con = new System.Data.SqlClient.SqlConnection(_ConSTR))
                {
                    string SQL = "SELECT  TOP (7) InvoiceId, CustomerId, InvoiceNumber, " +
                          " InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, " +
                          " SumMaliat, SumAvarez, ISNULL(TasviehShodeh,0) AS TasviehShodeh " +
                           " FROM         dbo.Invoice " +
                            " WHERE     (InvoiceType = 'F') AND ( CustomerId=@CustomerId) ORDER BY InvoiceDate DESC ";

                    Res = con.Query<LastInvoiceKharidOfCustomerDTO>(SQL,
                           new
                           {
                               CustomerId = CustomerId
                           }, null, true, null, System.Data.CommandType.Text).ToList();


                }
            }
            catch (Exception ex)
            {

                throw;
            }

            for (int i = 0; i < Res.Count; i++)
            {
                Res[i].TheLastInvoiceKharidItemsOfCustomer = _LastInvoiceKharidItemsOfCustomerDA.FillLastInvoiceKharidItemsOfCustomers(Res[i].InvoiceId);
            }

            return Res;

        }







    }
}
