-- Test data for the tests of the running service.
INSERT INTO dbo.Banks (BankName) VALUES (N'Melli');
INSERT INTO dbo.Banks (BankName) VALUES (N'Saderat');
INSERT INTO dbo.BankAccounts (BankId, CustomerId, BranchName, BranchNumber, AccountNumber, Col_Code, Moien_Code, Tafzili_Code, Jari_Hasaneh, Description, Pos_Connected, IsActive, CartNumber, SahebHesab, HasShaba, Shaba)
    VALUES (1, 0, N'Central', N'101', N'1111', N'101', N'0001', N'0001', 1, N'main account', 1, 1, N'6037', N'Company', 1, N'IR01');
INSERT INTO dbo.BankAccounts (BankId, CustomerId, BranchName, BranchNumber, AccountNumber, Col_Code, Moien_Code, Tafzili_Code, Jari_Hasaneh, IsActive)
    VALUES (2, 0, N'North', N'202', N'2222', N'101', N'0001', N'0002', 0, 1);
INSERT INTO dbo.BankAccounts (BankId, CustomerId, BranchName, AccountNumber) VALUES (1, 1, N'Customer branch', N'3333');
INSERT INTO dbo.AdjustmentType (AdjustmentTypeName) VALUES (N'Discount');
INSERT INTO dbo.AdjustmentType (AdjustmentTypeName) VALUES (N'Charge');
INSERT INTO dbo.Adjustment (AdjustmentTypeId, SarfaslId, AdjustmentName, AdjustmentAliasName, IsPercent, BaseValue) VALUES (1, 7, N'Cash discount', N'CD', 1, 2.5);
INSERT INTO dbo.Adjustment (AdjustmentTypeId, SarfaslId, AdjustmentName, AdjustmentAliasName, IsPercent, BaseValue) VALUES (2, 8, N'Transport', N'TR', 0, 15000);
INSERT INTO dbo.Anbar (AnbarName, Description, AnbarAddress) VALUES (N'Main store', N'central', N'Tehran');
INSERT INTO dbo.Anbar (AnbarName, Description, AnbarAddress) VALUES (N'Car store', N'van', N'Karaj');
INSERT INTO dbo.SellType (SellTypeName) VALUES (N'Retail');
INSERT INTO dbo.SellType (SellTypeName) VALUES (N'Wholesale');
INSERT INTO dbo.Pro_SellType (ProductId, SellTypeId, Price) VALUES (1, 1, 12000);
INSERT INTO dbo.Pro_SellType (ProductId, SellTypeId, Price) VALUES (1, 2, 11000);
INSERT INTO dbo.Pro_SellType (ProductId, SellTypeId, Price) VALUES (2, 1, 50000);
INSERT INTO dbo.UOM (UOMName) VALUES (N'Piece');
INSERT INTO dbo.UOM (UOMName) VALUES (N'Box');
INSERT INTO dbo.Pro_UOM (ProductId, UOMId, ConvertionFactor, SalePrice, ProductCode, MasrafkonandehPrice, PercentDiscount) VALUES (1, 2, 12, 140000, N'P1-BOX', 150000, 3);
INSERT INTO dbo.Pro_UOM (ProductId, UOMId, ConvertionFactor, SalePrice, ProductCode, MasrafkonandehPrice, PercentDiscount) VALUES (2, 2, 6, 290000, N'P2-BOX', 300000, 0);
INSERT INTO dbo.Status (StatusName) VALUES (N'Confirmed');
INSERT INTO dbo.Status (StatusName) VALUES (N'Draft');
INSERT INTO dbo.Users (UserName, UserPassword, SuperVisor, IsActive) VALUES (N'admin', N'secret', 1, 1);
INSERT INTO dbo.Users (UserName, UserPassword, SuperVisor, IsActive) VALUES (N'seller', N'word', 0, 1);
INSERT INTO dbo.AndroidMasir (MasirCode, MasirName, MasirAliasName, Description, IsActive) VALUES (N'M1', N'North route', N'N', N'first', 1);
INSERT INTO dbo.AndroidMasir (MasirCode, MasirName, MasirAliasName, Description, IsActive) VALUES (N'M2', N'South route', N'S', N'second', 0);
INSERT INTO dbo.NoSefareshOfCustomerReason (Reason) VALUES (N'Enough stock');
INSERT INTO dbo.NoSefareshOfCustomerReason (Reason) VALUES (N'No money');
INSERT INTO dbo.NovisitOfCustomerReason (Reason) VALUES (N'Shop closed');
INSERT INTO dbo.NovisitOfCustomerReason (Reason) VALUES (N'Owner away');
INSERT INTO dbo.DiscountInSeasons (DiscountType, DiscountTypeValue, FromDate, ToDate, DiscountPercent, DiscountTypeValueText, DiscountTypeText, IsActive)
    VALUES (1, 2, '2026-03-21 00:00:00', '2026-04-20 00:00:00', 5.5, N'Group 2', N'Group', 1);
