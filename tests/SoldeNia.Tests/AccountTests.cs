/*
 * Runs the service's account operations against fixed rows in the test database, using the fixture
 * shared by the xUnit "service" collection, so these tests reuse one service and do not run at the
 * same time as others in that collection. Call takes an operation name and named parameters. The
 * expected rows are written as the listed fields joined by '|', in the order the service returns
 * them. Fault is given a name and an operation, and the assertions only check that this name
 * appears in the fault text.
 */
using Xunit;

namespace SoldeNia.Tests;

/// <summary>J14 open invoices, J15 last purchases, J16 cheques, J17 ledger and J18 settings.</summary>
[Collection("service")]
public class AccountTests(Service service)
{
    /// <summary>
    /// This is sent as the Criteria parameter. It is SQL text rather than a value: it begins with
    /// AND and selects one account by its SanadDetail Col, Moien and Tafzili codes.
    /// </summary>
    private const string Account = " AND dbo.SanadDetail.Col_Code='103' AND dbo.SanadDetail.Moien_Code='0001' AND dbo.SanadDetail.Tafzili_Code='0001'";

    [Fact]
    public void OpenInvoicesOfTheVisitorsCustomersWithTheirItems()
    {
        var planned = service.Call("FindOpenInvoiceOfCustomers", ("VisitorId", 10));
        // Invoice 102 comes back before 101, so the expected order is not by id. The items are
        // nested under the first invoice element, which is 102, hence First().
        Assert.Equal(new[] { "102|1|300.00|false", "101|1|500.00|false", "106|2|50.00|false" }, planned.Rows("InvoiceId", "CustomerId", "FNesieh", "TasviehShodeh"));
        Assert.Equal(new[] { "102|P2|Tea 500g|Piece|Piece|3.000", "102|P1|Rice 1kg|Piece|Box|2.000" },
            planned.Elements().First().Element(Service.Ns + "TheOpenInvoiceItemsOfCustomers").Rows("InvoiceId", "ProductCode", "ProductName", "BaseUOMName", "UOMName", "Few"));
        Assert.Equal(new[] { "106" }, service.Call("FindOpenInvoiceOfCustomersInGarm", ("VisitorId", 11)).Rows("InvoiceId"));
    }

    [Fact]
    public void OpenInvoicesLeaveOutSettledPaidAndOtherTypes()
    {
        // 103 is settled, 104 has nothing owed and 105 is not a sales invoice.
        Assert.Equal(new[] { "102|2026-03-01T00:00:00", "101|2026-02-01T00:00:00" },
            service.Call("FindOpenInvoiceOfOneCustomer", ("CustomerId", 1)).Rows("InvoiceId", "InvoiceDate"));
    }

    [Fact]
    public void LastPurchasesAreTheSevenNewestSalesInvoices()
    {
        // Exactly seven invoices come back, newest first, from 113 down to 107.
        Assert.Equal(new[] { "113", "112", "111", "110", "109", "108", "107" }, service.Call("FindLastInvoiceKharidOfOneCustomer", ("CustomerId", 2)).Rows("InvoiceId"));
        var all = service.Call("FindLastInvoiceKharidOfCustomers", ("VisitorId", 10));
        // For the visitor, each customer's invoices follow one another, newest first within each:
        // 104 to 101, then 113 to 107. ElementAt(2) is therefore invoice 102.
        Assert.Equal(new[] { "104", "103", "102", "101", "113", "112", "111", "110", "109", "108", "107" }, all.Rows("InvoiceId"));
        Assert.Equal(new[] { "P2|Tea 500g|Piece|150000.00", "P1|Rice 1kg|Box|280000.00" },
            all.Elements().ElementAt(2).Element(Service.Ns + "TheLastInvoiceKharidItemsOfCustomer").Rows("ProductCode", "ProductName", "UOMName", "TotalPrice"));
    }

    [Fact]
    public void OpenAndBouncedChequesPerCustomer()
    {
        Assert.Equal(new[] { "1|2|3000", "2|1|100" }, service.Call("FindAllOpenCheckOfCustomers").Rows("CustomerId", "CountOfOpenCheck", "SumPriceOfOpenCheck"));
        Assert.Equal(new[] { "1|2|3000" }, service.Call("FindAllOpenCheckOfOneCustomer", ("CustomerId", 1)).Rows("CustomerId", "CountOfOpenCheck", "SumPriceOfOpenCheck"));
        Assert.Equal(new[] { "1|1|700", "2|1|600" }, service.Call("FindAllBargashtiCheckOfCustomers").Rows("CustomerId", "CountOfBargashtiCheck", "SumPriceOfBargashtiCheck"));
        Assert.Equal(new[] { "2|1|600" }, service.Call("FindAllBargashtiCheckOfOneCustomer", ("CustomerId", 2)).Rows("CustomerId", "CountOfBargashtiCheck", "SumPriceOfBargashtiCheck"));
    }

