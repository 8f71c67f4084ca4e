/*
 * Checks the device, visitor, route, customer and new-customer calls. It reads lists back through
 * the service, and after an insert or update it reads rows straight from the database file with
 * Scalar. All classes in the "service" collection share one running service and database, so
 * changes made here, such as a moved device or an added customer, stay for later tests. Two tests
 * change a table for a single call and put it back, one through Fault and one in a finally block,
 * so the shared database is left as it was.
 */
using Xunit;

namespace SoldeNia.Tests;

/// <summary>J4 devices, J5 visitors, J6 routes and weekly plan, J7 customers, J8 new customer.</summary>
[Collection("service")]
public class FieldTests(Service service)
{
    [Fact]
    public void DevicesAreReadAndTracked()
    {
        // Coordinates come back padded to eight places.
        Assert.Equal("dev-1|key-1|35.70000000|51.40000000",
            service.Call("GetAndroidDevicesByDeviceId", ("AndroidDeviceId", "dev-1")).Row("AndroidDeviceId", "TabadolKey", "Lastlatitude", "Lastlongitude"));
        Assert.Equal(new[] { "dev-1", "dev-2" }, service.Call("FindAllAndroidDevices", ("Criteria", "")).Rows("AndroidDeviceId"));
        // The device id inside Criteria is quoted as SQL text.
        Assert.Equal(new[] { "key-2" }, service.Call("FindAllAndroidDevices", ("Criteria", " where AndroidDeviceId='dev-2'")).Rows("TabadolKey"));

        // Only dev-2's coordinates change. The read that follows shows the sent 36.25 returned as
        // 36.25000000.
        service.Call("SetAndroidDeviceLoc", ("AndroidDeviceId", "dev-2"), ("Lastlatitude", "36.25"), ("Lastlongitude", "52.5"));
        Assert.Equal("36.25000000|52.50000000", service.Call("GetAndroidDevicesByDeviceId", ("AndroidDeviceId", "dev-2")).Row("Lastlatitude", "Lastlongitude"));

        // The call answers with the text true. The stored row is then read with Scalar, where
        // SQLite's || operator joins the columns with bars. Latitude and Longitude keep the sent
        // form (35.5), while the date text gains a midnight time.
        Assert.Equal("true", service.Call("InsertAndroidDevicesLocationInMoreTimes", ("_AndroidDeviceId", "dev-1"), ("_latitude", "35.5"), ("_longitude", "51.25"),
            ("_Provider", "gps"), ("_LocDate", "2026-12-14"), ("_LocTime", "10:30:00")).Value);
        Assert.Equal("dev-1|35.5|51.25|gps|10:30:00|2026-12-14 00:00:00", service.Scalar(
            "select AndroidDeviceId||'|'||Latitude||'|'||Longitude||'|'||Provider||'|'||LocTime||'|'||LocDate from AndroidDevicesLocationInMoreTimes"));

        // The permission row is looked up by VisitorId and reports it as VasetehId 10. All
        // eighteen flags are checked in their stored order.
        Assert.Equal("1|10|true|false|true|false|true|false|true|false|true|false|true|false|true|false|true|false|true|false",
            service.Call("AndroidDevicesPermisionGetByVisitorId", ("VisitorId", 10)).Row("AndroidDevicesPermisionId", "VasetehId", "NewInvoice", "EditInvoice", "DeleteInvoice",
                "NewInvoiceY", "EditInvoiceY", "DeleteInvoiceY", "NewPreInvoice", "EditPreInvoice", "DeletePreInvoice", "NewGetFromCustomer", "EditGetFromCustomer",
                "DeleteGetFromCustomer", "ChangeSalePrice", "MoavvaghCustomer", "MojodiAnbar", "PrintMandehOnPrint", "HavalehAnbar", "ManualEshantion"));
    }

