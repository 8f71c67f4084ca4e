-- The SoldeNia database: the tables, the view and the stored procedures that the web service uses.
-- Plain T-SQL for SQL Server; batches are separated by GO.

CREATE TABLE dbo.Adjustment (
    AdjustmentId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AdjustmentTypeId int NULL,
    SarfaslId int NULL,
    AdjustmentName nvarchar(100) NULL,
    AdjustmentAliasName nvarchar(100) NULL,
    IsPercent bit NULL,
    BaseValue decimal(18,2) NULL
)
GO
CREATE TABLE dbo.AdjustmentType (
    AdjustmentTypeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AdjustmentTypeName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.Anbar (
    AnbarId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AnbarName nvarchar(100) NULL,
    Description nvarchar(500) NULL,
    AnbarAddress nvarchar(500) NULL
)
GO
CREATE TABLE dbo.Android_VisitorMasir (
    Android_VisitorMasirId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VasetehId int NULL,
    MasirId int NULL
)
GO
CREATE TABLE dbo.AndroidCustomerInWeek (
    AndroidCustomerInWeekId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VisitorId int NULL,
    DayIndex int NULL
)
GO
CREATE TABLE dbo.AndroidCustomerInWeekItems (
    AndroidCustomerInWeekItemsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AndroidCustomerInWeekId int NULL,
    CustomerId int NULL
)
GO
CREATE TABLE dbo.AndroidDevices (
    AndroidDeviceId nvarchar(50) NOT NULL PRIMARY KEY,
    TabadolKey nvarchar(100) NULL,
    Lastlatitude decimal(18,8) NULL,
    Lastlongitude decimal(18,8) NULL
)
GO
CREATE TABLE dbo.AndroidDevicesLocationInMoreTimes (
    AndroidDevicesLocationInMoreTimesId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AndroidDeviceId nvarchar(50) NULL,
    Latitude decimal(18,8) NULL,
    Longitude decimal(18,8) NULL,
    Provider nvarchar(50) NULL,
    LocTime nvarchar(20) NULL,
    LocDate datetime NULL
)
GO
CREATE TABLE dbo.AndroidDevicesPermision (
    AndroidDevicesPermisionId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VasetehId int NULL,
    NewInvoice bit NULL,
    EditInvoice bit NULL,
    DeleteInvoice bit NULL,
    NewInvoiceY bit NULL,
    EditInvoiceY bit NULL,
    DeleteInvoiceY bit NULL,
    NewPreInvoice bit NULL,
    EditPreInvoice bit NULL,
    DeletePreInvoice bit NULL,
    NewGetFromCustomer bit NULL,
    EditGetFromCustomer bit NULL,
    DeleteGetFromCustomer bit NULL,
    ChangeSalePrice bit NULL,
    MoavvaghCustomer bit NULL,
    MojodiAnbar bit NULL,
    PrintMandehOnPrint bit NULL,
    HavalehAnbar bit NULL,
    ManualEshantion bit NULL
)
GO
CREATE TABLE dbo.AndroidGetFromCustomer (
    GetFromCustomerId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AndroidGetFromCustomerId int NULL,
    VisitorId int NULL,
    GetFromCustomerDate datetime NULL,
    GetFromCustomerTime nvarchar(20) NULL,
    CustomerId int NULL,
    StatusId int NULL,
    TotalDaryafti decimal(18,2) NULL,
    FNaghd decimal(18,2) NULL,
    FCart decimal(18,2) NULL,
    BankAccountIdForCart int NULL,
    FCheck decimal(18,2) NULL,
    Discount decimal(18,2) NULL,
    Comment nvarchar(500) NULL
)
GO
CREATE TABLE dbo.AndroidGetFromCustomerCheck (
    GetFromCustomerCheckId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GetFromCustomerId int NULL,
    SodoorDate nvarchar(10) NULL,
    SarresidDate nvarchar(10) NULL,
    BankId int NULL,
    AccountNumber nvarchar(50) NULL,
    BranchName nvarchar(100) NULL,
    BranchNumber nvarchar(50) NULL,
    CheckNumber nvarchar(50) NULL,
    Price decimal(18,2) NULL,
    Comment nvarchar(500) NULL
)
GO
CREATE TABLE dbo.AndroidGetFromCustomerMultiCart (
    GetFromCustomerMultiCartId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GetFromCustomerId int NULL,
    BankAccountIdForCart int NULL,
    Price decimal(18,2) NULL
)
GO
CREATE TABLE dbo.AndroidHavaleh (
    HavalehId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VisitorId int NULL,
    AndroidHavalehId int NULL,
    StatusId int NULL,
    HavalehDate datetime NULL,
    HavalehTime nvarchar(20) NULL,
    Description nvarchar(500) NULL,
    TotalRow int NULL
)
GO
CREATE TABLE dbo.AndroidHavalehItem (
    HavalehItemId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    HavalehId int NULL,
    AnbarId int NULL,
    ProductId int NULL,
    ProductCode nvarchar(50) NULL,
    BaseUOMId int NULL,
    UOMId int NULL,
    FewInUOM decimal(18,3) NULL,
    Few decimal(18,3) NULL
)
GO
CREATE TABLE dbo.AndroidInvoice (
    InvoiceId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VisitorId int NULL,
    AndroidInvoiceId int NULL,
    CustomerId int NULL,
    SanadId int NULL,
    StatusId int NULL,
    UserId int NULL,
    InvoiceType nchar(1) NULL,
    InvoiceNumber int NULL,
    InvoiceDate datetime NULL,
    FNaghd decimal(18,2) NULL,
    FCart decimal(18,2) NULL,
    FCheck decimal(18,2) NULL,
    FNesieh decimal(18,2) NULL,
    SubTotalPrice decimal(18,2) NULL,
    TotalDiscount decimal(18,2) NULL,
    TotalCharge decimal(18,2) NULL,
    TotalPrice decimal(18,2) NULL,
    TotalProduct decimal(18,3) NULL,
    Description nvarchar(500) NULL,
    TasviehDate datetime NULL,
    EndComment nvarchar(500) NULL,
    TimeUser nvarchar(20) NULL,
    HasTasviehDate bit NULL,
    CaschId int NULL,
    BankAccountIdForCart int NULL,
    SumMaliat decimal(18,2) NULL,
    SumAvarez decimal(18,2) NULL,
    TotalRow int NULL,
    NahveyehPardakht int NULL
)
GO
CREATE TABLE dbo.AndroidInvoiceCheck (
    CheckId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InvoiceId int NULL,
    BackNumber int NULL,
    SodoorDate nvarchar(10) NULL,
    SarresidDate nvarchar(10) NULL,
    BankId int NULL,
    AccountNumber nvarchar(50) NULL,
    BranchName nvarchar(100) NULL,
    BranchNumber nvarchar(50) NULL,
    CheckNumber nvarchar(50) NULL,
    Price decimal(18,2) NULL,
    Comment nvarchar(500) NULL,
    CustomerSourceId int NULL
)
GO
CREATE TABLE dbo.AndroidInvoiceItem (
    InvoiceItemId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InvoiceId int NULL,
    AnbarId int NULL,
    ProductId int NULL,
    ProductCode nvarchar(50) NULL,
    BaseUOMId int NULL,
    UOMId int NULL,
    FewInUOM decimal(18,3) NULL,
    Few decimal(18,3) NULL,
    Price decimal(18,2) NULL,
    SubTotalPrice decimal(18,2) NULL,
    DiscountPercent decimal(18,2) NULL,
    DiscountValue decimal(18,2) NULL,
    TotalPrice decimal(18,2) NULL,
    Description nvarchar(500) NULL,
    PurchasePrice decimal(18,2) NULL,
    AvePurchasePrice decimal(18,2) NULL,
    VasetehId int NULL,
    Porsant decimal(18,2) NULL,
    SahmVaseteh decimal(18,2) NULL,
    Maliat decimal(18,2) NULL,
    Avarez decimal(18,2) NULL
)
GO
CREATE TABLE dbo.AndroidMasir (
    MasirId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MasirCode nvarchar(20) NULL,
    MasirName nvarchar(100) NULL,
    MasirAliasName nvarchar(100) NULL,
    Description nvarchar(500) NULL,
    IsActive bit NULL
)
GO
CREATE TABLE dbo.AndroidVasetehProductPermisions (
    AndroidVasetehProductPermisionsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VasetehId int NULL,
    PermisionType int NULL,
    PermisionId int NULL
)
GO
CREATE TABLE dbo.AndroidVisitorMasirInWeek (
    AndroidVisitorMasirInWeekId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VisitorId int NULL,
    DayIndex int NULL
)
GO
CREATE TABLE dbo.AndroidVisitorMasirInWeekItems (
    AndroidVisitorMasirInWeekItemsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AndroidVisitorMasirInWeekId int NULL,
    MasirId int NULL
)
GO
CREATE TABLE dbo.BankAccounts (
    AccountId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BankId int NULL,
    CustomerId int NULL,
    BranchName nvarchar(100) NULL,
    BranchNumber nvarchar(50) NULL,
    AccountNumber nvarchar(50) NULL,
    Col_Code nvarchar(3) NULL,
    Moien_Code nvarchar(4) NULL,
    Tafzili_Code nvarchar(4) NULL,
    Jari_Hasaneh bit NULL,
    Description nvarchar(500) NULL,
    Pos_Connected bit NULL,
    IsActive bit NULL,
    CartNumber nvarchar(50) NULL,
    SahebHesab nvarchar(100) NULL,
    HasShaba bit NULL,
    Shaba nvarchar(50) NULL
)
GO
CREATE TABLE dbo.Banks (
    BankId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BankName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.[Check] (
    CheckId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BankId int NULL,
    CustomerSourceId int NULL,
    CheckNumber nvarchar(50) NULL,
    SarresidDate nvarchar(10) NULL,
    Price decimal(18,2) NULL,
    DaryaftSanadId int NOT NULL DEFAULT 0,
    VosoolSanadId int NOT NULL DEFAULT 0,
    KharjSanadId int NOT NULL DEFAULT 0,
    BargashtSanadId int NOT NULL DEFAULT 0,
    AccountIdDest int NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.Customer (
    CustomerId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerCode nvarchar(20) NULL,
    FirstName nvarchar(100) NULL,
    LastName nvarchar(100) NULL,
    FullName nvarchar(200) NULL,
    Col_Code_Bed nvarchar(3) NULL,
    Moien_Code_Bed nvarchar(4) NULL,
    Tafzili_Code_Bed nvarchar(4) NULL,
    Col_Code_Bes nvarchar(3) NULL,
    Moien_Code_Bes nvarchar(4) NULL,
    Tafzili_Code_Bes nvarchar(4) NULL,
    Address nvarchar(500) NULL,
    OfficeTel nvarchar(50) NULL,
    OfficeMobile nvarchar(50) NULL,
    Description nvarchar(500) NULL,
    AliasName nvarchar(100) NULL,
    EconomicCode nvarchar(50) NULL,
    ContactDate datetime NULL,
    NationCode nvarchar(50) NULL,
    FaxNo nvarchar(50) NULL,
    Email nvarchar(100) NULL,
    WebSite nvarchar(100) NULL,
    ConnectCustName nvarchar(100) NULL,
    ConnectCustTel nvarchar(50) NULL,
    ConnectCustMobile nvarchar(50) NULL,
    TakhfifPersent decimal(18,2) NULL,
    MohlatTasviyeh int NULL,
    Etebar decimal(18,2) NULL,
    FactOutOfEtebar bit NULL,
    SumTakhfif decimal(18,2) NULL,
    FirstBedBes decimal(18,2) NULL,
    IsActive bit NULL,
    Kharid bit NULL,
    Foroosh bit NULL,
    Personel bit NULL,
    Vaseteh bit NULL,
    Porsant decimal(18,2) NULL,
    VasetehCode int NULL,
    VasetehPorsant decimal(18,2) NULL,
    InBlackList bit NULL,
    SellTypeId int NULL,
    NoNesieh bit NULL,
    SendSms bit NULL,
    ActiveRamz bit NULL,
    CustomerRamz int NULL,
    UseSMSTankYou bit NULL,
    PrintCode bit NULL,
    PrintAddress bit NULL,
    SmsToMobileJanebi bit NULL,
    RemoteOrderRamz nvarchar(100) NULL,
    IsMalek bit NULL,
    IsSaken bit NULL,
    MalekId int NULL,
    CodePosti nvarchar(20) NULL,
    PriceByLastKharid bit NULL,
    Job nvarchar(100) NULL,
    MasirId int NULL,
    RegionId int NULL,
    Reserve1 nvarchar(100) NULL,
    Reserve2 nvarchar(100) NULL,
    Reserve3 nvarchar(100) NULL,
    Reserve4 nvarchar(100) NULL,
    Melliyat bit NULL,
    CityCode int NULL,
    ShakhsType int NULL,
    KharidarType int NULL,
    ForoshandehType int NULL,
    Col_Code_BesInMarkaz nvarchar(3) NULL,
    Moien_Code_BesInMarkaz nvarchar(4) NULL,
    Tafzili_Code_BesInMarkaz nvarchar(4) NULL,
    CustomerGroupId int NULL,
    CustomerWorkTypeId int NULL,
    CustomerWorkId int NULL,
    PakhshCenterId int NULL,
    PakhshZoneId int NULL,
    Mobile2 nvarchar(50) NULL,
    Mobile3 nvarchar(50) NULL,
    VasetehGroupId int NULL,
    CreateByUserId int NULL,
    Latitude decimal(18,8) NULL,
    Longitude decimal(18,8) NULL
)
GO
CREATE TABLE dbo.DiscountInSeasons (
    DiscountId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DiscountType int NULL,
    DiscountTypeValue int NULL,
    FromDate datetime NULL,
    ToDate datetime NULL,
    DiscountPercent decimal(18,2) NULL,
    DiscountTypeValueText nvarchar(100) NULL,
    DiscountTypeText nvarchar(100) NULL,
    IsActive bit NULL
)
GO
CREATE TABLE dbo.Invoice (
    InvoiceId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerId int NULL,
    SanadId int NULL,
    StatusId int NULL,
    UserId int NULL,
    InvoiceType nchar(1) NULL,
    InvoiceNumber int NULL,
    InvoiceDate datetime NULL,
    TotalProduct decimal(18,3) NULL,
    Description nvarchar(500) NULL,
    TasviehDate datetime NULL,
    EndComment nvarchar(500) NULL,
    TimeUser nvarchar(20) NULL,
    TotalPrice decimal(18,2) NULL,
    FNesieh decimal(18,2) NULL,
    FNaghd decimal(18,2) NULL,
    Fcart decimal(18,2) NULL,
    FCheck decimal(18,2) NULL,
    TotalDiscount decimal(18,2) NULL,
    SumMaliat decimal(18,2) NULL,
    SumAvarez decimal(18,2) NULL,
    TasviehShodeh bit NULL
)
GO
CREATE TABLE dbo.InvoiceItem (
    InvoiceItemId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InvoiceId int NULL,
    AnbarId int NULL,
    ProductId int NULL,
    ProductCode nvarchar(50) NULL,
    UOMId int NULL,
    BaseUOMId int NULL,
    FewInUOM decimal(18,3) NULL,
    Few decimal(18,3) NULL,
    Price decimal(18,2) NULL,
    SubTotalPrice decimal(18,2) NULL,
    DiscountPercent decimal(18,2) NULL,
    DiscountValue decimal(18,2) NULL,
    TotalPrice decimal(18,2) NULL,
    Description nvarchar(500) NULL,
    PurchasePrice decimal(18,2) NULL,
    AvePurchasePrice decimal(18,2) NULL,
    VasetehId int NULL,
    Porsant decimal(18,2) NULL,
    SahmVaseteh decimal(18,2) NULL,
    Maliat decimal(18,2) NULL,
    Avarez decimal(18,2) NULL
)
GO
CREATE TABLE dbo.NoSefareshCustomerByVisitor (
    NoSefareshCustomerByVisitorId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerId int NULL,
    VisitorId int NULL,
    NoSefareshOfCustomerReasonId int NULL,
    SabtDate datetime NULL,
    SabtTime nvarchar(20) NULL
)
GO
CREATE TABLE dbo.NoSefareshOfCustomerReason (
    NoSefareshOfCustomerReasonId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Reason nvarchar(200) NULL
)
GO
CREATE TABLE dbo.NovisitCustomerByVisitor (
    NovisitCustomerByVisitorId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerId int NULL,
    VisitorId int NULL,
    NovisitOfCustomerReasonId int NULL,
    SabtDate datetime NULL,
    SabtTime nvarchar(20) NULL
)
GO
CREATE TABLE dbo.NovisitOfCustomerReason (
    NovisitOfCustomerReasonId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Reason nvarchar(200) NULL
)
GO
CREATE TABLE dbo.Pro_SellType (
    Pro_SellTypeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId int NULL,
    SellTypeId int NULL,
    Price decimal(18,2) NULL
)
GO
CREATE TABLE dbo.Pro_UOM (
    Pro_UOMId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId int NULL,
    UOMId int NULL,
    ConvertionFactor decimal(18,3) NULL,
    SalePrice decimal(18,2) NULL,
    ProductCode nvarchar(50) NULL,
    MasrafkonandehPrice decimal(18,2) NULL,
    PercentDiscount decimal(18,2) NULL
)
GO
CREATE TABLE dbo.Product (
    ProductId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductSubGroupId int NULL,
    UOMId int NULL,
    ProductCode nvarchar(50) NULL,
    ProductName nvarchar(200) NULL,
    AvePurchasePrice decimal(18,2) NULL,
    PurchasePrice decimal(18,2) NULL,
    SalePrice decimal(18,2) NULL,
    MasrafkonandehPrice decimal(18,2) NULL,
    IsActive bit NULL,
    Model nvarchar(100) NULL,
    P_Country nvarchar(100) NULL,
    Description nvarchar(500) NULL,
    LastSalePrice decimal(18,2) NULL,
    Include_MaliatAvarez bit NULL,
    Maliat decimal(18,2) NULL,
    Avarez decimal(18,2) NULL,
    PercentDiscount decimal(18,2) NULL,
    PhiTamamShodehAfterMaliatAvarez decimal(18,2) NULL,
    Vazn decimal(18,3) NULL,
    Picture varbinary(max) NULL,
    ForceDiscountByValue bit NULL,
    DiscountValue decimal(18,2) NULL
)
GO
CREATE TABLE dbo.Product_Anbar (
    Product_AnbarId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId int NULL,
    AnbarId int NULL,
    Exist decimal(18,3) NULL
)
GO
CREATE TABLE dbo.ProductCodes (
    ProductCodeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId int NULL,
    AnbarId int NULL,
    ProductCode nvarchar(50) NULL
)
GO
CREATE TABLE dbo.ProductEshantion (
    ProductEshantionId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AnbarId int NULL,
    ProductId int NULL,
    Few int NULL
)
GO
CREATE TABLE dbo.ProductEshantionItems (
    ProductEshantionItemsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductEshantionId int NULL,
    AnbarId int NULL,
    ProductId int NULL,
    Few int NULL
)
GO
CREATE TABLE dbo.ProductMainGroup (
    ProductMainGroupId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductMainGroupName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.ProductSubGroup (
    ProductSubGroupId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductMainGroupId int NULL,
    ProductSubGroupName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.Sanad (
    SanadId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SanadDate datetime NULL,
    SanadNumber1 int NULL,
    SanadNumber2 int NOT NULL DEFAULT 0,
    StatusId int NULL
)
GO
CREATE TABLE dbo.SanadDetail (
    SanadDetailId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SanadId int NULL,
    Col_Code nvarchar(3) NULL,
    Moien_Code nvarchar(4) NULL,
    Tafzili_Code nvarchar(4) NULL,
    CommentLine nvarchar(500) NULL,
    Bed decimal(18,2) NOT NULL DEFAULT 0,
    Bes decimal(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE dbo.SanadIndex (
    SanadIndexId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SanadId int NULL,
    InvoiceId int NULL,
    CheckId int NULL
)
GO
CREATE TABLE dbo.Sarfasl (
    SarfaslId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Col_Code nvarchar(3) NULL,
    Moien_Code nvarchar(4) NOT NULL DEFAULT '',
    Tafzili_Code nvarchar(4) NOT NULL DEFAULT '',
    SarfaslCode nvarchar(11) NULL,
    SarfaslName nvarchar(200) NULL,
    Eccense_GroupId int NULL,
    GroupsId int NULL,
    CanDelete bit NULL,
    Mandeh decimal(18,2) NULL,
    Description nvarchar(200) NOT NULL DEFAULT '',
    ExpenseCenterId int NULL
)
GO
CREATE TABLE dbo.SellType (
    SellTypeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SellTypeName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.Setup1 (
    Setup1Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NULL,
    IntegerValue int NULL,
    DecimalValue decimal(18,4) NULL,
    BooleanValue bit NULL,
    DateValue datetime NULL,
    StringValue nvarchar(max) NULL
)
GO
CREATE TABLE dbo.Status (
    StatusId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StatusName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.UOM (
    UOMId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UOMName nvarchar(100) NULL
)
GO
CREATE TABLE dbo.Users (
    UserId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName nvarchar(100) NULL,
    UserPassword nvarchar(100) NULL,
    SuperVisor bit NULL,
    IsActive bit NULL
)
GO
CREATE TABLE dbo.VisitorsLocations (
    VisitorsLocationsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VisitorId int NULL,
    SabtDate datetime NULL,
    SabtTime nvarchar(20) NULL,
    Latitude decimal(18,8) NULL,
    Longitude decimal(18,8) NULL
)
GO
CREATE TABLE dbo.VisitorsOfTablet (
    VisitorId int NOT NULL PRIMARY KEY,
    AnbarIdForSard int NULL,
    Sahmiyeh decimal(18,2) NULL,
    CanGetAllMasirInWeek bit NULL,
    ShowMandehOfCustomerInPrint bit NULL,
    IsActive bit NULL,
    PrimaryUpdateProduct bit NULL,
    EtebarOfVisitor decimal(18,2) NULL,
    OutOfEtebar bit NULL,
    CanDeleteInvoice bit NULL,
    CanEditInvoice bit NULL
)
GO
-- The balance of each customer: debit less credit on the customer's account in confirmed vouchers.
CREATE VIEW dbo.CustomerMandeh AS
SELECT dbo.Customer.CustomerId, SUM(dbo.SanadDetail.Bed - dbo.SanadDetail.Bes) AS Mandeh
FROM dbo.Customer
    INNER JOIN dbo.SanadDetail ON dbo.SanadDetail.Col_Code = dbo.Customer.Col_Code_Bed
        AND dbo.SanadDetail.Moien_Code = dbo.Customer.Moien_Code_Bed AND dbo.SanadDetail.Tafzili_Code = dbo.Customer.Tafzili_Code_Bed
    INNER JOIN dbo.Sanad ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId
WHERE dbo.Sanad.StatusId = 1
GROUP BY dbo.Customer.CustomerId
GO
CREATE PROCEDURE dbo.RETURN_MAX_InvoiceNumber AS
SELECT ISNULL(MAX(InvoiceNumber), 0) + 1 AS InvoiceNumber FROM dbo.Invoice
GO
CREATE PROCEDURE dbo.RETURN_MAX_TAFZILICODE @ColCode nvarchar(3), @MoienCode nvarchar(4) AS
SELECT RIGHT('0000' + CAST(ISNULL(MAX(CAST(Tafzili_Code AS int)), 0) + 1 AS nvarchar(4)), 4) AS Tafzili_Code
FROM dbo.Sarfasl WHERE Col_Code = @ColCode AND Moien_Code = @MoienCode AND Tafzili_Code <> ''
GO
CREATE PROCEDURE dbo.RETURN_MAX_MOIENCODE @ColCode nvarchar(3) AS
SELECT RIGHT('0000' + CAST(ISNULL(MAX(CAST(Moien_Code AS int)), 0) + 1 AS nvarchar(4)), 4) AS Moien_Code
FROM dbo.Sarfasl WHERE Col_Code = @ColCode AND Moien_Code <> ''
GO
