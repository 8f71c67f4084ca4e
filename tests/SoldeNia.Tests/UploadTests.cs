/*
 * Sends the tablet's uploads to the service, reading the stored rows straight from the database
 * with Scalar to check each field. Covered are invoices with items and cheques, payment receipts
 * with cheques and cards, transfers and visit outcomes. Parent calls return the new row's id as
 * text, which the tests parse and pass to the item, cheque and card calls and to the read-back
 * queries. Other tests check rejection: a missing user, or a table renamed by Fault, must leave no
 * row behind, and a renamed table must reach the tablet as a fault. Stock checks compare before
 * and after values, since the database is shared across the collection.
 */
using Xunit;

namespace SoldeNia.Tests;

/// <summary>J9 to J13: invoices, payments, transfers and visit outcomes sent up by the tablet.</summary>
[Collection("service")]
public class UploadTests(Service service)
{
    /// <summary>
    /// Builds one sales invoice's parameters, where only UserId varies: 2 for a stored invoice and
    /// 0 for a rejected one. Amounts go as text such as 100.5, and InvoiceDate goes in
    /// month/day/year form with a time.
    /// </summary>
    private static (string, object)[] Invoice(int userId) => new (string, object)[]
    {
        ("VisitorId", 10), ("AndroidInvoiceId", 77), ("CustomerId", 1), ("SanadId", 0), ("StatusId", 1), ("UserId", userId), ("InvoiceType", "F"), ("InvoiceNumber", 0),
        ("FNaghd", "100.5"), ("FCart", "0"), ("FCheck", "200"), ("FNesieh", "50"), ("SubTotalPrice", "360.5"), ("TotalDiscount", "10"), ("TotalCharge", "0"),
        ("TotalPrice", "350.5"), ("TotalProduct", "3"), ("Description", "first visit"), ("EndComment", "thanks"), ("HasTasviehDate", true), ("CaschId", 0),
        ("BankAccountIdForCart", 1), ("SumMaliat", "20"), ("SumAvarez", "10"), ("TotalRow", 1), ("InvoiceDate", "12/14/2026 10:30:00"), ("TimeUser", "10:30"),
        ("NahveyehPardakht", 1),
    };

    [Fact]
    public void SalesInvoiceIsStoredWithItsItemsAndCheques()
    {
        // Stored amounts keep the sent form (100.5, 350.5), the time is dropped from InvoiceDate,
        // and HasTasviehDate true is stored as 1.
        int id = int.Parse(service.Call("InsertPakhshAndroidInvoice", Invoice(2)).Value);
        Assert.Equal("77|1|2|F|2026-12-14 00:00:00|100.5|200|50|350.5|first visit|1", service.Scalar(
            $"select AndroidInvoiceId||'|'||CustomerId||'|'||UserId||'|'||InvoiceType||'|'||InvoiceDate||'|'||FNaghd||'|'||FCheck||'|'||FNesieh||'|'||TotalPrice||'|'||Description||'|'||HasTasviehDate from AndroidInvoice where InvoiceId={id}"));

        // The item is tied to the invoice by the returned id.
        service.Call("InsertPakhshAndroidInvoiceItem", ("InvoiceId", id), ("AnbarId", 1), ("ProductId", 1), ("ProductCode", "P1"), ("BaseUOMId", 1), ("UOMId", 2),
            ("FewInUOM", "12"), ("Few", "2"), ("Price", "12000"), ("SubTotalPrice", "24000"), ("DiscountPercent", "1.5"), ("DiscountValue", "360"), ("TotalPrice", "23640"),
            ("Description", "rice"), ("PurchasePrice", "10000"), ("AvePurchasePrice", "9500"), ("VasetehId", 10), ("Porsant", "1"), ("SahmVaseteh", "2"), ("Maliat", "3"), ("Avarez", "4"));
        Assert.Equal("P1|12|2|1.5|23640|4", service.Scalar(
            $"select ProductCode||'|'||FewInUOM||'|'||Few||'|'||DiscountPercent||'|'||TotalPrice||'|'||Avarez from AndroidInvoiceItem where InvoiceId={id}"));

        // Unlike the visitor and visit dates, SarresidDate is kept as the sent slash-separated
        // text.
        service.Call("InsertInvoiceCheckFromAndroid", ("InvoiceId", id), ("BackNumber", 5), ("SodoorDate", "1405/09/23"), ("SarresidDate", "1405/10/23"), ("BankId", 1),
            ("BranchName", "Central"), ("BranchNumber", "12"), ("AccountNumber", "acc-1"), ("CheckNumber", "ch-1"), ("Price", "200"), ("Comment", "due"), ("CustomerSourceId", 1));
        Assert.Equal("5|1405/10/23|ch-1|200|1", service.Scalar(
            $"select BackNumber||'|'||SarresidDate||'|'||CheckNumber||'|'||Price||'|'||CustomerSourceId from AndroidInvoiceCheck where InvoiceId={id}"));
    }

