-- The AdvancedRx database: only the tables and columns that the installer's SQL names.
CREATE TABLE RX_PhrmRxProsessing (DataBaseBackupPath nvarchar(200), ScanRxPath nvarchar(200), BarCodeRxPath nvarchar(200), DrugImagePath nvarchar(200));
INSERT INTO RX_PhrmRxProsessing VALUES ('D:\Old', 'D:\Old', 'D:\Old', 'D:\Old');
CREATE TABLE RX_Pharmacy (PharmacyID nvarchar(20), Name nvarchar(100), Address nvarchar(100), City nvarchar(50), State nvarchar(2), Zip nvarchar(10), EmailId nvarchar(100), Phone nvarchar(20), Fax nvarchar(20), NCPDP nvarchar(20), npi nvarchar(20), Medicaid_Provider nvarchar(20), DEA nvarchar(20), State_License_DPS nvarchar(20), Medicaid_Pin nvarchar(20), NY_Magnetic_Supplier nvarchar(20), NY_Magnetic_Serial nvarchar(20), Next_Ny_Medicaid_Invoice nvarchar(20), Last_Price_Update datetime, Remark nvarchar(100), IsAcceptsAssignment nvarchar(1), SoftwareVendorID nvarchar(20), Status int, Createddate datetime, Modifieddate datetime, ServiceType int, EzMarFacilityID nvarchar(20), StoreNumber nvarchar(20), SpecialityID int, SS_ServiceLevel nvarchar(20), SS_ActiveStartTime datetime, SS_ActiveEndTime datetime, IsSurescript int, StoreName nvarchar(100), GroupName nvarchar(100), RePackCharges nvarchar(20), IsCSMS int, IsLockAdvrx int, NickName nvarchar(50), Trail int, AdvancedRxLicense nvarchar(50), LicenseExpireDate datetime, IsWebTransmission int, RelayHealthUrl nvarchar(200), IsRunningMedispan nvarchar(1), MedispanUpdateDate datetime, IsUploadToAdvrx int, TelePharmacy int, WebCamKey nvarchar(50));
INSERT INTO RX_Pharmacy (PharmacyID, Name, Address, City, Zip, EmailId, Phone, Fax, NCPDP, npi, DEA) VALUES ('1', 'Old Pharmacy', '1 Main St', 'Springfield', '12345', 'old@example.com', '555-0100', '555-0101', '1234567', '1111111111', 'AB1234567');
CREATE TABLE Rx_PhNcpdp (NCPDP nvarchar(20), Active int, NPI nvarchar(20), DisplayText nvarchar(50));
CREATE TABLE RX_Patient (PatientID nvarchar(20), LastName nvarchar(50), FamilyID nvarchar(20));
CREATE TABLE RX_Drug (NDC nvarchar(20), DrugName nvarchar(100));
CREATE TABLE RX_User (RecordID int IDENTITY(1,1) PRIMARY KEY, UserID nvarchar(20), PCChargeUserID int, FirstName nvarchar(50), LastName nvarchar(50), Username nvarchar(50), Rph_Initials nvarchar(10), Pass nvarchar(50), Address nvarchar(100), City nvarchar(50), Status int, Created_Date datetime, Modified_Date datetime, UserType int);
CREATE TABLE RX_ApplicationModule (RecordId int IDENTITY(1,1) PRIMARY KEY, ModuleName nvarchar(50));
INSERT INTO RX_ApplicationModule (ModuleName) VALUES ('Prescription'), ('Billing');
CREATE TABLE UserRights (id int, userid int, fullaccess int, [readonly] int);
CREATE TABLE rx_ConfigSetting (Name nvarchar(50), Value nvarchar(200));
INSERT INTO rx_ConfigSetting VALUES ('Theme', 'Blue');
GO
CREATE PROCEDURE blankdatabase AS
BEGIN
    DELETE FROM RX_User;
    DELETE FROM RX_Patient;
    DELETE FROM RX_Drug;
END
