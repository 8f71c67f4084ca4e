-- Test data for the tests of the running service.
INSERT INTO dbo.Banks (BankName) VALUES (N'Melli');
INSERT INTO dbo.Banks (BankName) VALUES (N'Saderat')
GO