    [Fact]
    public void SalesInvoiceWithoutAUserIsNotStored()
    {
        long before = (long)service.Scalar("select count(*) from AndroidInvoice");
        // UserId 0 makes the call answer 0, and the unchanged count shows that no AndroidInvoice
        // row was written.
        Assert.Equal("0", service.Call("InsertPakhshAndroidInvoice", Invoice(0)).Value);
        Assert.Equal(before, (long)service.Scalar("select count(*) from AndroidInvoice"));
    }

    [Fact]
    public void PaymentReceiptIsStoredWithChequesAndCards()
    {
        // No date is sent. GetFromCustomerDate is filled with the current day at midnight, which
        // the expected string rebuilds from DateTime.Now.
        int id = int.Parse(service.Call("InsertPakhshAndroidGetFromCustomer", ("AndroidGetFromCustomerId", 5), ("VisitorId", 10), ("CustomerId", 1), ("StatusId", 1),
            ("TotalDaryafti", "300"), ("FNaghd", "100"), ("FCart", "150"), ("BankAccountIdForCart", 1), ("FCheck", "50"), ("Discount", "0"), ("Comment", "paid")).Value);
        Assert.Equal($"5|1|{DateTime.Now:yyyy-MM-dd} 00:00:00|300|100|150|50|paid", service.Scalar(
            $"select AndroidGetFromCustomerId||'|'||CustomerId||'|'||GetFromCustomerDate||'|'||TotalDaryafti||'|'||FNaghd||'|'||FCart||'|'||FCheck||'|'||Comment from AndroidGetFromCustomer where GetFromCustomerId={id}"));

        service.Call("InsertAndroidGetFromCustomerCheck", ("GetFromCustomerId", id), ("SodoorDate", "1405/09/23"), ("SarresidDate", "1405/10/01"), ("BankId", 2),
            ("BranchName", "North"), ("BranchNumber", "3"), ("AccountNumber", "acc-2"), ("CheckNumber", "ch-9"), ("Price", "50"), ("Comment", "cheque"));
        Assert.Equal("2|ch-9|50", service.Scalar($"select BankId||'|'||CheckNumber||'|'||Price from AndroidGetFromCustomerCheck where GetFromCustomerId={id}"));

        // The card call returns no value, so Call hands back an empty Result and Value is an empty
        // string.
        Assert.Equal("", service.Call("InsertAndroidGetFromCustomerMultiCart", ("GetFromCustomerId", id), ("BankAccountIdForCart", 2), ("Price", "150")).Value);
        Assert.Equal("2|150", service.Scalar($"select BankAccountIdForCart||'|'||Price from AndroidGetFromCustomerMultiCart where GetFromCustomerId={id}"));
    }

    [Fact]
    public void HotDistributionTransferOrderIsStored()
    {
        int id = int.Parse(service.Call("InsertPakhsheGarmAndroidHavaleh", ("VisitorId", 10), ("AndroidHavalehId", 3), ("StatusId", 1), ("HavalehShamsiDate", "1405/09/23"),
            ("HavalehTime", "11:00"), ("Description", "van load"), ("TotalRow", 1)).Value);
        // HavalehShamsiDate is stored converted to a date at midnight, while HavalehTime is stored
        // as sent.
        Assert.Equal("10|3|2026-12-14 00:00:00|11:00|van load", service.Scalar(
            $"select VisitorId||'|'||AndroidHavalehId||'|'||HavalehDate||'|'||HavalehTime||'|'||Description from AndroidHavaleh where HavalehId={id}"));

        service.Call("InsertPakhsheGarmAndroidHavalehItem", ("HavalehId", id), ("AnbarId", 2), ("ProductId", 1), ("ProductCode", "P1"), ("BaseUOMId", 1), ("UOMId", 2),
            ("FewInUOM", "12"), ("Few", "1.5"));
        // Few keeps its fraction, 1.5.
        Assert.Equal("2|1|12|1.5", service.Scalar($"select AnbarId||'|'||ProductId||'|'||FewInUOM||'|'||Few from AndroidHavalehItem where HavalehId={id}"));
    }

