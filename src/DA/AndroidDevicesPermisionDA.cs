/*
 * Looks up the AndroidDevicesPermision row whose VasetehId equals a given visitor id. It returns
 * the row's permission columns as one AndroidDevicesPermisionDATA.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class AndroidDevicesPermisionDA
    {
        private string _ConSTR;
        public AndroidDevicesPermisionDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public AndroidDevicesPermisionDATA AndroidDevicesPermisionGetByVisitorId(int VisitorId)
        {
            var forReturn = new AndroidDevicesPermisionDATA();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Dapper fills each property whose name matches a selected column and ignores
                    // the rest.
                    var sQuery = @"SELECT      AndroidDevicesPermisionId,VasetehId,   NewInvoice, EditInvoice, DeleteInvoice, NewInvoiceY, EditInvoiceY, DeleteInvoiceY,NewPreInvoice, EditPreInvoice,  DeletePreInvoice, NewGetFromCustomer, EditGetFromCustomer, DeleteGetFromCustomer,  ChangeSalePrice,MoavvaghCustomer,MojodiAnbar, PrintMandehOnPrint, HavalehAnbar,ManualEshantion  FROM         dbo.AndroidDevicesPermision  where VasetehId=@VasetehId  ";
                    // The method's VisitorId is renamed to VasetehId here so it binds to
                    // @VasetehId. With no matching row, FirstOrDefault yields null and the
                    // instance created above is discarded. With several matching rows, one of them
                    // is returned in no fixed order.
                    forReturn = conn.Query<AndroidDevicesPermisionDATA>(sQuery, new { VasetehId = VisitorId }).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return forReturn;
        }
    }
}