INSERT INTO dbo.DiscountInSeasons (DiscountType, DiscountTypeValue, FromDate, ToDate, DiscountPercent, DiscountTypeValueText, DiscountTypeText, IsActive)
    VALUES (2, 1, '2026-06-01 00:00:00', '2026-06-30 00:00:00', 10, N'Product 1', N'Product', 0);
INSERT INTO dbo.ProductMainGroup (ProductMainGroupName) VALUES (N'Food');
INSERT INTO dbo.ProductMainGroup (ProductMainGroupName) VALUES (N'Drinks');
INSERT INTO dbo.ProductSubGroup (ProductMainGroupId, ProductSubGroupName) VALUES (1, N'Rice');
INSERT INTO dbo.ProductSubGroup (ProductMainGroupId, ProductSubGroupName) VALUES (2, N'Tea');
INSERT INTO dbo.Product (ProductSubGroupId, UOMId, ProductCode, ProductName, AvePurchasePrice, PurchasePrice, SalePrice, MasrafkonandehPrice, IsActive, Model, P_Country, Description, LastSalePrice, Include_MaliatAvarez, Maliat, Avarez, PercentDiscount, PhiTamamShodehAfterMaliatAvarez, Vazn, Picture, ForceDiscountByValue, DiscountValue)
    VALUES (1, 1, N'P1', N'Rice 1kg', 9500, 10000, 12000, 13000, 1, N'R1', N'Iran', N'long grain', 11800, 1, 6, 3, 2, 13080, 1.000, X'89504E470D0A1A0A', 0, 0);
INSERT INTO dbo.Product (ProductSubGroupId, UOMId, ProductCode, ProductName, SalePrice, MasrafkonandehPrice, IsActive, ForceDiscountByValue, DiscountValue)
    VALUES (2, 1, N'P2', N'Tea 500g', 50000, 52000, 1, 1, 1500);
INSERT INTO dbo.Product_Anbar (ProductId, AnbarId, Exist) VALUES (1, 1, 100);
INSERT INTO dbo.Product_Anbar (ProductId, AnbarId, Exist) VALUES (1, 2, 20);
INSERT INTO dbo.Product_Anbar (ProductId, AnbarId, Exist) VALUES (2, 1, 40.5);
INSERT INTO dbo.Product_Anbar (ProductId, AnbarId, Exist) VALUES (2, 2, 5);
INSERT INTO dbo.ProductCodes (ProductId, AnbarId, ProductCode) VALUES (1, 1, N'6260001');
INSERT INTO dbo.ProductCodes (ProductId, AnbarId, ProductCode) VALUES (2, 1, N'6260002');
INSERT INTO dbo.ProductEshantion (AnbarId, ProductId, Few) VALUES (1, 1, 10);
INSERT INTO dbo.ProductEshantionItems (ProductEshantionId, AnbarId, ProductId, Few) VALUES (1, 1, 2, 1);
INSERT INTO dbo.ProductEshantionItems (ProductEshantionId, AnbarId, ProductId, Few) VALUES (1, 1, 1, 2);
INSERT INTO dbo.AndroidVasetehProductPermisions (VasetehId, PermisionType, PermisionId) VALUES (10, 1, 1);
INSERT INTO dbo.AndroidVasetehProductPermisions (VasetehId, PermisionType, PermisionId) VALUES (10, 2, 2);
INSERT INTO dbo.AndroidVasetehProductPermisions (VasetehId, PermisionType, PermisionId) VALUES (11, 1, 2);
GO
-- Devices, visitors, routes and customers (J4 to J8)
INSERT INTO dbo.AndroidDevices (AndroidDeviceId, TabadolKey, Lastlatitude, Lastlongitude) VALUES (N'dev-1', N'key-1', 35.7, 51.4);
INSERT INTO dbo.AndroidDevices (AndroidDeviceId, TabadolKey, Lastlatitude, Lastlongitude) VALUES (N'dev-2', N'key-2', 32.65, 51.67);
INSERT INTO dbo.AndroidDevicesPermision (VasetehId, NewInvoice, EditInvoice, DeleteInvoice, NewInvoiceY, EditInvoiceY, DeleteInvoiceY, NewPreInvoice, EditPreInvoice, DeletePreInvoice,
    NewGetFromCustomer, EditGetFromCustomer, DeleteGetFromCustomer, ChangeSalePrice, MoavvaghCustomer, MojodiAnbar, PrintMandehOnPrint, HavalehAnbar, ManualEshantion)
    VALUES (10, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0);