    [Fact]
    public void WarehouseTransferMovesStockAndTakesTheNextNumber()
    {
        // The largest InvoiceNumber is read first, since the transfer must take the next number.
        long highest = (long)service.Scalar("select max(InvoiceNumber) from Invoice");
        // Stock is read before the transfer, so the check holds whatever earlier tests left in the
        // shared database.
        decimal source = decimal.Parse(service.Call("GetExistOfProduct", ("AnbarId", 1), ("ProductId", 1)).Value);
        decimal destination = decimal.Parse(service.Call("GetExistOfProduct", ("AnbarId", 2), ("ProductId", 1)).Value);

        // The transfer header goes to Invoice, not AndroidInvoice, and the returned InvoiceId
        // links both lines.
        int id = int.Parse(service.Call("InsertPakhshAndroidHavaleh", ("InvoiceType", "H"), ("UserId", 2), ("HavalehDate", "12/14/2026 10:30:00"), ("TimeUser", "10:30"),
            ("TotalProduct", "2"), ("TotalPrice", "24000"), ("Description", "to the van")).Value);
        Assert.Equal($"H|{highest + 1}|2|2026-12-14 00:00:00|to the van", service.Scalar(
            $"select InvoiceType||'|'||InvoiceNumber||'|'||UserId||'|'||InvoiceDate||'|'||Description from Invoice where InvoiceId={id}"));

        // Index 1 holds AnbarId. The same line goes out of AnbarId 1 as the source, then index 1
        // is swapped to AnbarId 2 for the destination, so reordering the array breaks the swap.
        var item = new (string, object)[] { ("HavalehId", id), ("AnbarId", 1), ("ProductId", 1), ("ProductCode", "P1"), ("BaseUOMId", 1), ("UOMId", 2), ("FewInUOM", "12"),
            ("Few", "2"), ("Price", "12000"), ("SubTotalPrice", "24000"), ("TotalPrice", "24000"), ("Description", "out") };
        service.Call("InsertPakhshAndroidHavalehSourceItem", item);
        item[1] = ("AnbarId", 2);
        service.Call("InsertPakhshAndroidHavalehDestItem", item);

        // The moved amount is FewInUOM times Few, 12 × 2 = 24, taken from the source and added to
        // the destination.
        Assert.Equal(source - 24, decimal.Parse(service.Call("GetExistOfProduct", ("AnbarId", 1), ("ProductId", 1)).Value));
        Assert.Equal(destination + 24, decimal.Parse(service.Call("GetExistOfProduct", ("AnbarId", 2), ("ProductId", 1)).Value));
        // One InvoiceItem row is written for each side.
        Assert.Equal(2L, (long)service.Scalar($"select count(*) from InvoiceItem where InvoiceId={id}"));
    }

    [Fact]
    public void VisitOutcomesAreStored()
    {
        // Each outcome call returns its new id, which is parsed for the read-back. The
        // slash-separated date is stored converted, with a midnight time.
        var noOrder = service.Call("InsertNoSefareshCustomerByVisitor", ("CustomerId", 1), ("VisitorId", 10), ("NoSefareshOfCustomerReasonId", 2),
            ("SabtDateShamsi", "1405/09/23"), ("SabtTime", "12:00")).Value;
        Assert.Equal("1|10|2|2026-12-14 00:00:00|12:00", service.Scalar(
            $"select CustomerId||'|'||VisitorId||'|'||NoSefareshOfCustomerReasonId||'|'||SabtDate||'|'||SabtTime from NoSefareshCustomerByVisitor where NoSefareshCustomerByVisitorId={int.Parse(noOrder)}"));
        var noVisit = service.Call("InsertNovisitCustomerByVisitor", ("CustomerId", 2), ("VisitorId", 10), ("NovisitOfCustomerReasonId", 1),
            ("SabtDateShamsi", "1405/09/23"), ("SabtTime", "12:05")).Value;
        Assert.Equal("2|10|1|2026-12-14 00:00:00|12:05", service.Scalar(
            $"select CustomerId||'|'||VisitorId||'|'||NovisitOfCustomerReasonId||'|'||SabtDate||'|'||SabtTime from NovisitCustomerByVisitor where NovisitCustomerByVisitorId={int.Parse(noVisit)}"));
    }

