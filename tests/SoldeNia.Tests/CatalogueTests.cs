/*
 * Checks, through SOAP calls to the running service, that the reference lists and the product
 * catalogue return the rows held in its database, and that a list or price call whose table is
 * missing comes back as a fault. Each list is flattened by Rows into one "|"-joined string per
 * item, in the order of the field names given, so a changed field order or number format in a
 * response breaks the match. Criteria arguments are text the service adds to its query, and an
 * empty string asks for every row.
 */
using Xunit;

namespace SoldeNia.Tests;

/// <summary>J2 reference lists and J3 product catalogue, prices and stock.</summary>
[Collection("service")]
public class CatalogueTests(Service service)
{
    [Fact]
    public void ReferenceListsHoldTheStoredRows()
    {
        // Decimal columns come back with two places, as in 2.50 and 15000.00, and bits as true or
        // false. The expected strings therefore fix the service's formatting as well as the stored
        // values.
        Assert.Equal(new[] { "1|1|7|Cash discount|CD|true|2.50", "2|2|8|Transport|TR|false|15000.00" },
            service.Call("FindAllAdjustment").Rows("AdjustmentId", "AdjustmentTypeId", "SarfaslId", "AdjustmentName", "AdjustmentAliasName", "IsPercent", "BaseValue"));
        Assert.Equal(new[] { "1|Discount", "2|Charge" }, service.Call("FindAllAdjustmentType").Rows("AdjustmentTypeId", "AdjustmentTypeName"));
        // " Where AnbarId=2" narrows the list to one row. The empty Criteria on the next call
        // returns both rows, which are counted as items rather than compared field by field.
        Assert.Equal(new[] { "2|Car store|van|Karaj" },
            service.Call("FindAllAnbar", ("Criteria", " Where AnbarId=2")).Rows("AnbarId", "AnbarName", "Description", "AnbarAddress"));
        Assert.Equal(2, service.Call("FindAllAnbar", ("Criteria", "")).Elements().Count());
        // Fields that the second account leaves empty show as nothing between two bars, since Row
        // joins a missing or empty element as an empty string.
        Assert.Equal(new[] { "1|1|0|Central|101|1111|101|0001|0001|true|main account|true|true|6037|Company|true|IR01", "2|2|0|North|202|2222|101|0001|0002|false||false|true|||false|" },
            service.Call("FindAllBankAccounts").Rows("AccountId", "BankId", "CustomerId", "BranchName", "BranchNumber", "AccountNumber", "Col_Code", "Moien_Code", "Tafzili_Code",
                "Jari_Hasaneh", "Description", "Pos_Connected", "IsActive", "CartNumber", "SahebHesab", "HasShaba", "Shaba"));
        Assert.Equal(new[] { "1|Retail", "2|Wholesale" }, service.Call("FindAllSellType").Rows("SellTypeId", "SellTypeName"));
        Assert.Equal(new[] { "1|1|1|12000.00", "2|1|2|11000.00" },
            service.Call("FindAllPro_SellType", ("Criteria", " Where ProductId=1")).Rows("Pro_SellTypeId", "ProductId", "SellTypeId", "Price"));
        Assert.Equal(new[] { "1|Piece", "2|Box" }, service.Call("FindAllUOM").Rows("UOMId", "UOMName"));
        // ConvertionFactor carries three places (12.000), while the prices carry two.
        Assert.Equal(new[] { "1|1|2|12.000|140000.00|150000.00|P1-BOX|3.00", "2|2|2|6.000|290000.00|300000.00|P2-BOX|0.00" },
            service.Call("FindAllPro_UOM").Rows("Pro_UOMId", "ProductId", "UOMId", "ConvertionFactor", "SalePrice", "MasrafkonandehPrice", "ProductCode", "PercentDiscount"));
        Assert.Equal(new[] { "1|Confirmed", "2|Draft" }, service.Call("FindAllStatus").Rows("StatusId", "StatusName"));
        Assert.Equal(new[] { "1|admin|secret|true|true", "2|seller|word|false|true" },
            service.Call("FindAllUsers").Rows("UserId", "UserName", "UserPassword", "SuperVisor", "IsActive"));
        Assert.Equal(new[] { "1|M1|North route|N|first|true", "2|M2|South route|S|second|false" },
            service.Call("FindAllAndroidMasir").Rows("MasirId", "MasirCode", "MasirName", "MasirAliasName", "Description", "IsActive"));
        Assert.Equal(new[] { "1|Enough stock", "2|No money" },
            service.Call("FindAllNoSefareshOfCustomerReason").Rows("NoSefareshOfCustomerReasonId", "Reason"));
        Assert.Equal(new[] { "1|Shop closed", "2|Owner away" },
            service.Call("FindAllNovisitOfCustomerReason").Rows("NovisitOfCustomerReasonId", "Reason"));
        // Dates come back in ISO form with a T and a midnight time. The two text fields are built
        // from the type and its value: type 1 with value 2 reads "Group 2" and "Group", and type 2
        // with value 1 reads "Product 1" and "Product".
        Assert.Equal(new[] { "1|1|2|2026-03-21T00:00:00|2026-04-20T00:00:00|5.50|Group 2|Group|true", "2|2|1|2026-06-01T00:00:00|2026-06-30T00:00:00|10.00|Product 1|Product|false" },
            service.Call("FindAllDiscountInSeasons").Rows("DiscountId", "DiscountType", "DiscountTypeValue", "FromDate", "ToDate", "DiscountPercent", "DiscountTypeValueText", "DiscountTypeText", "IsActive"));
    }

