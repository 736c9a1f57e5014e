-- The tables that the general tools' tests read and write (users, levels, privileges, company,
-- states, fiscal year, series and series numbers), with the user levels and two privilege items.
CREATE TABLE MstrUserLevels (UserLevelNumber int NOT NULL PRIMARY KEY, UserLevelName nvarchar(50), UserLevelStatus tinyint, UserLevelHierarchy int);
CREATE TABLE MstrUsers (UserNumber int NOT NULL PRIMARY KEY, UserName nvarchar(50), UserPassword nvarchar(50), UserLevelNumber int, UserStatus tinyint, UserKey nvarchar(50));
CREATE TABLE ConfigUserLocation (UserNumber int, LocationNumber int);
CREATE TABLE ConfigPrivilegeItems (PrivilegeNumber int NOT NULL PRIMARY KEY, PrivilegeName nvarchar(100), PrivilegeNumberParent int, PrivilegeSortOrder int, PrivilegeValueManage nvarchar(10), PrivilegeValueExecute nvarchar(10), PrivilegeValueSupervise nvarchar(10), PrivilegeValueClerk nvarchar(10));
CREATE TABLE ConfigPrivilegeValues (UserNumber int, PrivilegeNumber int, PrivilegeValue nvarchar(10));
CREATE TABLE ConfigCompany (CompanyNumber int NOT NULL PRIMARY KEY, CompanyName nvarchar(250), CompanyStatus tinyint, CompanyCode nvarchar(250), CompanyRemarks nvarchar(250), CompanyAddress nvarchar(250), CompanyPlace nvarchar(250), CompanyPost nvarchar(250), ComPINCode nvarchar(25), CompanyDistrict nvarchar(250), CompanyPhone nvarchar(250), CompanyEMail nvarchar(250), CompanyWebSite nvarchar(250), ComAccName nvarchar(250), ComAccNumber nvarchar(250), ComBankName nvarchar(250), ComBankBranch nvarchar(250), ComIFSCNumber nvarchar(250), ComGSTNumber nvarchar(250), StateNumber int, ComPANCard nvarchar(250), ComRegNumber nvarchar(250), CompanyLicNo01 nvarchar(250), CompanyLicNo02 nvarchar(250), LicenseExpiryDate nvarchar(50), CustomerNumber int, ServerNumber int, CustomizeNumber int, CompanyTitle nvarchar(250), RequestNumber int, ApplicationNumber int, LicenseNumber int, ImageStreamValue varbinary(max) NULL);
CREATE TABLE MstrStateCode (StateNumber tinyint, StateName varchar(250), StateStatus tinyint, StateCode varchar(250), StateRemarks varchar(150));
CREATE TABLE MstrFiscalYear (YearNumber int NOT NULL PRIMARY KEY, YearDescription nvarchar(100), YearStartDate datetime, YearStopDate datetime, OpeningStock datetime, CurrentYear tinyint, YearLocked tinyint, YearRemarks nvarchar(250), YearShortName varchar(25) NULL);
CREATE TABLE MstrSeries (SeriesNumber int NOT NULL PRIMARY KEY, SeriesName nvarchar(100), SeriesStatus tinyint, SeriesTypeNumber int, SeriesCode nvarchar(25), SeriesRemarks nvarchar(250), GSTINRequired tinyint, PhoneRequired tinyint);
CREATE TABLE ConfigTransType (TransTypeNumber int NOT NULL PRIMARY KEY, TransTypeName nvarchar(100), TransTypeGroup int);
CREATE TABLE ConfigTransNumber (TransTypeNumber int, SeriesNumber int, YearNumber int, TransactionNumber int, TransactionDate datetime NULL);
INSERT INTO MstrUserLevels VALUES (1, N'Administrator', 1, 1);
INSERT INTO MstrUserLevels VALUES (2, N'Manager', 1, 2);
INSERT INTO MstrUserLevels VALUES (5, N'Clerk', 1, 5);
INSERT INTO ConfigPrivilegeItems VALUES (11101, N'Series', 0, 1, N'1111111', N'1111000', N'1110000', N'1000000');
INSERT INTO ConfigPrivilegeItems VALUES (11102, N'Users', 0, 2, N'1111111', N'', N'', N'');
INSERT INTO ConfigTransType VALUES (101, N'Sales Invoice', 1);
INSERT INTO ConfigTransType VALUES (102, N'Sales Return', 1);