    [Fact]
    public void UploadsThatTheDatabaseRejectsReachTheTabletAsFaults()
    {
        // A freshly stored invoice supplies a real InvoiceId for the item and cheque calls, so the
        // renamed table is what makes them fail.
        int invoice = int.Parse(service.Call("InsertPakhshAndroidInvoice", Invoice(2)).Value);
        Assert.Contains("AndroidInvoiceItem", service.Fault("AndroidInvoiceItem", "InsertPakhshAndroidInvoiceItem", ("InvoiceId", invoice), ("AnbarId", 1), ("ProductId", 1),
            ("ProductCode", "P1"), ("BaseUOMId", 1), ("UOMId", 1), ("FewInUOM", "1"), ("Few", "1"), ("Price", "1"), ("SubTotalPrice", "1"), ("DiscountPercent", "0"),
            ("DiscountValue", "0"), ("TotalPrice", "1"), ("Description", ""), ("PurchasePrice", "1"), ("AvePurchasePrice", "1"), ("VasetehId", 10), ("Porsant", "0"),
            ("SahmVaseteh", "0"), ("Maliat", "0"), ("Avarez", "0")));
        Assert.Contains("AndroidInvoiceCheck", service.Fault("AndroidInvoiceCheck", "InsertInvoiceCheckFromAndroid", ("InvoiceId", invoice), ("BackNumber", 1),
            ("SodoorDate", "1405/09/23"), ("SarresidDate", "1405/10/23"), ("BankId", 1), ("BranchName", ""), ("BranchNumber", ""), ("AccountNumber", ""),
            ("CheckNumber", "ch-2"), ("Price", "10"), ("Comment", ""), ("CustomerSourceId", 1)));
        // GetFromCustomerId 1 and HavalehId 1 are fixed ids. Each call must fail through its
        // renamed table, and the fault must name that table.
        Assert.Contains("AndroidGetFromCustomerCheck", service.Fault("AndroidGetFromCustomerCheck", "InsertAndroidGetFromCustomerCheck", ("GetFromCustomerId", 1),
            ("SodoorDate", "1405/09/23"), ("SarresidDate", "1405/10/01"), ("BankId", 1), ("BranchName", ""), ("BranchNumber", ""), ("AccountNumber", ""),
            ("CheckNumber", "ch-3"), ("Price", "10"), ("Comment", "")));
        Assert.Contains("AndroidHavalehItem", service.Fault("AndroidHavalehItem", "InsertPakhsheGarmAndroidHavalehItem", ("HavalehId", 1), ("AnbarId", 2),
            ("ProductId", 1), ("ProductCode", "P1"), ("BaseUOMId", 1), ("UOMId", 1), ("FewInUOM", "1"), ("Few", "1")));
    }

    [Fact]
    public void WarehouseTransferLineWhoseStockCannotMoveIsNotKept()
    {
        // Counts the lines before both failing calls.
        long lines = (long)service.Scalar("select count(*) from InvoiceItem");
        var item = new (string, object)[] { ("HavalehId", 1), ("AnbarId", 1), ("ProductId", 1), ("ProductCode", "P1"), ("BaseUOMId", 1), ("UOMId", 1), ("FewInUOM", "1"),
            ("Few", "1"), ("Price", "1"), ("SubTotalPrice", "1"), ("TotalPrice", "1"), ("Description", "") };
        // Renaming Product_Anbar makes the stock move fail, for the source side here and the
        // destination side next.
        Assert.Contains("Product_Anbar", service.Fault("Product_Anbar", "InsertPakhshAndroidHavalehSourceItem", item));
        Assert.Contains("Product_Anbar", service.Fault("Product_Anbar", "InsertPakhshAndroidHavalehDestItem", item));
        // The unchanged InvoiceItem count shows that no line is kept when its stock cannot move.
        Assert.Equal(lines, (long)service.Scalar("select count(*) from InvoiceItem"));
    }
}