INSERT INTO dbo.Customer (CustomerCode, FirstName, LastName, FullName, Col_Code_Bed, Moien_Code_Bed, Tafzili_Code_Bed, Address, OfficeTel, ContactDate, Etebar, FactOutOfEtebar, FirstBedBes, IsActive, Kharid, InBlackList, SellTypeId, MasirId, Latitude, Longitude)
    VALUES (N'1001', N'Ali', N'Rezaei', N'Ali Rezaei', N'103', N'0001', N'0001', N'Tehran', N'021-1', '2026-01-05 00:00:00', 5000000, 1, 0, 1, 1, 0, 1, 1, 35.1, 51.1);
INSERT INTO dbo.Customer (CustomerCode, FirstName, LastName, FullName, Col_Code_Bed, Moien_Code_Bed, Tafzili_Code_Bed, Etebar, FactOutOfEtebar, FirstBedBes, IsActive, Kharid, InBlackList, MasirId)
    VALUES (N'1002', N'Sara', N'Karimi', N'Sara Karimi', N'103', N'0001', N'0002', 2000000, 0, 100, 1, 1, 0, 2);
INSERT INTO dbo.Customer (CustomerCode, FirstName, LastName, FullName, Col_Code_Bed, Moien_Code_Bed, Tafzili_Code_Bed, IsActive, Kharid, InBlackList, MasirId)
    VALUES (N'1003', N'Reza', N'Inactive', N'Reza Inactive', N'103', N'0001', N'0003', 0, 1, 0, 1);
INSERT INTO dbo.Customer (CustomerCode, FirstName, LastName, FullName, Col_Code_Bed, Moien_Code_Bed, Tafzili_Code_Bed, IsActive, Kharid, InBlackList, MasirId)
    VALUES (N'1004', N'Nima', N'Blacklisted', N'Nima Blacklisted', N'103', N'0001', N'0004', 1, 1, 1, 1);
INSERT INTO dbo.Customer (CustomerId, CustomerCode, FirstName, LastName, FullName, IsActive, Kharid, InBlackList) VALUES (10, N'2010', N'Hamid', N'Visitor', N'Hamid Visitor', 1, 0, 0);
INSERT INTO dbo.Customer (CustomerId, CustomerCode, FirstName, LastName, FullName, IsActive, Kharid, InBlackList) VALUES (11, N'2011', N'Mina', N'Seller', N'Mina Seller', 1, 0, 0);
INSERT INTO dbo.VisitorsOfTablet (VisitorId, AnbarIdForSard, Sahmiyeh, CanGetAllMasirInWeek, ShowMandehOfCustomerInPrint, IsActive, PrimaryUpdateProduct, EtebarOfVisitor, OutOfEtebar, CanDeleteInvoice, CanEditInvoice)
    VALUES (10, 2, 1.5, 1, 0, 1, 1, 9000000, 0, 1, 0);
INSERT INTO dbo.VisitorsOfTablet (VisitorId, AnbarIdForSard, Sahmiyeh, CanGetAllMasirInWeek, ShowMandehOfCustomerInPrint, IsActive, PrimaryUpdateProduct, EtebarOfVisitor, OutOfEtebar, CanDeleteInvoice, CanEditInvoice)
    VALUES (11, 1, 2, 0, 1, 0, 0, 0, 1, 0, 1);