    [Fact]
    public void VisitorsAndTheirLocations()
    {
        // One field list serves both visitor queries below.
        string[] fields = { "VisitorId", "VisitorName", "AnbarIdForSard", "Sahmiyeh", "CanGetAllMasirInWeek", "ShowMandehOfCustomerInPrint", "IsActive",
            "PrimaryUpdateProduct", "EtebarOfVisitor", "OutOfEtebar", "CanDeleteInvoice", "CanEditInvoice" };
        Assert.Equal(new[] { "10|Hamid Visitor|2|1.50|true|false|true|true|9000000.00|false|true|false", "11|Mina Seller|1|2.00|false|true|false|false|0.00|true|false|true" },
            service.Call("FindAllVisitorsOfTablet", ("Criteria", "")).Rows(fields));
        // IsActive=0 matches the row whose IsActive reads false, so only visitor 11 comes back.
        Assert.Equal(new[] { "11" }, service.Call("FindAllVisitorsOfTablet", ("Criteria", " WHERE dbo.VisitorsOfTablet.IsActive=0")).Rows("VisitorId"));
        Assert.Equal("10|Hamid Visitor", service.Call("FindVisitorsOfTablet", ("VisitorId", 10)).Row("VisitorId", "VisitorName"));

        // The call returns the new row's id as text, and the read-back query parses it to find
        // that row. The slash-separated SabtDate is stored converted to a date at midnight, while
        // SabtTime stays as sent.
        var id = service.Call("InsertVisitorsLocations", ("VisitorId", 10), ("SabtDate", "1405/09/23"), ("SabtTime", "10:30"),
            ("Latitude", "35.123456"), ("Longitude", "51.654321")).Value;
        Assert.Equal("10|2026-12-14 00:00:00|10:30|35.123456|51.654321", service.Scalar(
            $"select VisitorId||'|'||SabtDate||'|'||SabtTime||'|'||Latitude||'|'||Longitude from VisitorsLocations where VisitorsLocationsId={int.Parse(id)}"));
    }

    [Fact]
    public void RoutesAndWeeklyPlanOfAVisitor()
    {
        // This method's parameter name starts with an underscore, and the element name must match
        // the web method's parameter exactly.
        Assert.Equal(new[] { "10|1", "10|2" }, service.Call("FindAllAndroidVisitorMasir", ("_VasetehId", 10)).Rows("VasetehId", "MasirId"));
        // Of the visitor's two routes, only MasirId 2 is planned for DayIndex 3.
        Assert.Equal(new[] { "10|2" }, service.Call("FindAllAndroidVisitorMasirGetFromAndroidVisitorMasirInWeekItems", ("VisitorId", 10), ("DayIndex", 3)).Rows("VasetehId", "MasirId"));
        Assert.Equal(new[] { "1|2", "2|4" }, service.Call("FindAllAndroidCustomerInWeek", ("VisitorId", 10)).Rows("AndroidCustomerInWeekId", "DayIndex"));
        Assert.Equal(new[] { "1|1|1", "2|1|2" },
            service.Call("FindAllAndroidCustomerInWeekItems", ("AndroidCustomerInWeekId", 1)).Rows("AndroidCustomerInWeekItemsId", "AndroidCustomerInWeekId", "CustomerId"));
        // DayIndex 2 matches the week plan with id 1 listed above, whose items hold customers 1
        // and 2. Those two customers come back with their Mandeh as whole numbers, and customer
        // 1's -500000 is the same balance that RetMandehHesabCustomer returns.
        Assert.Equal(new[] { "1|Ali Rezaei|1|-500000", "2|Sara Karimi|2|250000" },
            service.Call("FindAllCustomerOfVisitorInaDay", ("VisitorId", 10), ("DayIndex", 2)).Rows("CustomerId", "FullName", "MasirId", "Mandeh"));
    }

    [Fact]
    public void CustomersAreLookedUpAndPlaced()
    {
        // Customer coordinates come back as stored (35.1), unlike device coordinates, and
        // ContactDate comes back in ISO form.
        Assert.Equal("1|1001|Ali Rezaei|103|0001|0001|Tehran|2026-01-05T00:00:00|5000000.00|true|35.1|51.1",
            service.Call("GetCustomerById", ("CustomerId", 1)).Row("CustomerId", "CustomerCode", "FullName", "Col_Code_Bed", "Moien_Code_Bed", "Tafzili_Code_Bed",
                "Address", "ContactDate", "Etebar", "FactOutOfEtebar", "Latitude", "Longitude"));
        // FindAllCustomer's Criteria begins with AND, so it extends a condition the service
        // already has, unlike the Where criteria of the other calls.
        Assert.Equal(new[] { "2|Sara Karimi|250000" }, service.Call("FindAllCustomer", ("Criteria", " AND dbo.Customer.MasirId=2")).Rows("CustomerId", "FullName", "Mandeh"));
        Assert.Equal(new[] { "2|2000000.00|false|100.00|250000" },
            service.Call("FindCustomerEtebar", ("Criteria", " Where dbo.Customer.CustomerId=2")).Rows("CustomerId", "Etebar", "FactOutOfEtebar", "FirstBedBes", "Mandeh"));
        Assert.Equal("Sara Karimi", service.Call("GetCustomerFullNameById", ("CustomerId", 2)).Value);

        // Customer 4 is updated and then read back by id. It is not among the rows the balance
        // test's FindAllCustomer list returns, so that check is unaffected.
        service.Call("UpdateLatLng", ("CustomerId", 4), ("Latitude", "35.654321"), ("Longitude", "51.123456"));
        Assert.Equal("35.654321|51.123456", service.Call("GetCustomerById", ("CustomerId", 4)).Row("Latitude", "Longitude"));
    }

