-- The AdvancedRx database: only the tables and columns that the installer's SQL names.
CREATE TABLE RX_PhrmRxProsessing (DataBaseBackupPath nvarchar(200), ScanRxPath nvarchar(200), BarCodeRxPath nvarchar(200), DrugImagePath nvarchar(200));
INSERT INTO RX_PhrmRxProsessing VALUES ('D:\Old', 'D:\Old', 'D:\Old', 'D:\Old');
CREATE TABLE RX_Pharmacy (PharmacyID nvarchar(20), Name nvarchar(100), Address nvarchar(100), City nvarchar(50), Zip nvarchar(10), EmailId nvarchar(100), Phone nvarchar(20), Fax nvarchar(20), NCPDP nvarchar(20), npi nvarchar(20), DEA nvarchar(20));
INSERT INTO RX_Pharmacy VALUES ('1', 'Old Pharmacy', '1 Main St', 'Springfield', '12345', 'old@example.com', '555-0100', '555-0101', '1234567', '1111111111', 'AB1234567');
CREATE TABLE RX_User (RecordID int IDENTITY(1,1) PRIMARY KEY, UserID nvarchar(20), PCChargeUserID int, FirstName nvarchar(50), LastName nvarchar(50), Username nvarchar(50), Rph_Initials nvarchar(10), Pass nvarchar(50), Address nvarchar(100), City nvarchar(50), Status int, Created_Date datetime, Modified_Date datetime, UserType int);
CREATE TABLE RX_ApplicationModule (RecordId int IDENTITY(1,1) PRIMARY KEY, ModuleName nvarchar(50));
INSERT INTO RX_ApplicationModule (ModuleName) VALUES ('Prescription'), ('Billing');
CREATE TABLE UserRights (id int, userid int, fullaccess int, [readonly] int);
CREATE TABLE rx_ConfigSetting (Name nvarchar(50), Value nvarchar(200));
INSERT INTO rx_ConfigSetting VALUES ('Theme', 'Blue');
