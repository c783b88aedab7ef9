-- The admin database of the data migration: the pharmacies it can migrate.
CREATE TABLE Admin_PharmacyMaster (RecordID int IDENTITY(1,1) PRIMARY KEY, PharmacyName nvarchar(100), NCPDP nvarchar(20), NPI nvarchar(20), Address nvarchar(100), City nvarchar(50), State nvarchar(2), Zip nvarchar(10), EmailID nvarchar(100), Phone nvarchar(20), FaxNo nvarchar(20), DEA nvarchar(20), StateLic nvarchar(20), Active bit);
INSERT INTO Admin_PharmacyMaster (PharmacyName, NCPDP, NPI, Address, City, State, Zip, EmailID, Phone, FaxNo, DEA, StateLic, Active) VALUES
 ('Corner Pharmacy', '7654321', '2222222222', '2 Oak Ave', 'Riverside', 'CA', '92501', 'corner@example.com', '(555) 123-4567', '(555) 123-4568', 'BC7654321', 'LIC-1', 1),
 ('Main Street Drugs', '1112223', '3333333333', '5 Main St', 'Fairview', 'TX', '75001', 'main@example.com', '555-2000', '555-2001', 'CD1112223', 'LIC-2', 1),
 ('Closed Pharmacy', '9998887', '4444444444', '9 Elm St', 'Shelbyville', 'IL', '62565', 'closed@example.com', '555-3000', '555-3001', 'EF9998887', 'LIC-3', 0);