    [Fact]
    public void ProductsPricesAndStockComeFromTheStore()
    {
        // One row comes back per product and AnbarId pair, so two products in two AnbarIds give
        // four rows with the product fields repeated. For product 1, 13080.00 is 12000 raised by
        // the Maliat 6 and Avarez 3 percent that GetProductPriceFromCenter reports below: 12000 ×
        // 1.09 = 13080.
        Assert.Equal(new[] { "1|1|1|P1|Rice 1kg|12000.00|13080.00|true", "1|2|1|P1|Rice 1kg|12000.00|13080.00|true", "2|1|2|P2|Tea 500g|50000.00|0|true", "2|2|2|P2|Tea 500g|50000.00|0|true" },
            service.Call("FindAllProduct", ("Criteria", "")).Rows("ProductId", "AnbarId", "ProductSubGroupId", "ProductCode", "ProductName", "SalePrice", "PhiTamamShodehAfterMaliatAvarez", "IsActive"));
        Assert.Equal(new[] { "1|Food", "2|Drinks" }, service.Call("FindAllProductMainGroup", ("Criteria", "")).Rows("ProductMainGroupId", "ProductMainGroupName"));
        Assert.Equal(new[] { "2|2|Tea" },
            service.Call("FindAllProductSubGroup", ("Criteria", " Where ProductMainGroupId=2")).Rows("ProductMainGroupId", "ProductSubGroupId", "ProductSubGroupName"));
        Assert.Equal(new[] { "1|1|1|6260001", "2|2|1|6260002" }, service.Call("FindAllProductCodes", ("Criteria", "")).Rows("ProductCodeId", "ProductId", "AnbarId", "ProductCode"));
        // This Criteria names the column with its dbo.Product prefix, so it is added to a query
        // that reaches Product. Exist keeps three places.
        Assert.Equal(new[] { "3|2|1|40.500", "4|2|2|5.000" },
            service.Call("FindAllProduct_Anbar", ("Criteria", " WHERE dbo.Product.ProductId=2")).Rows("Product_AnbarId", "ProductId", "AnbarId", "Exist"));
        // Reads, as a single value, the same stock that the Product_Anbar row for AnbarId 1 and
        // product 2 holds: 40.500.
        Assert.Equal("40.500", service.Call("GetExistOfProduct", ("AnbarId", 1), ("ProductId", 2)).Value);
        // The picture comes back as base64 text, and decoding it must give exactly these eight
        // stored bytes.
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A },
            Convert.FromBase64String(service.Call("GetProductPictureById", ("ProductId", 1)).Value));
        // A product with no picture yields an empty string rather than a fault.
        Assert.Equal("", service.Call("GetProductPictureById", ("ProductId", 2)).Value);
        // Single fails unless exactly one gift record exists. Its item rows are nested inside it
        // under TheProductEshantionItems and are not returned at the top level.
        var gift = service.Call("FindAllProductEshantion", ("Criteria", "")).Elements().Single();
        Assert.Equal("1|1|1|10", gift.Row("ProductEshantionId", "AnbarId", "ProductId", "Few"));
        Assert.Equal(new[] { "1|1|2|1", "2|1|1|2" }, gift.Element(Service.Ns + "TheProductEshantionItems").Rows("ProductEshantionItemsId", "AnbarId", "ProductId", "Few"));
        // This price call formats numbers without decimals (12000, not 12000.00), unlike the list
        // calls above.
        Assert.Equal("1|12000|9500|13000|10000|6|3|2|true|true|long grain|false|0",
            service.Call("GetProductPriceFromCenter", ("ProductId", 1)).Row("ProductId", "SalePrice", "AvePurchasePrice", "MasrafkonandehPrice", "PurchasePrice", "Maliat", "Avarez",
                "PercentDiscount", "Include_MaliatAvarez", "IsActive", "Description", "ForceDiscountByValue", "DiscountValue"));
        Assert.Equal("2|290000|300000|0", service.Call("GetProduct_UOMPriceFromCenter", ("ProductId", 2)).Row("ProductId", "SalePrice", "MasrafkonandehPrice", "PercentDiscount"));
        Assert.Equal(new[] { "10|1|1", "10|2|2" },
            service.Call("FindAllAndroidVasetehProductPermisionsForVaseteh", ("VasetehId", 10)).Rows("VasetehId", "PermisionType", "PermisionId"));
    }

    [Fact]
    public void ListsAndPricesThatTheDatabaseFailsReachTheTabletAsFaults()
    {
        // Each Fault call renames the named table for one call and then restores it, and the first
        // line of the fault text must mention that table. The two price calls fail through Product
        // and Pro_UOM respectively.
        Assert.Contains("SellType", service.Fault("SellType", "FindAllSellType"));
        Assert.Contains("Users", service.Fault("Users", "FindAllUsers"));
        Assert.Contains("Product", service.Fault("Product", "GetProductPriceFromCenter", ("ProductId", 1)));
        Assert.Contains("Pro_UOM", service.Fault("Pro_UOM", "GetProduct_UOMPriceFromCenter", ("ProductId", 1)));
    }
}
