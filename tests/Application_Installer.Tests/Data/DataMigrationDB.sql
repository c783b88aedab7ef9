-- The DataMigrationDB backup: staging tables for the export files, and the procedures that
-- reset them and move their rows into the AdvancedRx tables each is named for.
CREATE TABLE UserMaster (UserID nvarchar(20), FirstName nvarchar(50), LastName nvarchar(50));
CREATE TABLE PatientMaster (PatientID nvarchar(20), LastName nvarchar(50));
CREATE TABLE DrugMaster (NDC nvarchar(20), DrugName nvarchar(100));
GO
CREATE PROCEDURE ResetDB AS
BEGIN
    DELETE FROM UserMaster;
    DELETE FROM PatientMaster;
    DELETE FROM DrugMaster;
END
GO
CREATE PROCEDURE Migrate_UserMaster AS INSERT INTO AdvancedRx.dbo.RX_User (UserID, FirstName, LastName) SELECT UserID, FirstName, LastName FROM UserMaster
GO
CREATE PROCEDURE Migrate_PrescriberMaster AS SELECT 0
GO
CREATE PROCEDURE Migrate_InsuranceMaster AS SELECT 0
GO
CREATE PROCEDURE Migrate_PATIENTMaster AS INSERT INTO AdvancedRx.dbo.RX_Patient (PatientID, LastName) SELECT PatientID, LastName FROM PatientMaster
GO
CREATE PROCEDURE Migrate_PATIENT_INSPLAN AS SELECT 0
GO
CREATE PROCEDURE Migrate_DrugMaster AS INSERT INTO AdvancedRx.dbo.RX_Drug (NDC, DrugName) SELECT NDC, DrugName FROM DrugMaster
GO
CREATE PROCEDURE Migrate_TransferPharmacyMaster AS SELECT 0
GO
CREATE PROCEDURE Migrate_RxDataMaster AS SELECT 0
GO
CREATE PROCEDURE Migrate_RxDataOther AS SELECT 0
GO
CREATE PROCEDURE Migrate_RxDataOther1 AS SELECT 0
GO
CREATE PROCEDURE Migrate_Part2 AS UPDATE AdvancedRx.dbo.RX_Patient SET FamilyID = PatientID