    [Fact]
    public void LedgerRunsTheBalanceAcrossLines()
    {
        // Mandeh carries the running balance. The first line is 1000000 debit. The second line
        // gives 1000000 − 1500000 = −500000, shown as 500000.00 with the other Tashkhis marker.
        Assert.Equal(new[] { "1|1|Invoice 1|1000000.00|0.00|1000000|بد", "2|2/1|Receipt|0.00|1500000.00|500000.00|بس" },
            service.Call("FindMororeHesabHaRizList", ("Criteria", Account)).Rows("SanadId", "SanadNumber", "CommentLine", "Bed", "Bes", "Mandeh", "Tashkhis"));
        // InvoiceId or CheckId is 0 where a ledger line has no invoice or cheque.
        Assert.Equal(new[] { "1|101|0", "2|0|1" }, service.Call("FindMororeHesabHaRizSanadIndexList", ("Criteria", Account)).Rows("SanadId", "InvoiceId", "CheckId"));
        Assert.Equal(new[] { "101|101|P1|Rice 1kg|1.000|Box|140000.00" },
            service.Call("FindMororeHesabHaRizInvoiceItemsList", ("Criteria", Account)).Rows("InvoiceId", "InvoiceNumber", "ProductCode", "ProductName", "Few", "UOMName", "TotalPrice"));
    }

    [Fact]
    public void SettingsAreReadByName()
    {
        Assert.Equal("15", service.Call("GetSettingIdByName", ("Setup1Name", "MaxRows")).Value);
        Assert.Equal("true", service.Call("GetSettingBoolByName", ("Setup1Name", "UseGps")).Value);
        Assert.Equal("9.5000", service.Call("GetDecimalByName", ("Setup1Name", "TaxRate")).Value);
        Assert.Equal("Solde", service.Call("GetSettingByName", ("Setup1Name", "CompanyName")).Value);
    }

    [Fact]
    public void MissingSettingsAreStoredWithTheirDefaults()
    {
        // Each unknown name returns its type's default. The scalar query afterwards checks that
        // all four rows were inserted, in call order, with the boolean stored as 0 and the string
        // as empty or null.
        Assert.Equal("0", service.Call("GetSettingIdByName", ("Setup1Name", "NewInteger")).Value);
        Assert.Equal("false", service.Call("GetSettingBoolByName", ("Setup1Name", "NewBoolean")).Value);
        Assert.Equal("0", service.Call("GetDecimalByName", ("Setup1Name", "NewDecimal")).Value);
        Assert.Equal("", service.Call("GetSettingByName", ("Setup1Name", "NewString")).Value);
        Assert.Equal("NewInteger:0|NewBoolean:0|NewDecimal:0|NewString:", service.Scalar(
            "select group_concat(Name||':'||coalesce(IntegerValue,BooleanValue,DecimalValue,StringValue,''),'|') from (select * from Setup1 where Name like 'New%' order by Setup1Id)"));
    }

    [Fact]
    public void AccountListsThatTheDatabaseFailsReachTheTabletAsFaults()
    {
        // Items: the invoices are read, then their items fail.
        Assert.Contains("UOM", service.Fault("UOM", "FindOpenInvoiceOfCustomers", ("VisitorId", 10)));
        Assert.Contains("UOM", service.Fault("UOM", "FindLastInvoiceKharidOfOneCustomer", ("CustomerId", 2)));
        Assert.Contains("UOM", service.Fault("UOM", "FindMororeHesabHaRizInvoiceItemsList", ("Criteria", Account)));
        // The visitor's customers, then each customer's invoices.
        Assert.Contains("AndroidCustomerInWeekItems", service.Fault("AndroidCustomerInWeekItems", "FindLastInvoiceKharidOfCustomers", ("VisitorId", 10)));
        Assert.Contains("Invoice", service.Fault("Invoice", "FindLastInvoiceKharidOfCustomers", ("VisitorId", 10)));
        Assert.Contains("Check", service.Fault("Check", "FindAllOpenCheckOfCustomers"));
        Assert.Contains("Check", service.Fault("Check", "FindAllOpenCheckOfOneCustomer", ("CustomerId", 1)));
        Assert.Contains("Check", service.Fault("Check", "FindAllBargashtiCheckOfCustomers"));
        Assert.Contains("Check", service.Fault("Check", "FindAllBargashtiCheckOfOneCustomer", ("CustomerId", 2)));
    }
}
