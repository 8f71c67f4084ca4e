/*
 * Builds lists of invoices with positive FNesieh and zero or NULL TasviehShodeh, with their line
 * items, either for every customer linked to a visitor or for a single customer. A visitor's
 * customers come from one of two lookups: the weekly Android visit plan or the visitor's routes.
 * For each customer id, a separate connection runs the same invoice query and the rows are
 * appended in customer order. Afterwards, OpenInvoiceItemsOfCustomersDA fills
 * TheOpenInvoiceItemsOfCustomers on each invoice with one more query apiece.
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
    public  class OpenInvoiceOfCustomersDA
    {
        private string _ConSTR;

        public OpenInvoiceOfCustomersDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        /// <summary>
        /// Returns the distinct customer ids found in any AndroidCustomerInWeek plan of the
        /// visitor. DISTINCT stops a customer planned in several weeks from being queried twice,
        /// which would add their invoices twice in FindOpenInvoiceOfCustomers.
        /// </summary>
        private List<int> FindAllCustomerOfVisitor(int VisitorId)
        {
            var customerOfVisit = new List<int>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    String query =
                         @"SELECT DISTINCT dbo.AndroidCustomerInWeekItems.CustomerId  FROM         dbo.AndroidCustomerInWeek INNER JOIN  dbo.AndroidCustomerInWeekItems ON   dbo.AndroidCustomerInWeek.AndroidCustomerInWeekId = dbo.AndroidCustomerInWeekItems.AndroidCustomerInWeekId  WHERE     (dbo.AndroidCustomerInWeek.VisitorId = @VisitorId) ";

                    customerOfVisit = db.Query<int>(query, new { VisitorId = VisitorId }).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return customerOfVisit;
        }
        /// <summary>
        /// Returns the distinct customers whose MasirId is one of the routes linked to the visitor
        /// in Android_VisitorMasir, matched on VasetehId. A customer on two of the visitor's routes
        /// appears once.
        /// </summary>
        private List<int> FindAllCustomerOfVisitorInGarm(int VisitorId)
        {
            var customerOfVisit = new List<int>();
            try
            {

                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    String query =
                         @"SELECT DISTINCT dbo.Customer.CustomerId   FROM         dbo.Android_VisitorMasir INNER JOIN               dbo.Customer ON dbo.Android_VisitorMasir.MasirId = dbo.Customer.MasirId   WHERE     (dbo.Android_VisitorMasir.VasetehId = @VisitorId)";

                    customerOfVisit = db.Query<int>(query, new { VisitorId = VisitorId }).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return customerOfVisit;
        }
        /// <summary>
        /// Works like FindOpenInvoiceOfCustomers but takes its customers from the visitor's routes.
        /// The number of queries grows with the data: 3 customers holding 2, 0 and 1 qualifying
        /// invoices cost 1 customer query, 3 invoice queries and 3 item queries.
        /// </summary>
        public List<OpenInvoiceOfCustomersDTO> FindOpenInvoiceOfCustomersInGarm( int VisitorId)
        {
            var _OpenInvoiceItemsOfCustomersDA = new OpenInvoiceItemsOfCustomersDA();
            var OpenInvoiceList = new List<OpenInvoiceOfCustomersDTO>();
            var CustomerIdList =FindAllCustomerOfVisitorInGarm(VisitorId);

            for (int i = 0; i < CustomerIdList.Count; i++)
            {
             
            var _OpenInvoiceList = new List<OpenInvoiceOfCustomersDTO>();
            try
            {


                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // An invoice qualifies when InvoiceType is 'F', FNesieh is positive and
                    // TasviehShodeh is NULL or 0. ISNULL in the select also hands a NULL
                    // TasviehShodeh to the DTO as 0.
                    String query =
                       "SELECT  InvoiceId, CustomerId, InvoiceNumber," +
                         @" InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount," +
                         @" SumMaliat, SumAvarez, ISNULL(TasviehShodeh,0) AS TasviehShodeh " +
                " FROM         dbo.Invoice "+
                " WHERE     (InvoiceType = 'F') AND (FNesieh > 0) AND (ISNULL(TasviehShodeh,0)=0) AND " +
                      @" ( CustomerId=@CustomerId) ORDER BY InvoiceDate DESC ";
                    _OpenInvoiceList = db.Query<OpenInvoiceOfCustomersDTO>(query, new { CustomerId = CustomerIdList[i] }).ToList();


                }

                    // Each customer's invoices are appended newest first, in the order the
                    // customer ids came back. The combined list is not re-sorted by date across
                    // customers.
                    for (int j = 0; j < _OpenInvoiceList.Count; j++)
                    {
                        OpenInvoiceList.Add(_OpenInvoiceList[j]);
                    }
                }
            catch (Exception ex)
            {
                throw;
            }
            }

            // Items are attached only after every customer's invoices are collected, so an
            // exception from any invoice query returns no partial list.
            for (int i = 0; i < OpenInvoiceList.Count; i++)
            {
                OpenInvoiceList[i].TheOpenInvoiceItemsOfCustomers = _OpenInvoiceItemsOfCustomersDA.FillOpenInvoiceItemsOfCustomers(OpenInvoiceList[i].InvoiceId);
            }
            return OpenInvoiceList;
        }

        /// <summary>
        /// Takes its customers from the weekly visit plan. A visitor with no planned customers
        /// yields an empty list without running any invoice query.
        /// </summary>
        public List<OpenInvoiceOfCustomersDTO> FindOpenInvoiceOfCustomers(int VisitorId)
        {
            var _OpenInvoiceItemsOfCustomersDA = new OpenInvoiceItemsOfCustomersDA();
            var OpenInvoiceList = new List<OpenInvoiceOfCustomersDTO>();
            var CustomerIdList =FindAllCustomerOfVisitor(VisitorId);

            for (int i = 0; i < CustomerIdList.Count; i++)
            {
             
            var _OpenInvoiceList = new List<OpenInvoiceOfCustomersDTO>();
            try
            {


                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    String query =
                       "SELECT  InvoiceId, CustomerId, InvoiceNumber," +
                         @" InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount," +
                         @" SumMaliat, SumAvarez, ISNULL(TasviehShodeh,0) AS TasviehShodeh " +
                " FROM         dbo.Invoice "+
                " WHERE     (InvoiceType = 'F') AND (FNesieh > 0) AND (ISNULL(TasviehShodeh,0)=0) AND " +
                      @" ( CustomerId=@CustomerId) ORDER BY InvoiceDate DESC ";
                    _OpenInvoiceList = db.Query<OpenInvoiceOfCustomersDTO>(query, new { CustomerId = CustomerIdList[i] }).ToList();


                }

                    for (int j = 0; j < _OpenInvoiceList.Count; j++)
                    {
                        OpenInvoiceList.Add(_OpenInvoiceList[j]);
                    }
                }
            catch (Exception ex)
            {
                throw;
            }
            }

            for (int i = 0; i < OpenInvoiceList.Count; i++)
            {
                OpenInvoiceList[i].TheOpenInvoiceItemsOfCustomers = _OpenInvoiceItemsOfCustomersDA.FillOpenInvoiceItemsOfCustomers(OpenInvoiceList[i].InvoiceId);
            }
            return OpenInvoiceList;
        }
        /// <summary>
        /// Runs the invoice filter for one customer directly, with no visitor lookup. Because only
        /// one customer matches, the result is ordered newest invoice first, and then each invoice
        /// gets its items.
        /// </summary>
        public List<OpenInvoiceOfCustomersDTO> FindOpenInvoiceOfOneCustomer(int CustomerId)
        {
            var _OpenInvoiceItemsOfCustomersDA = new OpenInvoiceItemsOfCustomersDA();

            var OpenInvoiceList = new List<OpenInvoiceOfCustomersDTO>();
            try
            {


                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    String query =
                        @"SELECT  InvoiceId, CustomerId, InvoiceNumber,
                          InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount,
                          SumMaliat, SumAvarez, ISNULL(TasviehShodeh,0) AS TasviehShodeh 
 FROM         dbo.Invoice 
 WHERE     (InvoiceType = 'F') AND (FNesieh > 0) AND (ISNULL(TasviehShodeh,0)=0) AND 
  ( CustomerId=@CustomerId) ORDER BY CustomerId,InvoiceDate DESC ";


                    OpenInvoiceList = db.Query<OpenInvoiceOfCustomersDTO>(query, new { CustomerId = CustomerId }).ToList();


                }
            }
            catch (Exception ex)
            {
                throw;
            }

            // Item loading sits outside the try block, and each invoice costs one more connection
            // and query.
            for (int i = 0; i < OpenInvoiceList.Count; i++)
            {
                OpenInvoiceList[i].TheOpenInvoiceItemsOfCustomers = _OpenInvoiceItemsOfCustomersDA.FillOpenInvoiceItemsOfCustomers(OpenInvoiceList[i].InvoiceId);
            }
            return OpenInvoiceList;
        }
    }
}