    [Fact]
    public void BalanceFollowsConfirmedVouchersAndListLeavesOutInactiveAndBlacklisted()
    {
        // Customer 1: 1,000,000 debit and 1,500,000 credit in confirmed vouchers; a draft voucher does not count.
        Assert.Equal("-500000", service.Call("RetMandehHesabCustomer", ("_CustomerId", 1)).Value);
        // A customer with nothing counted returns 0 rather than an empty value.
        Assert.Equal("0", service.Call("RetMandehHesabCustomer", ("_CustomerId", 3)).Value);
        // The Criteria covers ids 1 to 4, yet only 1 and 2 come back, with the same balances that
        // RetMandehHesabCustomer gives.
        Assert.Equal(new[] { "1|-500000", "2|250000" },
            service.Call("FindAllCustomer", ("Criteria", " AND dbo.Customer.CustomerId<=4")).Rows("CustomerId", "Mandeh"));
    }

    [Fact]
    public void NewCustomerFromTabletGetsTheNextAccount()
    {
        // The call returns the new CustomerId, which is used to read the customer back.
        var id = service.Call("InsertCustomerFromTabletPakhsh", ("firstName", "Omid"), ("lastName", "Tabli"), ("officeTel", "021"), ("officeMobile", "0912"),
            ("nationCode", "123"), ("address", "Qom"), ("masirId", 2), ("description", "new")).Value;
        var customer = service.Call("GetCustomerById", ("CustomerId", id));
        // The new customer gets Col_Code 103 and Moien 0001 with the next Tafzili, 0003, and is
        // active with Kharid set.
        Assert.Equal("2012|Omid Tabli|103|0001|0003|Qom|true|true",
            customer.Row("CustomerCode", "FullName", "Col_Code_Bed", "Moien_Code_Bed", "Tafzili_Code_Bed", "Address", "IsActive", "Kharid"));
        // A matching Sarfasl row is written. Its code joins the three parts (103 + 0001 + 0003 =
        // 10300010003), its name is the full name, and its Description holds the new CustomerId.
        Assert.Equal($"10300010003|Omid Tabli|{id}",
            service.Scalar("select SarfaslCode||'|'||SarfaslName||'|'||Description from Sarfasl where Tafzili_Code='0003'"));
    }

    [Fact]
    public void NewCustomerWithoutADebtorsAccountIsNotWritten()
    {
        // SQLite returns count(*) as a 64-bit integer, hence the cast to long.
        long customers = (long)service.Scalar("select count(*) from Customer");
        long accounts = (long)service.Scalar("select count(*) from Sarfasl");
        // Moving every Col_Code 103 row to 109 leaves no 103 account for the new customer, so the
        // call must answer -1.
        service.Scalar("update Sarfasl set Col_Code='109' where Col_Code='103'");
        try
        {
            Assert.Equal("-1", service.Call("InsertCustomerFromTabletPakhsh", ("firstName", "No"), ("lastName", "Account"), ("officeTel", ""), ("officeMobile", ""),
                ("nationCode", ""), ("address", ""), ("masirId", 1), ("description", "")).Value);
        }
        finally
        {
            // Restores the 103 rows even when the assertion throws, since every test in the
            // collection shares this database.
            service.Scalar("update Sarfasl set Col_Code='103' where Col_Code='109'");
        }
        // Unchanged counts show that neither a Customer row nor a Sarfasl row was written.
        Assert.Equal(customers, (long)service.Scalar("select count(*) from Customer"));
        Assert.Equal(accounts, (long)service.Scalar("select count(*) from Sarfasl"));
    }

    [Fact]
    public void VisitorListThatTheDatabaseFailsReachesTheTabletAsAFault()
    {
        // The visitor list fails once VisitorsOfTablet is renamed, and the fault names that table.
        Assert.Contains("VisitorsOfTablet", service.Fault("VisitorsOfTablet", "FindAllVisitorsOfTablet", ("Criteria", "")));
    }
}
