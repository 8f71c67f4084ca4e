/*
 * Exposes a SOAP web service that an Android field-sales client calls to read reference and
 * customer data, and to write back invoices, transfer documents, receipts, checks, visit outcomes
 * and device or visitor locations. Every web method creates a new data-access object from the
 * MODEL.DA namespace, so the service class holds no state between calls and each request stands
 * alone. Read methods forward their arguments unchanged and return the data layer's objects, which
 * ASP.NET serializes to XML. Write methods receive most numbers and dates as strings, convert them
 * into a DATA object, and pass that object to one insert call. Header inserts return an int from
 * the data layer, while item and check inserts take the id of a header, so a client records a
 * header before its lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Globalization;

using SoldeNia.MODEL.DA;
using SoldeNia.MODEL.DTO;

namespace SoldeNia
{
    /// <summary>
    /// These attributes publish the class as an ASMX service under the given XML namespace and
    /// declare WS-I Basic Profile 1.1 conformance for its bindings. ToolboxItem(false) keeps the
    /// class out of the designer toolbox. Only members marked WebMethod can be called by clients.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class SoldeNiaService : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            // Returns a fixed string and touches no data layer, so a client can use it to check
            // that the endpoint answers at all.
            return "Hello World";
        }

        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AdjustmentDATA> FindAllAdjustment()
        {
            SoldeNia.MODEL.DA.AdjustmentDA da = new SoldeNia.MODEL.DA.AdjustmentDA();
            // The list is returned exactly as AdjustmentDA builds it; this method adds no
            // filtering or ordering.
            return da.FindAllAdjustment();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AdjustmentTypeDATA> FindAllAdjustmentType()
        {
            SoldeNia.MODEL.DA.AdjustmentTypeDA da = new SoldeNia.MODEL.DA.AdjustmentTypeDA();
            return da.FindAllAdjustmentType();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AnbarDATA> FindAllAnbar(string Criteria)
        {
            SoldeNia.MODEL.DA.AnbarDA da = new SoldeNia.MODEL.DA.AnbarDA();
            // Criteria is passed through unchanged, and AnbarDA alone decides how it filters. The
            // other Criteria-taking methods below follow the same pattern with their own
            // data-access class.
            return da.FindAllAnbar(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.Android_VisitorMasirDATA> FindAllAndroidVisitorMasir(int _VasetehId)
        {
            SoldeNia.MODEL.DA.Android_VisitorMasirDA da = new SoldeNia.MODEL.DA.Android_VisitorMasirDA();
            // The parameter is named _VasetehId here, but the data-layer method it feeds is
            // FindAllVisitorMasir.
            return da.FindAllVisitorMasir(_VasetehId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.Android_VisitorMasirDATA> FindAllAndroidVisitorMasirGetFromAndroidVisitorMasirInWeekItems(int VisitorId, int DayIndex)
        {
            SoldeNia.MODEL.DA.Android_VisitorMasirDA da = new SoldeNia.MODEL.DA.Android_VisitorMasirDA();
            // DayIndex is not range-checked here, so any int the client sends reaches the data
            // layer as is.
            return da.FindAllAndroidVisitorMasirGetFromAndroidVisitorMasirInWeekItems(VisitorId, DayIndex);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AndroidCustomerInWeekDATA> FindAllAndroidCustomerInWeek(int VisitorId)
        {
            SoldeNia.MODEL.DA.AndroidCustomerInWeekDA da = new SoldeNia.MODEL.DA.AndroidCustomerInWeekDA();
            // Returns the week records that AndroidCustomerInWeekDA finds for this visitor. The id
            // of one such record can then be passed to FindAllAndroidCustomerInWeekItems.
            return da.FindAllAndroidCustomerInWeek(VisitorId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AndroidCustomerInWeekItemsDATA> FindAllAndroidCustomerInWeekItems(int AndroidCustomerInWeekId)
        {
            SoldeNia.MODEL.DA.AndroidCustomerInWeekItemsDA da = new SoldeNia.MODEL.DA.AndroidCustomerInWeekItemsDA();
            return da.FindAllAndroidCustomerInWeekItems(AndroidCustomerInWeekId);
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.AndroidDevicesDATA GetAndroidDevicesByDeviceId(string AndroidDeviceId)
        {
            SoldeNia.MODEL.DA.AndroidDevicesDA da = new SoldeNia.MODEL.DA.AndroidDevicesDA();
            // Returns whatever the data layer yields for this device id; there is no check or
            // fallback at this level.
            return da.GetAndroidDevicesByDeviceId(AndroidDeviceId);
        }
        [WebMethod]
        public void SetAndroidDeviceLoc(string AndroidDeviceId, string Lastlatitude, string Lastlongitude)
        {
            SoldeNia.MODEL.DA.AndroidDevicesDA da = new MODEL.DA.AndroidDevicesDA();
            // Each coordinate starts at 0, and float.TryParse also writes 0 when the text is null
            // or cannot be read. A bad value is therefore stored as 0 rather than failing the
            // call. Invariant culture makes the period the decimal separator, so "35.70" gives
            // 35.7 whatever the server's regional settings are.
            float _Lastlatitude = 0;
            float.TryParse(Lastlatitude, NumberStyles.Any, CultureInfo.InvariantCulture, out _Lastlatitude);
            float _Lastlongitude = 0;
            float.TryParse(Lastlongitude, NumberStyles.Any, CultureInfo.InvariantCulture, out _Lastlongitude);
            // The coordinates travel as float here, while the other location methods use decimal.
            // A float keeps about seven significant digits, so 51.3890123 arrives as roughly
            // 51.38901.
            da.SetAndroidDeviceLoc(AndroidDeviceId, _Lastlatitude, _Lastlongitude);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AndroidDevicesDATA> FindAllAndroidDevices(string Criteria)
        {
            SoldeNia.MODEL.DA.AndroidDevicesDA da = new SoldeNia.MODEL.DA.AndroidDevicesDA();
            return da.FindAllAndroidDevices(Criteria);
        }
        [WebMethod]
        public bool InsertAndroidDevicesLocationInMoreTimes(string _AndroidDeviceId, string _latitude, string _longitude, string _Provider, string _LocDate, string _LocTime)
        {
            // ret becomes true only if the data layer returns true. An exception from parsing or
            // inserting propagates to the client instead.
            bool ret = false;
            SoldeNia.MODEL.DATA.AndroidDevicesLocationInMoreTimesDATA myObj = new SoldeNia.MODEL.DATA.AndroidDevicesLocationInMoreTimesDATA();
            myObj.AndroidDeviceId = _AndroidDeviceId;
            decimal dec;
            dec = 0;
            // NumberStyles.Any accepts signs, surrounding whitespace, currency symbols, thousands
            // separators and exponent notation, so "-1.2E1" parses to -12. Under invariant culture
            // a comma counts as a group separator, never as a decimal point.
            decimal.TryParse(_latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Latitude = dec;
            dec = 0;
            decimal.TryParse(_longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Longitude = dec;
            myObj.Provider = _Provider;
            // LocTime is stored as the exact text the client sent, with no parsing or validation.
            myObj.LocTime = _LocTime;
            // Unlike the numbers, the date is read with Convert.ToDateTime under the server's
            // current culture. Text it cannot read throws FormatException, which ends the call
            // with a SOAP fault before anything is inserted.
            myObj.LocDate = Convert.ToDateTime(_LocDate);
            SoldeNia.MODEL.DA.AndroidDevicesLocationInMoreTimesDA da = new SoldeNia.MODEL.DA.AndroidDevicesLocationInMoreTimesDA();
            ret= da.InsertAndroidDevicesLocationInMoreTimes(myObj);
            return ret;
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.AndroidDevicesPermisionDATA AndroidDevicesPermisionGetByVisitorId(int VisitorId)
        {
            SoldeNia.MODEL.DA.AndroidDevicesPermisionDA da = new SoldeNia.MODEL.DA.AndroidDevicesPermisionDA();
            return da.AndroidDevicesPermisionGetByVisitorId(VisitorId);
        }
        [WebMethod]
        public void InsertAndroidGetFromCustomerCheck(int GetFromCustomerId, string SodoorDate, string SarresidDate, int BankId, string BranchName, string BranchNumber, string AccountNumber, string CheckNumber, string Price, string Comment)
        {            
            SoldeNia.MODEL.DA.AndroidGetFromCustomerCheckDA da = new SoldeNia.MODEL.DA.AndroidGetFromCustomerCheckDA();
            SoldeNia.MODEL.DATA.AndroidGetFromCustomerCheckDATA myObj = new SoldeNia.MODEL.DATA.AndroidGetFromCustomerCheckDATA();

            myObj.GetFromCustomerId = GetFromCustomerId;
            // Issue and due dates are kept as the strings the client sent, not converted to
            // DateTime as the invoice and receipt dates are.
            myObj.SodoorDate = SodoorDate;
            myObj.SarresidDate = SarresidDate;
            myObj.BankId = BankId;
            myObj.BranchName = BranchName;
            myObj.BranchNumber = BranchNumber;
            myObj.AccountNumber = AccountNumber;
            myObj.CheckNumber = CheckNumber;
            decimal dec = 0;
            // An unreadable or missing Price becomes 0, and the check is still inserted with that
            // amount.
            decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Price = dec;
            myObj.Comment = Comment;

            // The call returns nothing, so the client gets no id back for the inserted check.
            da.InsertAndroidGetFromCustomerCheck(myObj);
        }
        [WebMethod]
        public int InsertPakhshAndroidGetFromCustomer(int AndroidGetFromCustomerId, int VisitorId, int CustomerId, int StatusId, string TotalDaryafti,
            string FNaghd, string FCart, int BankAccountIdForCart, string FCheck, string Discount, string Comment)
        {
            int ret = 0;
            try
            {
                SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
                SoldeNia.MODEL.DATA.AndroidGetFromCustomerDATA myObj = new SoldeNia.MODEL.DATA.AndroidGetFromCustomerDATA();
                // The receipt date comes from the server clock, not from the client. The current
                // time is converted to Shamsi text and then back through ShamsiToMiladi, so the
                // stored value is whatever that CommonDA round trip yields.
                string myDate = myCommonDA.MiladiToShamsi(DateTime.Now);

                myObj.AndroidGetFromCustomerId = AndroidGetFromCustomerId;
                myObj.VisitorId = VisitorId;
                myObj.GetFromCustomerDate = myCommonDA.ShamsiToMiladi(myDate);
                // The receipt time likewise comes from the server, through
                // CommonDA.CurrentTimeLong.
                myObj.GetFromCustomerTime = myCommonDA.CurrentTimeLong();

                myObj.CustomerId = CustomerId;
                myObj.StatusId = StatusId;
                // One dec variable is reused for all amounts. Because TryParse writes 0 whenever
                // it fails, an unreadable field becomes 0 instead of inheriting the previous
                // field's value. For example, TotalDaryafti "1500" followed by FNaghd "abc" gives
                // FNaghd 0, not 1500.
                decimal dec = 0;
                decimal.TryParse(TotalDaryafti, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.TotalDaryafti = dec;
                decimal.TryParse(FNaghd, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.FNaghd = dec;
                decimal.TryParse(FCheck, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.FCheck = dec;
                decimal.TryParse(FCart, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.FCart = dec;
                // BankAccountIdForCart is an int parameter, so it is copied directly with no
                // parsing.
                myObj.BankAccountIdForCart = BankAccountIdForCart;
                decimal.TryParse(FCheck, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.FCheck = dec;
                decimal.TryParse(Discount, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.Discount = dec;
                myObj.Comment = Comment;

                SoldeNia.MODEL.DA.AndroidGetFromCustomerDA da = new SoldeNia.MODEL.DA.AndroidGetFromCustomerDA();
                // The return value is the int produced by InsertFromAndroidGetFromCustomer.
                ret = da.InsertFromAndroidGetFromCustomer(myObj);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace intact. ASMX
                // then reports it to the client as a SOAP fault, and no return value is produced.
                throw;
            }
            return ret;
        }
        [WebMethod]
        public string InsertAndroidGetFromCustomerMultiCart(int GetFromCustomerId, int BankAccountIdForCart, string Price)
        {
            // This adds one card payment line to an existing receipt, identified by
            // GetFromCustomerId, so several such calls can attach several card amounts to one
            // receipt.
            SoldeNia.MODEL.DA.AndroidGetFromCustomerMultiCartDA da = new SoldeNia.MODEL.DA.AndroidGetFromCustomerMultiCartDA();
            SoldeNia.MODEL.DATA.AndroidGetFromCustomerMultiCartDATA myObj = new SoldeNia.MODEL.DATA.AndroidGetFromCustomerMultiCartDATA();

            myObj.GetFromCustomerId = GetFromCustomerId;
            myObj.BankAccountIdForCart = BankAccountIdForCart;
            decimal dec = 0;
            decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Price = dec;

            // The string from the data layer is returned unchanged; this method attaches no
            // meaning to it.
            return da.InsertAndroidGetFromCustomerMultiCart(myObj);
        }
        [WebMethod]
        public int InsertPakhsheGarmAndroidHavaleh(int VisitorId,int AndroidHavalehId,int StatusId,string HavalehShamsiDate, string HavalehTime,string Description,int TotalRow)
        {
            int ret = 0;
            // The data layer reports a failure as text through this out parameter. An empty string
            // is treated as success.
            string Err = "";
            try
            {
                SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
                SoldeNia.MODEL.DATA.AndroidHavalehDATA myObj = new SoldeNia.MODEL.DATA.AndroidHavalehDATA();

                myObj.VisitorId = VisitorId;
                myObj.AndroidHavalehId = AndroidHavalehId;
                myObj.StatusId = StatusId;
                // Unlike the customer receipt, this document's date comes from the client as
                // Shamsi text and is converted with ShamsiToMiladi. It must therefore be in the
                // form CommonDA expects.
                myObj.HavalehDate = myCommonDA.ShamsiToMiladi(HavalehShamsiDate);
                myObj.HavalehTime = HavalehTime;
                myObj.Description = Description;
                myObj.TotalRow = TotalRow;

                SoldeNia.MODEL.DA.AndroidHavalehDA da = new SoldeNia.MODEL.DA.AndroidHavalehDA();
                ret = da.InsertHavalehFromAndroid(myObj, out Err);
                // Any non-empty error text is turned into an exception carrying that message. The
                // client then sees a fault even if the insert had already returned an id.
                if (Err != "") throw new Exception(Err);
            }
            catch (Exception ex)
            {
                // The rethrow keeps both the data-layer exception and the one raised from Err
                // unchanged on their way to the client.
                throw;
            }
            return ret;
        }
        [WebMethod]
        public void InsertPakhsheGarmAndroidHavalehItem(int HavalehId, int AnbarId, int ProductId, string ProductCode, int BaseUOMId, int UOMId, string FewInUOM, string Few)
        {
            SoldeNia.MODEL.DATA.AndroidHavalehItemDATA myObj = new SoldeNia.MODEL.DATA.AndroidHavalehItemDATA();

            myObj.HavalehId = HavalehId;
            myObj.AnbarId = AnbarId;
            myObj.ProductId = ProductId;
            myObj.ProductCode = ProductCode;
            myObj.BaseUOMId = BaseUOMId;
            myObj.UOMId = UOMId;

            decimal dec = 0;
            // FewInUOM and Few are parsed independently, and each becomes 0 if unreadable. No
            // consistency between them or the UOM ids is checked here.
            decimal.TryParse(FewInUOM, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.FewInUOM = dec;

            decimal.TryParse(Few, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Few = dec;

            SoldeNia.MODEL.DA.AndroidHavalehItemDA da = new SoldeNia.MODEL.DA.AndroidHavalehItemDA();
            // Each item is a separate call with no return value. A client sends one call per line
            // after the header insert that produced HavalehId.
            da.InsertHavalehItemFromAndroid(myObj);
        }
        [WebMethod]
        public int InsertPakhshAndroidInvoice(int VisitorId, int AndroidInvoiceId, int CustomerId, int SanadId, int StatusId, int UserId, string InvoiceType, int InvoiceNumber,
            string FNaghd, string FCart, string FCheck, string FNesieh, string SubTotalPrice, string TotalDiscount, string TotalCharge, string TotalPrice, string TotalProduct,
            string Description, string EndComment, bool HasTasviehDate, int CaschId, int BankAccountIdForCart, string SumMaliat, string SumAvarez, int TotalRow, string InvoiceDate, string TimeUser, int NahveyehPardakht)
        {
            int ret = 0;
            try
            {
                // A UserId of zero or less skips all work and returns 0 with nothing inserted.
                if (UserId > 0)
                {
                    SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
                    SoldeNia.MODEL.DATA.AndroidInvoiceDATA myObj = new SoldeNia.MODEL.DATA.AndroidInvoiceDATA();

                    myObj.VisitorId = VisitorId;
                    myObj.AndroidInvoiceId = AndroidInvoiceId;
                    myObj.CustomerId = CustomerId;
                    myObj.SanadId = SanadId;
                    myObj.StatusId = StatusId;
                    myObj.UserId = UserId;
                    // char.Parse requires text of exactly one character. Null, empty or longer
                    // text throws, which ends the call as a fault.
                    myObj.InvoiceType = char.Parse(InvoiceType);
                    myObj.InvoiceNumber = InvoiceNumber;
                    
                    // The invoice date is parsed with en-US rules, meaning month before day,
                    // regardless of the server's culture. Unreadable text throws FormatException.
                    CultureInfo provider = new CultureInfo("en-US");
                    System.DateTime dt = System.DateTime.Parse(InvoiceDate, provider);
                    // The parsed date is converted to Shamsi text and back again. The stored
                    // InvoiceDate is the result of that CommonDA round trip, not the raw parsed
                    // value.
                    string _InvoiceDate = myCommonDA.MiladiToShamsi(dt);
                    myObj.InvoiceDate = myCommonDA.ShamsiToMiladi(_InvoiceDate);
                    
                    myObj.TimeUser = TimeUser;
                    decimal dec = 0;
                    // As in the other inserts, dec is reused, and each unreadable amount becomes 0
                    // rather than keeping an earlier field's value.
                    decimal.TryParse(FNaghd, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.FNaghd = dec;
                    decimal.TryParse(FCart, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.FCart = dec;
                    decimal.TryParse(FCheck, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.FCheck = dec;
                    decimal.TryParse(FNesieh, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.FNesieh = dec;
                    decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.SubTotalPrice = dec;
                    decimal.TryParse(TotalDiscount, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.TotalDiscount = dec;
                    decimal.TryParse(TotalCharge, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.TotalCharge = dec;
                    decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.TotalPrice = dec;
                    decimal.TryParse(TotalProduct, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.TotalProduct = dec;
                    myObj.Description = Description;
                    // TasviehDate is always set to the converted invoice date, whatever
                    // HasTasviehDate says. The flag is stored alongside it as sent.
                    myObj.TasviehDate = myCommonDA.ShamsiToMiladi(_InvoiceDate);
                    myObj.EndComment = EndComment;
                    myObj.HasTasviehDate = HasTasviehDate;
                    myObj.CaschId = CaschId;
                    myObj.BankAccountIdForCart = BankAccountIdForCart;
                    decimal.TryParse(SumMaliat, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.SumMaliat = dec;
                    decimal.TryParse(SumAvarez, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.SumAvarez = dec;
                    myObj.TotalRow = TotalRow;
                    myObj.NahveyehPardakht = NahveyehPardakht;

                    SoldeNia.MODEL.DA.AndroidInvoiceDA da = new SoldeNia.MODEL.DA.AndroidInvoiceDA();
                    // The int from AndroidInvoiceDA.InsertFromAndroid is what the client gets
                    // back.
                    ret = da.InsertFromAndroid(myObj);
                }
            }
            catch (Exception ex)
            {
                // Rethrowing keeps the original exception, so a failed parse or insert reaches the
                // client as a fault rather than as 0.
                throw;
            }
            return ret;
        }
        [WebMethod]
        public void InsertPakhshAndroidInvoiceItem(int InvoiceId, int AnbarId, int ProductId, string ProductCode, int BaseUOMId, int UOMId, string FewInUOM, string Few, string Price, string SubTotalPrice, string DiscountPercent, string DiscountValue, string TotalPrice, string Description, string PurchasePrice, string AvePurchasePrice, int VasetehId, string Porsant, string SahmVaseteh, string Maliat, string Avarez)
        {
            SoldeNia.MODEL.DATA.AndroidInvoiceItemDATA myObj = new SoldeNia.MODEL.DATA.AndroidInvoiceItemDATA();

            // InvoiceId ties this line to an invoice header. It is not checked here, so the data
            // layer receives it as sent.
            myObj.InvoiceId = InvoiceId;
            myObj.AnbarId = AnbarId;
            myObj.ProductId = ProductId;
            myObj.ProductCode = ProductCode;
            myObj.BaseUOMId = BaseUOMId;
            myObj.UOMId = UOMId;

            decimal dec = 0;
            // Every amount on the line follows the same rule: invariant-culture parsing, with 0
            // for anything unreadable. A garbled price is therefore saved as 0, not rejected.
            decimal.TryParse(FewInUOM, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.FewInUOM = dec;

            decimal.TryParse(Few, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Few = dec;
            decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Price = dec;
            decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.SubTotalPrice = dec;
            decimal.TryParse(DiscountPercent, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.DiscountPercent = dec;
            decimal.TryParse(DiscountValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.DiscountValue = dec;
            decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.TotalPrice = dec;
            myObj.Description = Description;
            decimal.TryParse(PurchasePrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.PurchasePrice = dec;
            decimal.TryParse(AvePurchasePrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.AvePurchasePrice = dec;
            // VasetehId is stored per line, so the lines of one invoice can carry different
            // values.
            myObj.VasetehId = VasetehId;
            decimal.TryParse(Porsant, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Porsant = dec;
            decimal.TryParse(SahmVaseteh, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.SahmVaseteh = dec;
            decimal.TryParse(Maliat, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Maliat = dec;
            decimal.TryParse(Avarez, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Avarez = dec;

            SoldeNia.MODEL.DA.AndroidInvoiceItemDA da = new SoldeNia.MODEL.DA.AndroidInvoiceItemDA();
            // There is no return value, so a client learns of a failure only from a fault.
            da.InsertFromAndroid(myObj);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AndroidMasirDATA> FindAllAndroidMasir()
        {
            SoldeNia.MODEL.DA.AndroidMasirDA da = new SoldeNia.MODEL.DA.AndroidMasirDA();
            // The full list is returned with no criteria.
            return da.FindAllAndroidMasir();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.AndroidVasetehProductPermisionsDATA> FindAllAndroidVasetehProductPermisionsForVaseteh(int VasetehId)
        {
            SoldeNia.MODEL.DA.AndroidVasetehProductPermisionsDA da = new SoldeNia.MODEL.DA.AndroidVasetehProductPermisionsDA();
            // Returns the product permissions the data layer finds for this VasetehId.
            return da.FindAllAndroidVasetehProductPermisionsForVaseteh(VasetehId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.BankAccountsDATA> FindAllBankAccounts()
        {
            SoldeNia.MODEL.DA.BankAccountsDA da = new SoldeNia.MODEL.DA.BankAccountsDA();
            return da.FindAllBankAccounts();
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.BanksDATA GetBanksById(int BankId)
        {
            SoldeNia.MODEL.DA.BanksDA da = new SoldeNia.MODEL.DA.BanksDA();
            // Returns the single object the data layer finds for BankId, with no handling here for
            // an unknown id.
            return da.GetBanksById(BankId);            
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.BanksDATA> FindAllBanks()
        {
            SoldeNia.MODEL.DA.BanksDA da = new SoldeNia.MODEL.DA.BanksDA();
            return da.FindAllBanks();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.BargashtiCheckOfCustomersDTO> FindAllBargashtiCheckOfCustomers()
        {
            SoldeNia.MODEL.DA.BargashtiCheckOfCustomersDA da = new SoldeNia.MODEL.DA.BargashtiCheckOfCustomersDA();
            // The all-customers variant; FindAllBargashtiCheckOfOneCustomer below narrows the same
            // data-access class to one customer.
            return da.FindAllBargashtiCheckOfCustomers();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.BargashtiCheckOfCustomersDTO> FindAllBargashtiCheckOfOneCustomer(int CustomerId)
        {
            SoldeNia.MODEL.DA.BargashtiCheckOfCustomersDA da = new SoldeNia.MODEL.DA.BargashtiCheckOfCustomersDA();
            return da.FindAllBargashtiCheckOfOneCustomer(CustomerId);
        }
        [WebMethod]
        public void InsertInvoiceCheckFromAndroid(int InvoiceId, int BackNumber, string SodoorDate, string SarresidDate, int BankId, string BranchName, string BranchNumber, string AccountNumber, string CheckNumber, string Price, string Comment, int CustomerSourceId)
        {
            SoldeNia.MODEL.DA.CheckDA da = new SoldeNia.MODEL.DA.CheckDA();
            SoldeNia.MODEL.DATA.CheckDATA myObj = new SoldeNia.MODEL.DATA.CheckDATA();

            // InvoiceId and BackNumber link the check to its invoice. CustomerSourceId is copied
            // as sent.
            myObj.InvoiceId = InvoiceId;
            myObj.BackNumber = BackNumber;
            myObj.SodoorDate = SodoorDate;
            myObj.SarresidDate = SarresidDate;
            myObj.BankId = BankId;
            myObj.BranchName = BranchName;
            myObj.BranchNumber = BranchNumber;
            myObj.AccountNumber = AccountNumber;
            myObj.CheckNumber = CheckNumber;
            decimal dec = 0;
            // An unreadable Price becomes 0, and the check is still inserted.
            decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture,out dec);           
            myObj.Price = dec;
            myObj.Comment = Comment;
            myObj.CustomerSourceId = CustomerSourceId;

            // CheckDA performs the insert; nothing is returned to the client.
            da.InsertInvoiceCheckFromAndroid(myObj);
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.CustomerDATA GetCustomerById(int CustomerId)
        {
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA(); 
            // The data-layer method here is GetById, not a customer-specific name.
            return da.GetById(CustomerId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.CustomerDATA> FindAllCustomer(string Criteria)
        {
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA(); 
            return da.FindAllCustomer(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.CustomerDATA> FindAllCustomerOfVisitorInaDay(int VisitorId, int DayIndex)
        {
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA();
            // Visitor and DayIndex are forwarded unchanged; which customers match is decided by
            // CustomerDA.
            return da.FindAllCustomerOfVisitorInaDay(VisitorId, DayIndex);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.CustomerEtebarDTO> FindCustomerEtebar(string Criteria)
        {
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA(); 
            // This uses the same CustomerDA as the other customer reads but returns
            // CustomerEtebarDTO rows.
            return da.FindCustomerEtebar(Criteria);
        }
        [WebMethod]
        public string GetCustomerFullNameById(int CustomerId)
        {
            string ret = "";
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA();
            // ret starts as an empty string but is replaced by whatever the data layer returns.
            ret = da.GetCustomerFullNameById(CustomerId);
            return ret;
        }
        [WebMethod]
        public decimal RetMandehHesabCustomer(int _CustomerId)
        {
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA();
            // The decimal is computed by CustomerDA.RetMandehHesab for this customer; this method
            // only forwards it.
            return da.RetMandehHesab(_CustomerId);
        }
        [WebMethod]
        public void UpdateLatLng(int CustomerId, string Latitude, string Longitude)
        {
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA();
            decimal lat;
            lat = 0;
            // An empty or unreadable coordinate becomes 0, and the update still runs. A blank
            // Latitude therefore writes 0 to the customer's record.
            decimal.TryParse(Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out lat);
            decimal lng;
            lng = 0;
            decimal.TryParse(Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out lng);
            da.UpdateLatLng(CustomerId, lat, lng);
        }
        [WebMethod]
        public int InsertCustomerFromTabletPakhsh(string firstName, string lastName, string officeTel, string officeMobile, string nationCode, string address, int masirId,string description)
        {
            // -1 is returned when no ledger code is available. Otherwise the result of da.Insert
            // is returned.
            int ret = -1;
            SoldeNia.MODEL.DA.CustomerDA da = new SoldeNia.MODEL.DA.CustomerDA();
            SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
            SoldeNia.MODEL.DATA.CustomerDATA myObj = new SoldeNia.MODEL.DATA.CustomerDATA();

            // The customer code is read from RetMaxCustomerCode before the insert, within this
            // same call.
            myObj.CustomerCode = da.RetMaxCustomerCode();
            myObj.FirstName = firstName;
            myObj.LastName = lastName;
            // FullName joins the two parts with one space, so "A" and "B" give "A B". An empty
            // lastName leaves a trailing space.
            myObj.FullName = firstName + " " + lastName;
            myObj.OfficeTel = officeTel;
            myObj.OfficeMobile = officeMobile;
            myObj.NationCode = nationCode;
            myObj.Address = address;
            myObj.MasirId = masirId;
            myObj.Description = description;

            // ContactDate comes from the server clock, through the same Shamsi round trip used for
            // receipts.
            string myDate = myCommonDA.MiladiToShamsi(DateTime.Now);
            myObj.ContactDate = myCommonDA.ShamsiToMiladi(myDate);
            string myCodeBed = da.GetCustomerBedCode();
            // "-1" is the data layer's sentinel for "no code". In that case no customer is
            // inserted.
            if (myCodeBed != "-1")
            {
                // The code is split into parts of 3, 4 and 4 characters at offsets 0, 3 and 7. For
                // example, "11122223333" gives "111", "2222" and "3333". Text shorter than 11
                // characters throws ArgumentOutOfRangeException, and any characters beyond the
                // eleventh are ignored.
                myObj.Col_Code_Bed = myCodeBed.Substring(0, 3);
                myObj.Moien_Code_Bed = myCodeBed.Substring(3, 4);
                myObj.Tafzili_Code_Bed = myCodeBed.Substring(7, 4);
                // Only the Bed parts are filled; the three Bes parts are set to empty strings.
                myObj.Col_Code_Bes = "";
                myObj.Moien_Code_Bes = "";
                myObj.Tafzili_Code_Bes = "";
                ret = da.Insert(myObj);
            }
            return ret;
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.DiscountInSeasonsDATA> FindAllDiscountInSeasons()
        {
            SoldeNia.MODEL.DA.DiscountInSeasonsDA da = new SoldeNia.MODEL.DA.DiscountInSeasonsDA();
            return da.FindAllDiscountInSeasons();
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.GetProductPriceFromCenterDATA GetProductPriceFromCenter(int ProductId)
        {
            SoldeNia.MODEL.DA.GetProductPriceFromCenterDA da = new SoldeNia.MODEL.DA.GetProductPriceFromCenterDA();
            return da.GetProductPriceFromCenter(ProductId);
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.GetProduct_UOMPriceFromCenterDATA GetProduct_UOMPriceFromCenter(int ProductId)
        {
            SoldeNia.MODEL.DA.GetProductPriceFromCenterDA da = new SoldeNia.MODEL.DA.GetProductPriceFromCenterDA();
            // This uses the same data-access class as GetProductPriceFromCenter but calls its
            // GetProduct_UOMPriceFromCenter method, returning a different DATA type.
            return da.GetProduct_UOMPriceFromCenter(ProductId);
        }
        [WebMethod]
        public int InsertPakhshAndroidHavaleh(string InvoiceType, int UserId, string HavalehDate, string TimeUser, string TotalProduct, string TotalPrice, string Description)
        {
            // One HavalehDA instance is created before the try block because it serves two calls:
            // the number lookup and the insert.
            SoldeNia.MODEL.DA.HavalehDA myHavalehDA = new SoldeNia.MODEL.DA.HavalehDA();
            int ret = 0;
            try
            {
                // As with invoices, a UserId of zero or less returns 0 without touching the
                // database.
                if (UserId > 0)
                {
                    SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
                    SoldeNia.MODEL.DATA.HavalehDATA myObj = new SoldeNia.MODEL.DATA.HavalehDATA();

                    // The document number is taken from MaxInvoiceNumber with the fixed argument
                    // 'H' before the insert. The client-supplied InvoiceType is stored separately
                    // on the next line.
                    myObj.HavalehNumber = myHavalehDA.MaxInvoiceNumber('H');
                    // Text that is not exactly one character makes char.Parse throw, ending the
                    // call before any insert.
                    myObj.InvoiceType = char.Parse(InvoiceType);
                    myObj.UserId = UserId;

                    CultureInfo provider = new CultureInfo("en-US");
                    // HavalehDate uses en-US parsing, month before day, then the same Shamsi round
                    // trip as invoice dates.
                    System.DateTime dt = System.DateTime.Parse(HavalehDate, provider);
                    string _InvoiceDate = myCommonDA.MiladiToShamsi(dt);

                    myObj.HavalehDate = myCommonDA.ShamsiToMiladi(_InvoiceDate);
                    myObj.TimeUser = TimeUser;
                    decimal dec = 0;
                    decimal.TryParse(TotalProduct, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.TotalProduct = dec;
                    decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                    myObj.TotalPrice = dec;
                    myObj.Description = Description;

                    // HavalehDA.InsertFromAndroid supplies the int returned to the client.
                    ret = myHavalehDA.InsertFromAndroid(myObj);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return ret;
        }
        [WebMethod]
        public void InsertPakhshAndroidHavalehSourceItem(int HavalehId, int AnbarId, int ProductId, string ProductCode, int BaseUOMId, int UOMId, string FewInUOM, string Few, string Price, string SubTotalPrice, string TotalPrice, string Description)
        {
            // The source and destination item methods build identical HavalehItemDATA objects.
            // They differ only in which HavalehItemDA insert receives the object.
            SoldeNia.MODEL.DATA.HavalehItemDATA myObj = new SoldeNia.MODEL.DATA.HavalehItemDATA();

            myObj.HavalehId = HavalehId;
            myObj.AnbarId = AnbarId;
            myObj.ProductId = ProductId;
            myObj.ProductCode = ProductCode;
            myObj.BaseUOMId = BaseUOMId;
            myObj.UOMId = UOMId;

            decimal dec = 0;
            decimal.TryParse(FewInUOM, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.FewInUOM = dec;
            decimal.TryParse(Few, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Few = dec;
            decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Price = dec;
            decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.SubTotalPrice = dec;
            decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.TotalPrice = dec;
            myObj.Description = Description;

            SoldeNia.MODEL.DA.HavalehItemDA da = new SoldeNia.MODEL.DA.HavalehItemDA();
            // The source-side line goes through InsertSourceHavalehItemFromAndroid.
            da.InsertSourceHavalehItemFromAndroid(myObj);
        }
        [WebMethod]
        public void InsertPakhshAndroidHavalehDestItem(int HavalehId, int AnbarId, int ProductId, string ProductCode, int BaseUOMId, int UOMId, string FewInUOM, string Few, string Price, string SubTotalPrice, string TotalPrice, string Description)
        {
            SoldeNia.MODEL.DATA.HavalehItemDATA myObj = new SoldeNia.MODEL.DATA.HavalehItemDATA();

            myObj.HavalehId = HavalehId;
            myObj.AnbarId = AnbarId;
            myObj.ProductId = ProductId;
            myObj.ProductCode = ProductCode;
            myObj.BaseUOMId = BaseUOMId;
            myObj.UOMId = UOMId;

            decimal dec = 0;
            decimal.TryParse(FewInUOM, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.FewInUOM = dec;

            decimal.TryParse(Few, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Few = dec;
            decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.Price = dec;
            decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.SubTotalPrice = dec;
            decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
            myObj.TotalPrice = dec;
            myObj.Description = Description;

            SoldeNia.MODEL.DA.HavalehItemDA da = new SoldeNia.MODEL.DA.HavalehItemDA();
            // The destination-side line goes through InsertDestHavalehItemFromAndroid, so one
            // transfer normally has both kinds of call for its items.
            da.InsertDestHavalehItemFromAndroid(myObj);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.MororeHesabhaRizInvoiceItemsDTO> FindMororeHesabHaRizInvoiceItemsList(string Criteria)
        {
            SoldeNia.MODEL.DA.InvoiceItemsDA da = new SoldeNia.MODEL.DA.InvoiceItemsDA();            
            // Criteria is forwarded unchanged to InvoiceItemsDA.
            return da.FindMororeHesabHaRizInvoiceItemsList(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.LastInvoiceKharidOfCustomerDTO> FindLastInvoiceKharidOfCustomers(int VisitorId)
        {
            SoldeNia.MODEL.DA.LastInvoiceKharidOfCustomerDA da = new SoldeNia.MODEL.DA.LastInvoiceKharidOfCustomerDA();
            // The per-visitor form; FindLastInvoiceKharidOfOneCustomer narrows the same
            // data-access class to one customer.
            return da.FindLastInvoiceKharidOfCustomers(VisitorId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.LastInvoiceKharidOfCustomerDTO> FindLastInvoiceKharidOfOneCustomer(int CustomerId)
        {
            SoldeNia.MODEL.DA.LastInvoiceKharidOfCustomerDA da = new SoldeNia.MODEL.DA.LastInvoiceKharidOfCustomerDA();
            return da.FindLastInvoiceKharidOfOneCustomer(CustomerId);
        }
        [WebMethod]
        public int InsertNoSefareshCustomerByVisitor(int CustomerId, int VisitorId, int NoSefareshOfCustomerReasonId, string SabtDateShamsi, string SabtTime)
        {
            int ret = 0;
            SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
            SoldeNia.MODEL.DA.NoSefareshCustomerByVisitorDA da = new SoldeNia.MODEL.DA.NoSefareshCustomerByVisitorDA();
            SoldeNia.MODEL.DATA.NoSefareshCustomerByVisitorDATA myObj = new SoldeNia.MODEL.DATA.NoSefareshCustomerByVisitorDATA();

            myObj.CustomerId = CustomerId;
            myObj.VisitorId = VisitorId;
            myObj.NoSefareshOfCustomerReasonId = NoSefareshOfCustomerReasonId;
            // SabtDateShamsi must be Shamsi text that CommonDA.ShamsiToMiladi can convert.
            // SabtTime is stored as plain text.
            myObj.SabtDate = myCommonDA.ShamsiToMiladi(SabtDateShamsi);
            myObj.SabtTime = SabtTime;
            // The int from the data layer is returned as is.
            ret = da.InsertNoSefareshCustomerByVisitor(myObj);

            return ret;
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.NoSefareshOfCustomerReasonDATA> FindAllNoSefareshOfCustomerReason()
        {
            SoldeNia.MODEL.DA.NoSefareshOfCustomerReasonDA da = new SoldeNia.MODEL.DA.NoSefareshOfCustomerReasonDA();
            return da.FindAllNoSefareshOfCustomerReason();
        }

        [WebMethod]
        public int InsertNovisitCustomerByVisitor(int CustomerId, int VisitorId, int NovisitOfCustomerReasonId, string SabtDateShamsi, string SabtTime)
        {
            int ret = 0;
            SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
            SoldeNia.MODEL.DA.NovisitCustomerByVisitorDA da = new SoldeNia.MODEL.DA.NovisitCustomerByVisitorDA();
            SoldeNia.MODEL.DATA.NovisitCustomerByVisitorDATA myObj = new SoldeNia.MODEL.DATA.NovisitCustomerByVisitorDATA();

            myObj.CustomerId = CustomerId;
            myObj.VisitorId = VisitorId;
            myObj.NovisitOfCustomerReasonId = NovisitOfCustomerReasonId;
            // This follows the same pattern as InsertNoSefareshCustomerByVisitor but records a
            // no-visit reason in its own table class.
            myObj.SabtDate = myCommonDA.ShamsiToMiladi(SabtDateShamsi);
            myObj.SabtTime = SabtTime;
            ret = da.InsertNovisitCustomerByVisitor(myObj);

            return ret;
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.NovisitOfCustomerReasonDATA> FindAllNovisitOfCustomerReason()
        {
            SoldeNia.MODEL.DA.NovisitOfCustomerReasonDA da = new SoldeNia.MODEL.DA.NovisitOfCustomerReasonDA();
            return da.FindAllNovisitOfCustomerReason();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.OpenCheckOfCustomersDTO> FindAllOpenCheckOfCustomers()
        {
            SoldeNia.MODEL.DA.OpenCheckOfCustomersDA da = new SoldeNia.MODEL.DA.OpenCheckOfCustomersDA();
            // Returns the rows for all customers; FindAllOpenCheckOfOneCustomer narrows the same
            // data-access class to one customer.
            return da.FindAllOpenCheckOfCustomers();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.OpenCheckOfCustomersDTO> FindAllOpenCheckOfOneCustomer(int CustomerId)
        {
            SoldeNia.MODEL.DA.OpenCheckOfCustomersDA da = new SoldeNia.MODEL.DA.OpenCheckOfCustomersDA();
            return da.FindAllOpenCheckOfOneCustomer(CustomerId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.OpenInvoiceOfCustomersDTO> FindOpenInvoiceOfCustomersInGarm(int VisitorId)
        {
            SoldeNia.MODEL.DA.OpenInvoiceOfCustomersDA da = new SoldeNia.MODEL.DA.OpenInvoiceOfCustomersDA(); 
            // This variant forwards to FindOpenInvoiceOfCustomersInGarm, while
            // FindOpenInvoiceOfCustomers calls a separate data-layer method for the same
            // VisitorId.
            return da.FindOpenInvoiceOfCustomersInGarm(VisitorId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.OpenInvoiceOfCustomersDTO> FindOpenInvoiceOfCustomers(int VisitorId)
        {
            SoldeNia.MODEL.DA.OpenInvoiceOfCustomersDA da = new SoldeNia.MODEL.DA.OpenInvoiceOfCustomersDA(); 
            return da.FindOpenInvoiceOfCustomers(VisitorId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.OpenInvoiceOfCustomersDTO> FindOpenInvoiceOfOneCustomer(int CustomerId)
        {
            SoldeNia.MODEL.DA.OpenInvoiceOfCustomersDA da = new SoldeNia.MODEL.DA.OpenInvoiceOfCustomersDA();
            return da.FindOpenInvoiceOfOneCustomer(CustomerId);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.Pro_SellTypeDATA> FindAllPro_SellType(string Criteria)
        {
            SoldeNia.MODEL.DA.Pro_SellTypeDA da = new SoldeNia.MODEL.DA.Pro_SellTypeDA();
            return da.FindAllPro_SellType(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.Pro_UOMDATA> FindAllPro_UOM()
        {
            SoldeNia.MODEL.DA.Pro_UOMDA da = new SoldeNia.MODEL.DA.Pro_UOMDA();
            return da.FindAllPro_UOM();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.Product_AnbarDATA> FindAllProduct_Anbar(string Criteria)
        {
            SoldeNia.MODEL.DA.Product_AnbarDA da = new SoldeNia.MODEL.DA.Product_AnbarDA();
            return da.FindAllProduct_Anbar(Criteria);
        }
        [WebMethod]
        public decimal GetExistOfProduct(int AnbarId, int ProductId)
        {
            SoldeNia.MODEL.DA.Product_AnbarDA da = new SoldeNia.MODEL.DA.Product_AnbarDA();

            // Returns the decimal the data layer computes for this warehouse and product pair.
            decimal ret = da.GetExistOfProduct(AnbarId, ProductId);
            return ret;
        }
        
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.ProductCodesDATA> FindAllProductCodes(string Criteria)
        {
            SoldeNia.MODEL.DA.ProductCodesDA da = new SoldeNia.MODEL.DA.ProductCodesDA();
            return da.FindAllProductCodes(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.ProductDATA> FindAllProduct(string Criteria)
        {
            SoldeNia.MODEL.DA.ProductDA da = new SoldeNia.MODEL.DA.ProductDA();
            return da.FindAllProduct(Criteria);            
        }
        [WebMethod]
        public byte[] GetProductPictureById(int ProductId)
        {
            SoldeNia.MODEL.DA.ProductDA da = new SoldeNia.MODEL.DA.ProductDA();

            // The byte array is sent base64-encoded in the SOAP response.
            byte[] ret = da.GetProductPictureById(ProductId);
            return ret;
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.ProductEshantionDATA> FindAllProductEshantion(string Criteria)
        {
            SoldeNia.MODEL.DA.ProductEshantionDA da = new SoldeNia.MODEL.DA.ProductEshantionDA();
            return da.FindAllProductEshantion(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.ProductMainGroupDATA> FindAllProductMainGroup(string Criteria)
        {
            SoldeNia.MODEL.DA.ProductMainGroupDA da = new SoldeNia.MODEL.DA.ProductMainGroupDA(); 
            return da.FindAllProductMainGroup(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.ProductSubGroupDATA> FindAllProductSubGroup(string Criteria)
        {
            SoldeNia.MODEL.DA.ProductSubGroupDA da = new SoldeNia.MODEL.DA.ProductSubGroupDA();
            return da.FindAllProductSubGroup(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DTO.MororeHesabhaRizDTO> FindMororeHesabHaRizList(string Criteria)
        {
            SoldeNia.MODEL.DA.SanadDA da = new SoldeNia.MODEL.DA.SanadDA();
            // SanadDA receives Criteria unchanged for both list variants below.
            return da.FindMororeHesabHaRizList(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.MororeHesabhaRizSanadIndexDATA> FindMororeHesabHaRizSanadIndexList(string Criteria)
        {
            SoldeNia.MODEL.DA.SanadDA da = new SoldeNia.MODEL.DA.SanadDA();
            return da.FindMororeHesabHaRizSanadIndexList(Criteria);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.SellTypeDATA> FindAllSellType()
        {
            SoldeNia.MODEL.DA.SellTypeDA da = new SoldeNia.MODEL.DA.SellTypeDA();
            return da.FindAllSellType();
        }
        [WebMethod]
        public int GetSettingIdByName(string Setup1Name)
        {
            SoldeNia.MODEL.DA.SoftwareSettingDA da = new SoldeNia.MODEL.DA.SoftwareSettingDA();
            // The four setting getters look up the same Setup1Name key and differ only in the type
            // the data layer converts the value to.
            return da.GetIdByName(Setup1Name);
        }
        [WebMethod]
        public bool GetSettingBoolByName(string Setup1Name)
        {
            SoldeNia.MODEL.DA.SoftwareSettingDA da = new SoldeNia.MODEL.DA.SoftwareSettingDA();
            return da.GetBoolByName(Setup1Name);
        }
        [WebMethod]
        public decimal GetDecimalByName(string Setup1Name)
        {
            SoldeNia.MODEL.DA.SoftwareSettingDA da = new SoldeNia.MODEL.DA.SoftwareSettingDA();
            return da.GetDecimalByName(Setup1Name);
        }
        [WebMethod]
        public string GetSettingByName(string Setup1Name)
        {
            SoldeNia.MODEL.DA.SoftwareSettingDA da = new SoldeNia.MODEL.DA.SoftwareSettingDA();
            return da.GetStringByName(Setup1Name);
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.StatusDATA> FindAllStatus()
        {
            SoldeNia.MODEL.DA.StatusDA da = new SoldeNia.MODEL.DA.StatusDA();
            return da.FindAllStatus();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.UOMDATA> FindAllUOM()
        {
            SoldeNia.MODEL.DA.UOMDA da = new SoldeNia.MODEL.DA.UOMDA();
            return da.FindAllUOM();
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.UsersDATA> FindAllUsers()
        {
            SoldeNia.MODEL.DA.UsersDA da = new SoldeNia.MODEL.DA.UsersDA();
            return da.FindAllUsers();
        }
        [WebMethod]
        public int InsertVisitorsLocations(int VisitorId, string SabtDate, string SabtTime, string Latitude, string Longitude)
        {
            int ret = 0;
            try
            {
                SoldeNia.MODEL.DA.CommonDA myCommonDA = new SoldeNia.MODEL.DA.CommonDA();
                SoldeNia.MODEL.DATA.VisitorsLocationsDATA myObj = new SoldeNia.MODEL.DATA.VisitorsLocationsDATA();

                myObj.VisitorId = VisitorId;
                // SabtDate arrives as Shamsi text and is converted with ShamsiToMiladi before
                // storage.
                myObj.SabtDate = myCommonDA.ShamsiToMiladi(SabtDate);
                myObj.SabtTime = SabtTime;
                decimal dec = 0;
                // Latitude and longitude use separate variables, but the rule is the same:
                // unreadable text is stored as 0.
                decimal.TryParse(Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out dec);
                myObj.Latitude = dec;
                decimal _dec = 0;
                decimal.TryParse(Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out _dec);
                myObj.Longitude = _dec;

                SoldeNia.MODEL.DA.VisitorsLocationsDA da = new SoldeNia.MODEL.DA.VisitorsLocationsDA();
                // The int returned by InsertVisitorsLocations goes back to the client. A failure
                // reaches the client as a fault via the rethrow below.
                ret = da.InsertVisitorsLocations(myObj);
            }
            catch (Exception ex)
            {
                throw;
            }
            return ret;
        }
        [WebMethod]
        public System.Collections.Generic.List<SoldeNia.MODEL.DATA.VisitorsOfTabletDATA> FindAllVisitorsOfTablet(string Criteria)
        {
            SoldeNia.MODEL.DA.VisitorsOfTabletDA da = new SoldeNia.MODEL.DA.VisitorsOfTabletDA();
            // Criteria is passed through unchanged to VisitorsOfTabletDA.
            return da.FindAllVisitorsOfTablet(Criteria);
        }
        [WebMethod]
        public SoldeNia.MODEL.DATA.VisitorsOfTabletDATA FindVisitorsOfTablet(int VisitorId)
        {
            SoldeNia.MODEL.DA.VisitorsOfTabletDA da = new SoldeNia.MODEL.DA.VisitorsOfTabletDA();
            // Returns the single visitor object the data layer finds for VisitorId.
            return da.FindVisitorsOfTablet(VisitorId);
        }
    }
}