INSERT INTO dbo.Android_VisitorMasir (VasetehId, MasirId) VALUES (10, 1);
INSERT INTO dbo.Android_VisitorMasir (VasetehId, MasirId) VALUES (10, 2);
INSERT INTO dbo.Android_VisitorMasir (VasetehId, MasirId) VALUES (11, 2);
INSERT INTO dbo.AndroidVisitorMasirInWeek (VisitorId, DayIndex) VALUES (10, 2);
INSERT INTO dbo.AndroidVisitorMasirInWeek (VisitorId, DayIndex) VALUES (10, 3);
INSERT INTO dbo.AndroidVisitorMasirInWeekItems (AndroidVisitorMasirInWeekId, MasirId) VALUES (1, 1);
INSERT INTO dbo.AndroidVisitorMasirInWeekItems (AndroidVisitorMasirInWeekId, MasirId) VALUES (1, 2);
INSERT INTO dbo.AndroidVisitorMasirInWeekItems (AndroidVisitorMasirInWeekId, MasirId) VALUES (2, 2);
INSERT INTO dbo.AndroidCustomerInWeek (VisitorId, DayIndex) VALUES (10, 2);
INSERT INTO dbo.AndroidCustomerInWeek (VisitorId, DayIndex) VALUES (10, 4);
INSERT INTO dbo.AndroidCustomerInWeekItems (AndroidCustomerInWeekId, CustomerId) VALUES (1, 1);
INSERT INTO dbo.AndroidCustomerInWeekItems (AndroidCustomerInWeekId, CustomerId) VALUES (1, 2);
INSERT INTO dbo.AndroidCustomerInWeekItems (AndroidCustomerInWeekId, CustomerId) VALUES (2, 2);
INSERT INTO dbo.Sarfasl (Col_Code, Moien_Code, Tafzili_Code, SarfaslCode, SarfaslName) VALUES (N'103', N'', N'', N'103', N'Debtors');
INSERT INTO dbo.Sarfasl (Col_Code, Moien_Code, Tafzili_Code, SarfaslCode, SarfaslName) VALUES (N'103', N'0001', N'', N'1030001', N'Customers');
INSERT INTO dbo.Sarfasl (Col_Code, Moien_Code, Tafzili_Code, SarfaslCode, SarfaslName, Description) VALUES (N'103', N'0001', N'0001', N'10300010001', N'Ali Rezaei', N'1');
INSERT INTO dbo.Sarfasl (Col_Code, Moien_Code, Tafzili_Code, SarfaslCode, SarfaslName, Description) VALUES (N'103', N'0001', N'0002', N'10300010002', N'Sara Karimi', N'2');
INSERT INTO dbo.Sanad (SanadDate, SanadNumber1, SanadNumber2, StatusId) VALUES ('2026-01-10 00:00:00', 1, 0, 1);
INSERT INTO dbo.Sanad (SanadDate, SanadNumber1, SanadNumber2, StatusId) VALUES ('2026-01-20 00:00:00', 2, 1, 1);
INSERT INTO dbo.Sanad (SanadDate, SanadNumber1, SanadNumber2, StatusId) VALUES ('2026-01-25 00:00:00', 3, 0, 0);
INSERT INTO dbo.SanadDetail (SanadId, Col_Code, Moien_Code, Tafzili_Code, CommentLine, Bed, Bes) VALUES (1, N'103', N'0001', N'0001', N'Invoice 1', 1000000, 0);
INSERT INTO dbo.SanadDetail (SanadId, Col_Code, Moien_Code, Tafzili_Code, CommentLine, Bed, Bes) VALUES (2, N'103', N'0001', N'0001', N'Receipt', 0, 1500000);
INSERT INTO dbo.SanadDetail (SanadId, Col_Code, Moien_Code, Tafzili_Code, CommentLine, Bed, Bes) VALUES (3, N'103', N'0001', N'0001', N'Draft voucher', 999, 0);
INSERT INTO dbo.SanadDetail (SanadId, Col_Code, Moien_Code, Tafzili_Code, CommentLine, Bed, Bes) VALUES (1, N'103', N'0001', N'0002', N'Invoice 2', 250000, 0);
GO
-- Invoices, cheques, voucher invoices and settings (J9 to J18)
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (101, 1, N'F', 101, '2026-02-01 00:00:00', 1101, 500, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (102, 1, N'F', 102, '2026-03-01 00:00:00', 1102, 300, 100, 0, 0, 10, 9, 3, NULL);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (103, 1, N'F', 103, '2026-03-05 00:00:00', 1103, 200, 100, 0, 0, 10, 9, 3, 1);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (104, 1, N'F', 104, '2026-03-10 00:00:00', 1104, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (105, 1, N'K', 105, '2026-03-15 00:00:00', 1105, 100, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (106, 2, N'F', 106, '2026-04-01 00:00:00', 1106, 50, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (107, 2, N'F', 107, '2026-04-02 00:00:00', 1107, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (108, 2, N'F', 108, '2026-04-03 00:00:00', 1108, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (109, 2, N'F', 109, '2026-04-04 00:00:00', 1109, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (110, 2, N'F', 110, '2026-04-05 00:00:00', 1110, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (111, 2, N'F', 111, '2026-04-06 00:00:00', 1111, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (112, 2, N'F', 112, '2026-04-07 00:00:00', 1112, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.Invoice (InvoiceId, CustomerId, InvoiceType, InvoiceNumber, InvoiceDate, TotalPrice, FNesieh, FNaghd, Fcart, FCheck, TotalDiscount, SumMaliat, SumAvarez, TasviehShodeh) VALUES (113, 2, N'F', 113, '2026-04-08 00:00:00', 1113, 0, 100, 0, 0, 10, 9, 3, 0);
INSERT INTO dbo.InvoiceItem (InvoiceId, AnbarId, ProductId, ProductCode, UOMId, BaseUOMId, FewInUOM, Few, Price, SubTotalPrice, DiscountPercent, DiscountValue, TotalPrice, Description, PurchasePrice, AvePurchasePrice, VasetehId, Porsant, SahmVaseteh, Maliat, Avarez)
    VALUES (101, 1, 1, N'P1', 2, 1, 12, 1, 140000, 140000, 0, 0, 140000, N'box of rice', 100000, 95000, 10, 1, 2, 3, 4);
INSERT INTO dbo.InvoiceItem (InvoiceId, AnbarId, ProductId, ProductCode, UOMId, BaseUOMId, FewInUOM, Few, Price, TotalPrice) VALUES (102, 1, 2, N'P2', 1, 1, 1, 3, 50000, 150000);
INSERT INTO dbo.InvoiceItem (InvoiceId, AnbarId, ProductId, ProductCode, UOMId, BaseUOMId, FewInUOM, Few, Price, TotalPrice) VALUES (102, 1, 1, N'P1', 2, 1, 12, 2, 140000, 280000);
INSERT INTO dbo.SanadIndex (SanadId, InvoiceId, CheckId) VALUES (1, 101, 0);
INSERT INTO dbo.SanadIndex (SanadId, InvoiceId, CheckId) VALUES (2, 0, 1);
INSERT INTO dbo.SanadIndex (SanadId, InvoiceId, CheckId) VALUES (3, 102, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 1, N'C1', 1000, 1, 0, 0, 0, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 1, N'C2', 2000, 1, 0, 0, 0, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 1, N'C3', 400, 1, 2, 0, 0, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 1, N'C4', 700, 1, 0, 0, 2, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 2, N'C5', 300, 2, 0, 1, 0, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 2, N'C6', 900, 2, 0, 0, 0, 1);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 2, N'C7', 600, 2, 0, 0, 1, 0);
INSERT INTO dbo.[Check] (BankId, CustomerSourceId, CheckNumber, Price, DaryaftSanadId, VosoolSanadId, KharjSanadId, BargashtSanadId, AccountIdDest) VALUES (1, 2, N'C8', 100, 2, 0, 0, 0, 0);
INSERT INTO dbo.Setup1 (Name, IntegerValue) VALUES (N'MaxRows', 15);
INSERT INTO dbo.Setup1 (Name, BooleanValue) VALUES (N'UseGps', 1);
INSERT INTO dbo.Setup1 (Name, DecimalValue) VALUES (N'TaxRate', 9.5);
INSERT INTO dbo.Setup1 (Name, StringValue) VALUES (N'CompanyName', N'Solde');
GO
