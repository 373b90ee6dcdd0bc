-- Schema of the tables the web application's start, sign-in and first jobs use, with their seed rows.
-- Written so that SQL Server and the SQL Server stand-in (stubs/SqlServer) both take it: batches are
-- separated by GO lines; column names and types follow the models' [Table]/[Column] mappings.
-- Seed sign-in (in facility 1, group Administrators): user "admin", password "admin" (cPassword is User.HashPassword("admin", 1)).
-- Every table the data context maps ([Table(Name=…)] classes in Models/) is created here; the views the models map are
-- written by the area that first reaches them, in its block at the end. Mapped views that no job reaches are not written:
-- vw_CallSheetResultEx, vw_DataToolConflictWIP, vw_DataToolDupsWIPLabels, vw_PointExNumerics, vw_PointReadings,
-- vw_Points, vw_PointStatistics, vw_PointTolerances, vw_PointUncertainties.
-- Procedures and functions that are not the spl_<Table>_INSERT/UPDATE/DELETE/LIST/RETRIEVE ones are written in
-- T-SQL as CREATE PROCEDURE / CREATE FUNCTION batches (the stand-in keeps and runs them, see stubs/SqlServer/Routines.cs).

CREATE TABLE [Category] (
  [nCategoryUID] decimal(18,0) NOT NULL,
  [cDescription] nvarchar(80) NULL,
  [cCode] nvarchar(10) NULL,
  [cType] nvarchar(20) NULL,
  [nNumber] decimal(18,2) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCategoryUID])
)
GO
CREATE TABLE [Users] (
  [nUserUID] decimal(18,0) NOT NULL,
  [nManagerUID] decimal(18,0) NULL,
  [cFirstName] nvarchar(50) NULL,
  [cLastName] nvarchar(50) NULL,
  [cInitials] nvarchar(50) NULL,
  [cEmail1] nvarchar(100) NULL,
  [cEmail2] nvarchar(100) NULL,
  [cPhone1] nvarchar(50) NULL,
  [cPhone2] nvarchar(50) NULL,
  [cUsername] nvarchar(50) NOT NULL DEFAULT (''),
  [cPassword] nvarchar(100) NOT NULL DEFAULT (''),
  [cEmployeeNumber] nvarchar(50) NULL,
  [cTechStampNumber] nvarchar(50) NULL,
  [cPayGrade] nvarchar(50) NULL,
  [tLastLogin] datetime NULL,
  [lInspectionRate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nUserUID])
)
GO
CREATE TABLE [SystemDefaults] (
  [nSystemDefaultUID] decimal(18,0) NOT NULL,
  [cAuthority] nvarchar(50) NULL,
  [cProperty] nvarchar(50) NOT NULL DEFAULT (''),
  [cValue] nvarchar(150) NOT NULL DEFAULT (''),
  [nOrder] int NOT NULL DEFAULT (0),
  [cAction] nvarchar(200) NULL,
  [cGraphic] nvarchar(50) NULL,
  [mNotes] nvarchar(max) NULL,
  [lLocal] int NOT NULL DEFAULT (0),
  [lSystemic] int NOT NULL DEFAULT (0),
  [lWarehouse] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nSystemDefaultUID])
)
GO
CREATE TABLE [Servers] (
  [nServerUID] decimal(18,0) NOT NULL,
  [nServerNumber] decimal(18,0) NOT NULL DEFAULT (0),
  [cServerName] nvarchar(100) NOT NULL DEFAULT (''),
  [cStatus] nvarchar(50) NULL,
  [cExportAction] nvarchar(50) NULL,
  [cExportLocation] nvarchar(200) NULL,
  [cExportUserName] nvarchar(50) NULL,
  [cExportPassword] nvarchar(50) NULL,
  [nInterval] int NULL,
  [tLastProcessed] datetime NULL,
  [tNextScheduled] datetime NULL,
  [mNotes] nvarchar(max) NULL,
  [cCompanyName] nvarchar(255) NOT NULL DEFAULT (''),
  [cContactName] nvarchar(128) NOT NULL DEFAULT (''),
  [cTelephone] nvarchar(50) NOT NULL DEFAULT (''),
  [cMailingAddress] nvarchar(255) NOT NULL DEFAULT (''),
  [cCountry] nvarchar(255) NOT NULL DEFAULT (''),
  [cZip] nvarchar(50) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nServerUID])
)
GO
CREATE TABLE [UCIData] (
  [nUCIDataUID] decimal(18,0) NOT NULL,
  [cModel] nvarchar(150) NULL,
  [cField] nvarchar(50) NULL,
  [cProperty] nvarchar(50) NULL,
  [cValue] nvarchar(150) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nUCIDataUID])
)
GO
CREATE TABLE [Licenses] (
  [nLicenseUID] decimal(18,0) NOT NULL,
  [cApplication] nvarchar(255) NOT NULL DEFAULT (''),
  [cModule] nvarchar(50) NOT NULL DEFAULT (''),
  [iLicenseData] varbinary(max) NOT NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nLicenseUID])
)
GO
CREATE TABLE [Workstations] (
  [nWorkstationUID] decimal(18,0) NOT NULL,
  [cWorkstationName] nvarchar(50) NOT NULL DEFAULT (''),
  [cWorkstationId] nvarchar(50) NULL,
  [cUserName] nvarchar(50) NULL,
  [cMobileId] nvarchar(5) NULL,
  [cRemoteServer] nvarchar(100) NULL,
  [cMode] nvarchar(20) NULL,
  [tLoginDate] datetime NULL,
  [tLastLogin] datetime NULL,
  [tMobileLoginDate] datetime NULL,
  [tCheckoutDate] datetime NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nWorkstationUID])
)
GO
CREATE TABLE [SystemCounters] (
  [nSystemCounterUID] decimal(18,0) IDENTITY(1,1) NOT NULL,
  [cLocationID] nvarchar(50) NULL,
  [cTableName] nvarchar(50) NULL,
  [cCurrentCount] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nSystemCounterUID])
)
GO
CREATE TABLE [Contacts] (
  [nContactUID] decimal(18,0) NOT NULL,
  [nManagerUID] decimal(18,0) NULL,
  [nUserUID] decimal(18,0) NULL,
  [cFirstName] nvarchar(50) NULL,
  [cMiddleName] nvarchar(50) NULL,
  [cLastName] nvarchar(50) NULL,
  [cSuffix] nvarchar(50) NULL,
  [cDescription] nvarchar(50) NULL,
  [cType] nvarchar(50) NULL,
  [cPhone1] nvarchar(50) NULL,
  [cPhone2] nvarchar(50) NULL,
  [cExtension] nvarchar(50) NULL,
  [cFax] nvarchar(50) NULL,
  [mNotes] nvarchar(max) NULL,
  [cEmail1] nvarchar(100) NULL,
  [cEmail2] nvarchar(100) NULL,
  [cCellPhone] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nContactUID])
)
GO
CREATE TABLE [Assets] (
  [nAssetUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nDepartmentUID] decimal(18,0) NULL,
  [nTypeUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nManufacturerUID] decimal(18,0) NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nSubCategoryUID] decimal(18,0) NULL,
  [nInventoryByUID] decimal(18,0) NULL,
  [nParentUID] decimal(18,0) NULL,
  [nMaintenanceFacUID] decimal(18,0) NULL,
  [nAssignedFacUID] decimal(18,0) NULL,
  [nAuthorizedFacUID] decimal(18,0) NULL,
  [cBarcode] nvarchar(100) NULL,
  [cID] nvarchar(100) NULL,
  [cSerialNumber] nvarchar(50) NULL,
  [cModelNumber] nvarchar(50) NULL,
  [cPartNumber] nvarchar(50) NULL,
  [cStockNumber] nvarchar(50) NULL,
  [cStatus] nvarchar(50) NULL,
  [cDisposition] nvarchar(50) NULL,
  [cAssignedGroup] nvarchar(50) NULL,
  [cClass] nvarchar(50) NULL,
  [cGroup] nvarchar(50) NULL,
  [cFamily] nvarchar(50) NULL,
  [cStandardType] nvarchar(50) NULL,
  [cDescription] nvarchar(100) NULL,
  [cPhysicalLocation] nvarchar(50) NULL,
  [cWeightUOM] nvarchar(50) NULL,
  [cWeight] nvarchar(50) NULL,
  [cDimension] nvarchar(50) NULL,
  [nReplacementCost] decimal(18,2) NULL,
  [nItemCost] decimal(18,2) NULL,
  [tInventoryDate] datetime NULL,
  [tInServiceDate] datetime NULL,
  [tStatusDate] datetime NULL,
  [tPurchaseDate] datetime NULL,
  [tAssignedGroupDate] datetime NULL,
  [tWarrantyDate] datetime NULL,
  [mWarrantyInfo] nvarchar(max) NULL,
  [mAccuracy] nvarchar(max) NULL,
  [mUncertaintyNotes] nvarchar(max) NULL,
  [mNotes] nvarchar(max) NULL,
  [lStandard] int NULL,
  [lRecallMaintenanceType] int NULL,
  [lInAbeyance] int NULL,
  [nAbeyanceInterval] int NULL,
  [nUseCount] int NULL,
  [nQuantity] int NULL,
  [lOnSite] int NULL,
  [lNonTracked] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAssetUID])
)
GO
CREATE TABLE [Facilities] (
  [nFacilityUID] decimal(18,0) NOT NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nSubCategoryUID] decimal(18,0) NULL,
  [nParentFacilityUID] decimal(18,0) NULL,
  [nRate1] decimal(18,4) NULL,
  [nRate2] decimal(18,4) NULL,
  [nRate3] decimal(18,4) NULL,
  [nTaxRate] decimal(12,3) NULL,
  [cFacilityName] nvarchar(100) NULL,
  [cFacilityType] nvarchar(50) NULL,
  [cFacilityNumber] nvarchar(50) NULL,
  [cFacilityWebSite] nvarchar(50) NULL,
  [cTaxNumber] nvarchar(50) NULL,
  [cIndustryCode] nvarchar(50) NULL,
  [cCompanyCode] nvarchar(50) NULL,
  [cDivision] nvarchar(50) NULL,
  [cDistrict] nvarchar(50) NULL,
  [cAccountNumber] nvarchar(50) NULL,
  [cFedNumber] nvarchar(50) NULL,
  [lManufacturer] int NULL,
  [lCustomer] int NULL,
  [lSubContractor] int NULL,
  [lLab] int NULL,
  [lHandHeldUse] int NULL,
  [lNoRecall] int NULL,
  [lNoTax] int NULL,
  [lInspectionRate] int NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFacilityUID])
)
GO
CREATE TABLE [FacilityUserLink] (
  [nFacilityUserLinkUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lDefault] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFacilityUserLinkUID])
)
GO
CREATE TABLE [SecurityGroups] (
  [nSecurityGroupUID] decimal(18,0) NOT NULL,
  [cGroupName] nvarchar(50) NULL,
  [lSystemGroup] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nSecurityGroupUID])
)
GO
CREATE TABLE [SecurityGroupMembers] (
  [nSecurityGroupMemberUID] decimal NOT NULL,
  [nSecurityGroupUID] decimal NOT NULL DEFAULT (0),
  [nUserUID] decimal NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal NOT NULL DEFAULT (0),
  [nAddUserUID] decimal NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nSecurityGroupMemberUID])
)
GO
CREATE TABLE [SecurityGroupFieldLinks] (
  [nSecurityGroupFieldLinkUID] decimal NOT NULL,
  [nSecurityGroupUID] decimal NOT NULL DEFAULT (0),
  [nUCIDataUID] decimal NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal NOT NULL DEFAULT (0),
  [nAddUserUID] decimal NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nSecurityGroupFieldLinkUID])
)
GO
CREATE TABLE [UserPreferences] (
  [nUserPreferenceUID] decimal(18,0) NOT NULL,
  [nUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nContextElementUID] decimal(18,0) NULL,
  [cForm] nvarchar(50) NOT NULL DEFAULT (''),
  [cControl] nvarchar(50) NOT NULL DEFAULT (''),
  [cProperty] nvarchar(50) NOT NULL DEFAULT (''),
  [cValue] nvarchar(150) NOT NULL DEFAULT (''),
  [cValue2] nvarchar(50) NULL,
  [nValue1] int NULL,
  [nValue2] int NULL,
  [cContext] nvarchar(50) NULL,
  [nOrder] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nUserPreferenceUID])
)
GO
CREATE TABLE [Translations] (
  [nTranslationUID] decimal(18,0) NOT NULL,
  [cLocale] nvarchar(20) NULL,
  [cKey] nvarchar(100) NOT NULL DEFAULT (''),
  [mValue] ntext NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nTranslationUID])
)
GO
-- The database version sign-in compares with the application's assembly version (Helper.GetDatabaseVersion).
CREATE TABLE [Version] (
  [nVersionUID] decimal(18,0) NOT NULL,
  [cVersion] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  PRIMARY KEY ([nVersionUID])
)
GO
-- The other mapped tables, with the columns, types and keys of their mapping attributes.
CREATE TABLE [Accounts] (
  [nAccountUID] decimal(18,0) NOT NULL,
  [cUsername] nvarchar(50) NULL,
  [cPassword] nvarchar(50) NULL,
  [cAccessLevel] nvarchar(4) NULL,
  [lLabProblemManager] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAccountUID])
)
GO
CREATE TABLE [Accreditations] (
  [nAccreditationUID] decimal(18,0) NOT NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nSubCategoryUID] decimal(18,0) NULL,
  [nFileUID] decimal(18,0) NULL,
  [cCode] nvarchar(50) NOT NULL DEFAULT (''),
  [cDescription] nvarchar(50) NULL,
  [cType] nvarchar(50) NULL,
  [tStartDate] datetime NULL,
  [tEndDate] datetime NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAccreditationUID])
)
GO
CREATE TABLE [Addresses] (
  [nAddressUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NULL,
  [cType] nvarchar(50) NULL,
  [cAddress1] nvarchar(50) NULL,
  [cAddress2] nvarchar(50) NULL,
  [cAddress3] nvarchar(50) NULL,
  [cAddress4] nvarchar(50) NULL,
  [cCity] nvarchar(50) NULL,
  [cState] nvarchar(50) NULL,
  [cZip] nvarchar(50) NULL,
  [cCountry] nvarchar(50) NULL,
  [cPhone1] nvarchar(50) NULL,
  [cPhone2] nvarchar(50) NULL,
  [cFax] nvarchar(50) NULL,
  [cEmail] nvarchar(50) NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAddressUID])
)
GO
CREATE TABLE [AlertEvents] (
  [nAlertEventUID] decimal(18,0) NOT NULL,
  [nAlertUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nIntervalType] nvarchar(10) NOT NULL DEFAULT (''),
  [nIntervalTarget] int NULL,
  [tDeliveryTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tPriorRunTime] datetime NULL,
  [tNextRunTime] datetime NOT NULL DEFAULT (GETDATE()),
  [cDayOfWeek] nvarchar(7) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAlertEventUID])
)
GO
CREATE TABLE [AlertParameters] (
  [nAlertParameterUID] decimal(18,0) NOT NULL,
  [nAlertUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAlertRecipientUID] decimal(18,0) NULL,
  [nAlertParameterSheetUID] decimal(18,0) NULL,
  [cName] nvarchar(50) NOT NULL DEFAULT (''),
  [cValue] nvarchar(50) NOT NULL DEFAULT (''),
  [cType] nvarchar(50) NOT NULL DEFAULT (''),
  [lAcceptsMultipleValues] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAlertParameterUID])
)
GO
CREATE TABLE [AlertParameterSheet] (
  [nAlertParameterSheetUID] decimal(18,0) NOT NULL,
  [cDescription] nvarchar(max) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAlertParameterSheetUID])
)
GO
CREATE TABLE [AlertRecipients] (
  [nAlertRecipientUID] decimal(18,0) NOT NULL,
  [nContactUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAlertUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cEmailType] nvarchar(50) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAlertRecipientUID])
)
GO
CREATE TABLE [Alerts] (
  [nAlertUID] decimal(18,0) NOT NULL,
  [nAlertParameterSheetUID] decimal(18,0) NULL,
  [nDataCheckUID] decimal(18,0) NULL,
  [cAlertName] nvarchar(50) NOT NULL DEFAULT (''),
  [cAlertDescription] nvarchar(200) NULL,
  [cAlertType] nvarchar(50) NOT NULL DEFAULT (''),
  [cReportName] nvarchar(50) NOT NULL DEFAULT (''),
  [cEmailSubject] nvarchar(200) NOT NULL DEFAULT (''),
  [cEmailBody] nvarchar(max) NOT NULL DEFAULT (''),
  [cSQLQuery] nvarchar(max) NULL,
  [lSkipIfEmpty] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAlertUID])
)
GO
CREATE TABLE [AssetEx] (
  [nAssetExUID] decimal(18,0) NOT NULL,
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cField1] nvarchar(50) NULL,
  [cField2] nvarchar(50) NULL,
  [cField3] nvarchar(50) NULL,
  [cField4] nvarchar(50) NULL,
  [cField5] nvarchar(50) NULL,
  [cField6] nvarchar(50) NULL,
  [cField7] nvarchar(50) NULL,
  [cField8] nvarchar(50) NULL,
  [cField9] nvarchar(50) NULL,
  [cField10] nvarchar(50) NULL,
  [tField1] datetime NULL,
  [tField2] datetime NULL,
  [tField3] datetime NULL,
  [tField4] datetime NULL,
  [tField5] datetime NULL,
  [nField1] decimal(18,2) NULL,
  [nField2] decimal(18,2) NULL,
  [nField3] decimal(18,2) NULL,
  [nField4] decimal(18,2) NULL,
  [nField5] decimal(18,2) NULL,
  [nField6] decimal(18,2) NULL,
  [nField7] decimal(18,2) NULL,
  [nField8] decimal(18,2) NULL,
  [nField9] decimal(18,2) NULL,
  [nField10] decimal(18,2) NULL,
  [lField1] int NULL,
  [lField2] int NULL,
  [lField3] int NULL,
  [lField4] int NULL,
  [lField5] int NULL,
  [lField6] int NULL,
  [lField7] int NULL,
  [lField8] int NULL,
  [lField9] int NULL,
  [lField10] int NULL,
  [mField1] nvarchar(max) NULL,
  [mField2] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAssetExUID])
)
GO
CREATE TABLE [AssetLog] (
  [nAssetLogUID] decimal(18,0) NOT NULL,
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cPhysicalLocation] nvarchar(50) NULL,
  [cDisposition] nvarchar(50) NULL,
  [cChangedBy] nvarchar(50) NOT NULL DEFAULT (''),
  [cChangeNotes] nvarchar(200) NULL,
  [cBarcode] nvarchar(100) NULL,
  [cID] nvarchar(100) NULL,
  [tNextMaintDate] datetime NULL,
  [tLogDate] datetime NOT NULL DEFAULT (GETDATE()),
  [lAssetActive] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAssetLogUID])
)
GO
CREATE TABLE [AssetServices] (
  [nAssetServiceUID] decimal(18,0) NOT NULL,
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nServiceTypeUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tMaintDate] datetime NULL,
  [tNextMaintDate] datetime NULL,
  [cInterval] nvarchar(50) NULL,
  [cIntervalUOM] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAssetServiceUID])
)
GO
CREATE TABLE [AuditLink] (
  [nAuditLinkUID] decimal(18,0) NOT NULL,
  [cColumnName] nvarchar(50) NOT NULL DEFAULT (''),
  [cTableName] nvarchar(50) NOT NULL DEFAULT (''),
  [cReturnValue] nvarchar(50) NOT NULL DEFAULT (''),
  [mCustomSelect] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAuditLinkUID])
)
GO
CREATE TABLE [AvailableComboData] (
  [nAvailableComboDataUID] decimal(18,0) NOT NULL,
  [cText] nvarchar(50) NOT NULL DEFAULT (''),
  [cItemData] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAvailableComboDataUID])
)
GO
CREATE TABLE [AvailableConfigTableColumns] (
  [nAvailableConfigTableColumnUID] decimal(18,0) NOT NULL,
  [nConfigTableUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUCIDataUID] decimal(18,0) NULL,
  [cTableColumnName] nvarchar(128) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nAvailableConfigTableColumnUID])
)
GO
CREATE TABLE [Calendar] (
  [nCalendarUID] decimal(18,0) NOT NULL,
  [lTaskComplete] int NULL,
  [lNonWorkday] int NULL,
  [tTaskDueDate] datetime NULL,
  [cTaskSubject] nvarchar(1000) NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCalendarUID])
)
GO
CREATE TABLE [CallSheetAccreditationLink] (
  [nCallSheetAccreditationLinkUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAccreditationUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetAccreditationLinkUID])
)
GO
CREATE TABLE [CallSheetAttributes] (
  [nCallSheetAttributeUID] decimal(18,0) NOT NULL,
  [nFileUID] decimal(18,0) NULL,
  [cFileType] nvarchar(50) NULL,
  [cFileName] nvarchar(50) NULL,
  [cFilePath] nvarchar(50) NULL,
  [iFile] varbinary(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetAttributeUID])
)
GO
CREATE TABLE [CallSheetEx] (
  [nCallSheetExUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cField1] nvarchar(50) NULL,
  [cField2] nvarchar(50) NULL,
  [cField3] nvarchar(50) NULL,
  [cField4] nvarchar(50) NULL,
  [cField5] nvarchar(50) NULL,
  [cField6] nvarchar(50) NULL,
  [cField7] nvarchar(50) NULL,
  [cField8] nvarchar(50) NULL,
  [cField9] nvarchar(50) NULL,
  [cField10] nvarchar(50) NULL,
  [tField1] datetime NULL,
  [tField2] datetime NULL,
  [tField3] datetime NULL,
  [tField4] datetime NULL,
  [tField5] datetime NULL,
  [nField1] decimal(18,2) NULL,
  [nField2] decimal(18,2) NULL,
  [nField3] decimal(18,2) NULL,
  [nField4] decimal(18,2) NULL,
  [nField5] decimal(18,2) NULL,
  [nField6] decimal(18,2) NULL,
  [nField7] decimal(18,2) NULL,
  [nField8] decimal(18,2) NULL,
  [nField9] decimal(18,2) NULL,
  [nField10] decimal(18,2) NULL,
  [lField1] int NULL,
  [lField2] int NULL,
  [lField3] int NULL,
  [lField4] int NULL,
  [lField5] int NULL,
  [lField6] int NULL,
  [lField7] int NULL,
  [lField8] int NULL,
  [lField9] int NULL,
  [lField10] int NULL,
  [mField1] nvarchar(max) NULL,
  [mField2] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetExUID])
)
GO
CREATE TABLE [CallSheetFiles] (
  [nCallSheetFileUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetFileUID])
)
GO
CREATE TABLE [CallSheetLog] (
  [nCallSheetLogUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tDate] datetime NOT NULL DEFAULT (GETDATE()),
  [cStatus] nvarchar(50) NOT NULL DEFAULT (''),
  [cType] nvarchar(50) NOT NULL DEFAULT (''),
  [cLocation] nvarchar(50) NULL,
  [mLogNote] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetLogUID])
)
GO
CREATE TABLE [CallSheetPartsLink] (
  [nCallSheetPartLinkUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nPartUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nJobNumberUID] decimal(18,0) NULL,
  [tUsedDate] datetime NOT NULL DEFAULT (GETDATE()),
  [nQuantity] int NOT NULL DEFAULT (0),
  [nCost] decimal(18,2) NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetPartLinkUID])
)
GO
CREATE TABLE [CallSheetReadings] (
  [nCallSheetReadingUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nTemplateItemUID] decimal(18,0) NULL,
  [cReadingName] nvarchar(50) NULL,
  [cStepNumber] nvarchar(50) NULL,
  [cMinimum] nvarchar(50) NULL,
  [cMaximum] nvarchar(50) NULL,
  [cNominal] nvarchar(50) NULL,
  [cAsFound] nvarchar(50) NULL,
  [cAsLeft] nvarchar(50) NULL,
  [cItemNote] nvarchar(100) NULL,
  [cMeasurementType] nvarchar(10) NOT NULL DEFAULT (''),
  [cMinimumAdj] nvarchar(50) NULL,
  [cMaximumAdj] nvarchar(50) NULL,
  [nOrder] int NULL,
  [cFoundInTolerance] nvarchar(50) NULL,
  [cLeftInTolerance] nvarchar(50) NULL,
  [lFoundSOT] int NULL,
  [lLeftSOT] int NULL,
  [lHeader] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetReadingUID])
)
GO
CREATE TABLE [CallSheetResultEx] (
  [nCallSheetResultExUID] decimal(18,0) NOT NULL,
  [nCallSheetResultUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nField001] float NULL,
  [nField001UnitUID] decimal(18,0) NULL,
  [nField001FormatUID] decimal(18,0) NULL,
  [nField002] float NULL,
  [nField002UnitUID] decimal(18,0) NULL,
  [nField002FormatUID] decimal(18,0) NULL,
  [nField003] float NULL,
  [nField003UnitUID] decimal(18,0) NULL,
  [nField003FormatUID] decimal(18,0) NULL,
  [nField004] float NULL,
  [nField004UnitUID] decimal(18,0) NULL,
  [nField004FormatUID] decimal(18,0) NULL,
  [nField005] float NULL,
  [nField005UnitUID] decimal(18,0) NULL,
  [nField005FormatUID] decimal(18,0) NULL,
  [nField006] float NULL,
  [nField006UnitUID] decimal(18,0) NULL,
  [nField006FormatUID] decimal(18,0) NULL,
  [nField007] float NULL,
  [nField007UnitUID] decimal(18,0) NULL,
  [nField007FormatUID] decimal(18,0) NULL,
  [nField008] float NULL,
  [nField008UnitUID] decimal(18,0) NULL,
  [nField008FormatUID] decimal(18,0) NULL,
  [nField009] float NULL,
  [nField009UnitUID] decimal(18,0) NULL,
  [nField009FormatUID] decimal(18,0) NULL,
  [nField010] float NULL,
  [nField010UnitUID] decimal(18,0) NULL,
  [nField010FormatUID] decimal(18,0) NULL,
  [nField011] float NULL,
  [nField011UnitUID] decimal(18,0) NULL,
  [nField011FormatUID] decimal(18,0) NULL,
  [nField012] float NULL,
  [nField012UnitUID] decimal(18,0) NULL,
  [nField012FormatUID] decimal(18,0) NULL,
  [nField013] float NULL,
  [nField013UnitUID] decimal(18,0) NULL,
  [nField013FormatUID] decimal(18,0) NULL,
  [nField014] float NULL,
  [nField014UnitUID] decimal(18,0) NULL,
  [nField014FormatUID] decimal(18,0) NULL,
  [nField015] float NULL,
  [nField015UnitUID] decimal(18,0) NULL,
  [nField015FormatUID] decimal(18,0) NULL,
  [nField016] float NULL,
  [nField016UnitUID] decimal(18,0) NULL,
  [nField016FormatUID] decimal(18,0) NULL,
  [nField017] float NULL,
  [nField017UnitUID] decimal(18,0) NULL,
  [nField017FormatUID] decimal(18,0) NULL,
  [nField018] float NULL,
  [nField018UnitUID] decimal(18,0) NULL,
  [nField018FormatUID] decimal(18,0) NULL,
  [nField019] float NULL,
  [nField019UnitUID] decimal(18,0) NULL,
  [nField019FormatUID] decimal(18,0) NULL,
  [nField020] float NULL,
  [nField020UnitUID] decimal(18,0) NULL,
  [nField020FormatUID] decimal(18,0) NULL,
  [nField021] float NULL,
  [nField021UnitUID] decimal(18,0) NULL,
  [nField021FormatUID] decimal(18,0) NULL,
  [nField022] float NULL,
  [nField022UnitUID] decimal(18,0) NULL,
  [nField022FormatUID] decimal(18,0) NULL,
  [nField023] float NULL,
  [nField023UnitUID] decimal(18,0) NULL,
  [nField023FormatUID] decimal(18,0) NULL,
  [nField024] float NULL,
  [nField024UnitUID] decimal(18,0) NULL,
  [nField024FormatUID] decimal(18,0) NULL,
  [nField025] float NULL,
  [nField025UnitUID] decimal(18,0) NULL,
  [nField025FormatUID] decimal(18,0) NULL,
  [nField026] float NULL,
  [nField026UnitUID] decimal(18,0) NULL,
  [nField026FormatUID] decimal(18,0) NULL,
  [nField027] float NULL,
  [nField027UnitUID] decimal(18,0) NULL,
  [nField027FormatUID] decimal(18,0) NULL,
  [nField028] float NULL,
  [nField028UnitUID] decimal(18,0) NULL,
  [nField028FormatUID] decimal(18,0) NULL,
  [nField029] float NULL,
  [nField029UnitUID] decimal(18,0) NULL,
  [nField029FormatUID] decimal(18,0) NULL,
  [nField030] float NULL,
  [nField030UnitUID] decimal(18,0) NULL,
  [nField030FormatUID] decimal(18,0) NULL,
  [cField001] nvarchar(255) NULL,
  [cField002] nvarchar(255) NULL,
  [cField003] nvarchar(255) NULL,
  [cField004] nvarchar(255) NULL,
  [cField005] nvarchar(255) NULL,
  [cField006] nvarchar(255) NULL,
  [cField007] nvarchar(255) NULL,
  [cField008] nvarchar(255) NULL,
  [cField009] nvarchar(255) NULL,
  [cField010] nvarchar(255) NULL,
  [cField011] nvarchar(255) NULL,
  [cField012] nvarchar(255) NULL,
  [cField013] nvarchar(255) NULL,
  [cField014] nvarchar(255) NULL,
  [cField015] nvarchar(255) NULL,
  [cField016] nvarchar(255) NULL,
  [cField017] nvarchar(255) NULL,
  [cField018] nvarchar(255) NULL,
  [cField019] nvarchar(255) NULL,
  [cField020] nvarchar(255) NULL,
  [cField021] nvarchar(255) NULL,
  [cField022] nvarchar(255) NULL,
  [cField023] nvarchar(255) NULL,
  [cField024] nvarchar(255) NULL,
  [cField025] nvarchar(255) NULL,
  [cField026] nvarchar(255) NULL,
  [cField027] nvarchar(255) NULL,
  [cField028] nvarchar(255) NULL,
  [cField029] nvarchar(255) NULL,
  [cField030] nvarchar(255) NULL,
  [cField031] nvarchar(255) NULL,
  [cField032] nvarchar(255) NULL,
  [cField033] nvarchar(255) NULL,
  [cField034] nvarchar(255) NULL,
  [cField035] nvarchar(255) NULL,
  [cField036] nvarchar(255) NULL,
  [cField037] nvarchar(255) NULL,
  [cField038] nvarchar(255) NULL,
  [cField039] nvarchar(255) NULL,
  [cField040] nvarchar(255) NULL,
  [cField041] nvarchar(255) NULL,
  [cField042] nvarchar(255) NULL,
  [cField043] nvarchar(255) NULL,
  [cField044] nvarchar(255) NULL,
  [cField045] nvarchar(255) NULL,
  [cField046] nvarchar(255) NULL,
  [cField047] nvarchar(255) NULL,
  [cField048] nvarchar(255) NULL,
  [cField049] nvarchar(255) NULL,
  [cField050] nvarchar(255) NULL,
  [lField001] int NULL,
  [lField002] int NULL,
  [lField003] int NULL,
  [lField004] int NULL,
  [lField005] int NULL,
  [tField001] datetime NULL,
  [tField002] datetime NULL,
  [tField003] datetime NULL,
  [tField004] datetime NULL,
  [tField005] datetime NULL,
  [mField001] nvarchar(max) NULL,
  [mField002] nvarchar(max) NULL,
  [mField003] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetResultExUID])
)
GO
CREATE TABLE [CallSheetResults] (
  [nCallSheetResultUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nProcedureUID] decimal(18,0) NULL,
  [nTechnicianUID] decimal(18,0) NULL,
  [nRunAtFacilityUID] decimal(18,0) NULL,
  [nCallSheetResultOrdinal] decimal(18,0) NOT NULL DEFAULT (0),
  [cWorkstationName] nvarchar(50) NULL,
  [cDescription] nvarchar(300) NULL,
  [cStatus] nvarchar(50) NULL,
  [cDataOrigin] nvarchar(50) NULL,
  [cCallSheetResultType] nvarchar(50) NULL,
  [tStartTime] datetime NULL,
  [tEndTime] datetime NULL,
  [mNotes] nvarchar(max) NULL,
  [lRun] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetResultUID])
)
GO
CREATE TABLE [CallSheets] (
  [nCallSheetUID] decimal(18,0) NOT NULL,
  [nGroupUID] decimal(18,0) NULL,
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nTypeUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nDepartmentUID] decimal(18,0) NULL,
  [nWorkingFacilityUID] decimal(18,0) NULL,
  [nOwningLabUID] decimal(18,0) NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nSubCategoryUID] decimal(18,0) NULL,
  [nProcedureUID] decimal(18,0) NULL,
  [nTypeProcedureDefaultUID] decimal(18,0) NULL,
  [nAssignedTechUID] decimal(18,0) NULL,
  [nTechnicianUID] decimal(18,0) NULL,
  [nQCApprovedByUID] decimal(18,0) NULL,
  [nReturnedByUID] decimal(18,0) NULL,
  [nSubContractorUID] decimal(18,0) NULL,
  [nJobNumberUID] decimal(18,0) NULL,
  [nCalendarUID] decimal(18,0) NULL,
  [nInvoiceUID] decimal(18,0) NULL,
  [nCallSheetAttributeUID] decimal(18,0) NULL,
  [nSubContHours] decimal(18,2) NULL,
  [nSubContCost] decimal(18,2) NULL,
  [nSubContLabCost] decimal(18,2) NULL,
  [nCost] decimal(18,2) NULL,
  [nAllocated] decimal(18,2) NULL,
  [nAllocatedParts] decimal(18,2) NULL,
  [cContactInfo] nvarchar(50) NULL,
  [cInitialCondition] nvarchar(50) NULL,
  [cServiceReason] nvarchar(50) NULL,
  [cCallSheetType] nvarchar(50) NULL,
  [cStickerType] nvarchar(50) NULL,
  [cCallSheetStatus] nvarchar(50) NULL,
  [cCallSheetNumber] nvarchar(50) NULL,
  [cCertificationNumber] nvarchar(50) NULL,
  [cInterval] nvarchar(50) NULL,
  [cIntervalUOM] nvarchar(50) NULL,
  [cTemperature] nvarchar(50) NULL,
  [cTemperatureUOM] nvarchar(50) NULL,
  [cHumidity] nvarchar(50) NULL,
  [cHumidityUOM] nvarchar(50) NULL,
  [cPressure] nvarchar(50) NULL,
  [cPressureUOM] nvarchar(50) NULL,
  [cLocation] nvarchar(50) NULL,
  [cArea] nvarchar(50) NULL,
  [cCertFormat] nvarchar(50) NULL,
  [cWorkOrderResults] nvarchar(50) NULL,
  [tOpenDate] datetime NULL,
  [tRequiredDate] datetime NULL,
  [tDelayDate] datetime NULL,
  [tMaintDate] datetime NULL,
  [tMaintNextDate] datetime NULL,
  [tQCApprovedDate] datetime NULL,
  [tClosedDate] datetime NULL,
  [tReturnedDate] datetime NULL,
  [nQuantity] int NULL,
  [nPriority] int NULL,
  [nTechnicianPriority] int NULL,
  [nRevision] int NULL,
  [lExpedite] int NULL,
  [lISOCert] int NULL,
  [lOnSite] int NULL,
  [lReturnNoMaint] int NULL,
  [lSubContracted] int NULL,
  [lOOT] int NULL,
  [lClosed] int NULL,
  [lDelayed] int NULL,
  [lCancelled] int NULL,
  [mCallSheetNotes] nvarchar(max) NULL,
  [mAccuracyNotes] nvarchar(max) NULL,
  [mUncertaintyNotes] nvarchar(max) NULL,
  [mSubContractorNotes] nvarchar(max) NULL,
  [mOOTNotes] nvarchar(max) NULL,
  [mStickerNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  [cStatus] nvarchar(50) NULL,
  [mLogNote] nvarchar(3700) NULL,
  [tShipDate] datetime NULL,
  [lPrintList] int NULL,
  PRIMARY KEY ([nCallSheetUID])
)
GO
CREATE TABLE [CallSheetStandardLink] (
  [nCallSheetStandardLinkUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NULL,
  [nAssetUID] decimal(18,0) NULL,
  [tMaintDate] datetime NULL,
  [tMaintNextDate] datetime NULL,
  [nLastStandardCallSheetUID] decimal(18,0) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nCallSheetStandardLinkUID])
)
GO
CREATE TABLE [ComboData] (
  [nComboDataUID] decimal(18,0) NOT NULL,
  [nAvailableComboDataUID] decimal(18,0) NULL,
  [nFacilityUID] decimal(18,0) NULL,
  [cAuthority] nvarchar(50) NULL,
  [cModel] nvarchar(50) NOT NULL DEFAULT (''),
  [cField] nvarchar(100) NULL,
  [nOrder] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nComboDataUID])
)
GO
CREATE TABLE [ComboDataLink] (
  [nLinkUID] decimal(18,0) NOT NULL,
  [cModel] nvarchar(50) NOT NULL DEFAULT (''),
  [cField] nvarchar(100) NOT NULL DEFAULT (''),
  [cLinkModel] nvarchar(50) NOT NULL DEFAULT (''),
  [cLinkField] nvarchar(100) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nLinkUID])
)
GO
CREATE TABLE [ConfigTableColumns] (
  [nConfigTableColumnUID] decimal(18,0) NOT NULL,
  [nAvailableConfigTableColumnUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nOrder] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nConfigTableColumnUID])
)
GO
CREATE TABLE [ConfigTables] (
  [nConfigTableUID] decimal(18,0) NOT NULL,
  [cTableName] nvarchar(128) NOT NULL DEFAULT (''),
  [cFromClause] nvarchar(4000) NOT NULL DEFAULT (''),
  [cWhereClause] nvarchar(4000) NOT NULL DEFAULT (''),
  [cUIDColumn] nvarchar(128) NOT NULL DEFAULT (''),
  [nScope] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nConfigTableUID])
)
GO
CREATE TABLE [Context] (
  [nContextUID] decimal(18,0) NOT NULL,
  [cContext] nvarchar(50) NOT NULL DEFAULT (''),
  [cMode] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nContextUID])
)
GO
CREATE TABLE [ContextElementLink] (
  [nContextElementLinkUID] decimal(18,0) NOT NULL,
  [nContextUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nContextElementUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cOperator] nvarchar(50) NULL,
  [nOrder] int NULL,
  [lHidden] int NULL,
  [nActivation] int NULL,
  [lDefault] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nContextElementLinkUID])
)
GO
CREATE TABLE [ContextElements] (
  [nContextElementUID] decimal(18,0) NOT NULL,
  [nUCIDataUID] decimal(18,2) NULL,
  [cProperty] varchar(50) NULL,
  [cValue] varchar(3700) NULL,
  [cDefaultLabel] varchar(50) NULL,
  [nWidth] int NULL,
  [cForm] varchar(50) NULL,
  [cControl] varchar(50) NULL,
  [cFormat] varchar(50) NULL,
  [nStyle] int NULL,
  [nTextAlign] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nContextElementUID])
)
GO
CREATE TABLE [DataCheckSQL] (
  [nDataCheckSQLUID] decimal(18,0) NOT NULL,
  [nDataCheckUID] decimal(18,0) NULL,
  [cFunctionName] nvarchar(100) NOT NULL DEFAULT (''),
  [mSQL] nvarchar(max) NOT NULL DEFAULT (''),
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nDataCheckSQLUID])
)
GO
CREATE TABLE [DataToolLogs] (
  [nDataToolLogUID] decimal(18,0) NOT NULL,
  [cType] nvarchar(50) NOT NULL DEFAULT (''),
  [cLog] ntext NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nDataToolLogUID])
)
GO
CREATE TABLE [EstimateItems] (
  [nEstimateItemUID] decimal(18,0) NOT NULL,
  [nEstimateUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nTypeUID] decimal(18,0) NULL,
  [nTypeProcedureDefaultUID] decimal(18,0) NULL,
  [nProcedureUID] decimal(18,0) NULL,
  [nContractUID] decimal(18,0) NULL,
  [nPartUID] decimal(18,0) NULL,
  [cReference] nvarchar(50) NULL,
  [cDescription] nvarchar(100) NULL,
  [nCost] decimal(18,2) NULL,
  [nTotal] decimal(18,2) NULL,
  [nQuantity] decimal(18,2) NULL,
  [mNotes] nvarchar(1000) NULL,
  [lEstISOCert] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nEstimateItemUID])
)
GO
CREATE TABLE [Estimates] (
  [nEstimateUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NULL,
  [nEstimatorUID] decimal(18,0) NULL,
  [nJobNumberUID] decimal(18,0) NULL,
  [nLabAcceptedByUID] decimal(18,0) NULL,
  [nCallSheetUID] decimal(18,0) NULL,
  [nContactUID] decimal(18,0) NULL,
  [cEstimateNumber] nvarchar(50) NULL,
  [cAcceptedBy] nvarchar(50) NULL,
  [cEstimateStatus] nvarchar(50) NULL,
  [cAccountType] nvarchar(50) NULL,
  [nCustomerDiscount] decimal(18,4) NULL,
  [nTotal] decimal(18,2) NULL,
  [nEstDeliveryDays] int NULL,
  [lAccepted] int NULL,
  [lLabAccepted] int NULL,
  [tExpirationDate] datetime NULL,
  [tEstimateDate] datetime NULL,
  [tStartDate] datetime NULL,
  [tEndDate] datetime NULL,
  [tAcceptedDate] datetime NULL,
  [tLabAcceptedDate] datetime NULL,
  [mLabNotes] nvarchar(max) NULL,
  [mCustomerNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nEstimateUID])
)
GO
CREATE TABLE [ExDef] (
  [nExDefUID] decimal(18,0) NOT NULL,
  [cExType] nvarchar(50) NOT NULL DEFAULT (''),
  [cExName] nvarchar(50) NOT NULL DEFAULT (''),
  [cDisplayName] nvarchar(50) NOT NULL DEFAULT (''),
  [cMode] nvarchar(50) NOT NULL DEFAULT (''),
  [cDataType] nvarchar(50) NULL,
  [nDataType] int NULL,
  [nOrder] int NOT NULL DEFAULT (0),
  [lVisible] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nExDefUID])
)
GO
CREATE TABLE [FacilityContactLink] (
  [nFacilityContactLinkUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nContactUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nStartOffset] int NOT NULL DEFAULT (0),
  [nEndOffset] int NOT NULL DEFAULT (0),
  [cGroup] nvarchar(50) NULL,
  [lEnableRecall] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFacilityContactLinkUID])
)
GO
CREATE TABLE [FacilityFiles] (
  [nFacilityFileUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFacilityFileUID])
)
GO
CREATE TABLE [FacilityJobLink] (
  [nFacilityJobLinkUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,2) NULL,
  [nJobNumberUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nWorkingFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lDefault] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFacilityJobLinkUID])
)
GO
CREATE TABLE [Files] (
  [nFileUID] decimal(18,0) NOT NULL,
  [nManualTemplateUID] decimal(18,0) NULL,
  [cFileType] nvarchar(50) NULL,
  [cFileName] nvarchar(150) NULL,
  [cFilePath] nvarchar(4000) NULL,
  [cAuthority] nvarchar(50) NULL,
  [nAccessLevel] tinyint NOT NULL DEFAULT (0),
  [iFile] varbinary(max) NULL,
  [mNotes] nvarchar(max) NULL,
  [lCheckedOut] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFileUID])
)
GO
CREATE TABLE [Formats] (
  [nFormatUID] decimal(18,0) NOT NULL,
  [cFormatUI] nvarchar(50) NOT NULL DEFAULT (''),
  [nScale] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nFormatUID])
)
GO
CREATE TABLE [Help] (
  [nHelpUID] decimal(18,0) NOT NULL,
  [nHelpParentUID] decimal(18,2) NULL,
  [cTitle] nvarchar(250) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nHelpUID])
)
GO
CREATE TABLE [HelpNode] (
  [nHelpNodeUID] decimal(18,0) NOT NULL,
  [nHelpParentUID] decimal(18,2) NULL,
  [cModel] nvarchar(150) NOT NULL DEFAULT (''),
  [cView] nvarchar(150) NOT NULL DEFAULT (''),
  [cTitle] nvarchar(150) NOT NULL DEFAULT (''),
  [cContent] nvarchar(max) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nImportUID] decimal(18,0) NULL,
  [tSystemUpdateTime] datetime NULL,
  PRIMARY KEY ([nHelpNodeUID])
)
GO
CREATE TABLE [ImportDefaults] (
  [nImportDefaultUID] decimal(18,0) NOT NULL,
  [nImportSetupUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cTableName] nvarchar(128) NOT NULL DEFAULT (''),
  [cColumnName] nvarchar(128) NOT NULL DEFAULT (''),
  [nDefaultRecordUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nImportDefaultUID])
)
GO
CREATE TABLE [ImportDefinitionFields] (
  [nImportDefinitionFieldUID] decimal(18,0) NOT NULL,
  [nImportDefinitionUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nOrder] int NOT NULL DEFAULT (0),
  [cTable] nvarchar(128) NOT NULL DEFAULT (''),
  [cField] nvarchar(128) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nImportDefinitionFieldUID])
)
GO
CREATE TABLE [ImportDefinitions] (
  [nImportDefinitionUID] decimal(18,0) NOT NULL,
  [cDescription] nvarchar(200) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nImportDefinitionUID])
)
GO
CREATE TABLE [ImportLogs] (
  [nImportLogUID] decimal(18,0) NOT NULL,
  [nImportUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cLog] ntext NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  PRIMARY KEY ([nImportLogUID])
)
GO
CREATE TABLE [Imports] (
  [nImportUID] decimal(18,0) NOT NULL,
  [nImportSetupUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cFileName] nvarchar(248) NULL,
  [nSkipHeaderRows] int NOT NULL DEFAULT (0),
  [tRunDateTime] datetime NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  PRIMARY KEY ([nImportUID])
)
GO
CREATE TABLE [ImportSetups] (
  [nImportSetupUID] decimal(18,0) NOT NULL,
  [nImportDefinitionUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cSeparator] nchar(5) NOT NULL DEFAULT (''),
  [cDateFormat1] nchar(10) NOT NULL DEFAULT (''),
  [cDateFormat2] nchar(10) NULL,
  [cDateFormat3] nchar(10) NULL,
  [cDateFormat4] nchar(10) NULL,
  [cDescription] nvarchar(200) NULL,
  [lConvertToCaps] int NOT NULL DEFAULT (0),
  [lUseTab] int NOT NULL DEFAULT (0),
  [lUseInCalStandardsOnly] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nImportSetupUID])
)
GO
CREATE TABLE [InvoiceItemDetails] (
  [nInvoiceItemDetailUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nInvoiceUID] decimal(18,0) NULL,
  [nCallSheetPartLinkUID] decimal(18,0) NULL,
  [nAdjustedByUID] decimal(18,0) NULL,
  [nCost] decimal(12,2) NOT NULL DEFAULT (0),
  [nQuantity] decimal(18,2) NOT NULL DEFAULT (0),
  [nExtendedAmount] decimal(12,2) NOT NULL DEFAULT (0),
  [cDescription] nvarchar(100) NOT NULL DEFAULT (''),
  [cTransActionType] nvarchar(50) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nInvoiceItemDetailUID])
)
GO
CREATE TABLE [InvoiceItems] (
  [nInvoiceItemUID] decimal(18,0) NOT NULL,
  [nInvoiceUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nCallSheetUID] decimal(18,0) NULL,
  [nPartUID] decimal(18,0) NULL,
  [nLaborUID] decimal(18,0) NULL,
  [nJobNumberUID] decimal(18,0) NULL,
  [nAdjustedByUID] decimal(18,0) NULL,
  [nCost] decimal(12,2) NULL,
  [nQuantity] decimal(18,2) NULL,
  [nTaxRate] decimal(12,3) NULL,
  [nExtendedAmount] decimal(12,2) NULL,
  [lTaxable] int NULL,
  [nDiscount] decimal(12,2) NULL,
  [cDescription] nvarchar(100) NULL,
  [cTransActionType] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nInvoiceItemUID])
)
GO
CREATE TABLE [Invoices] (
  [nInvoiceUID] decimal(18,0) NOT NULL,
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nShipToUID] decimal(18,0) NULL,
  [nJobNumberUID] decimal(18,0) NULL,
  [nWorkingFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nShipmentUID] decimal(18,0) NULL,
  [cInvoiceNo] nvarchar(50) NULL,
  [cStatus] nvarchar(50) NULL,
  [cAccountType] nvarchar(50) NULL,
  [cFOB] nvarchar(100) NULL,
  [nDiscount] decimal(12,2) NULL,
  [nTaxRate] decimal(12,3) NULL,
  [nTaxAmount] decimal(18,3) NULL,
  [nInvoiceAmount] decimal(12,2) NULL,
  [nDiscountAmount] decimal(12,2) NULL,
  [nPaidAmount] decimal(12,2) NULL,
  [nBalance] decimal(12,2) NULL,
  [nShippingCost] decimal(12,2) NULL,
  [nHandlingCost] decimal(12,2) NULL,
  [nVATRate] decimal(10,3) NULL,
  [nVATAmount] decimal(10,3) NULL,
  [tInvoiceDate] datetime NULL,
  [lBilled] int NULL,
  [lClosed] int NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nInvoiceUID])
)
GO
CREATE TABLE [JobNumberFiles] (
  [nJobNumberFileUID] decimal(18,0) NOT NULL,
  [nJobNumberUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nJobNumberFileUID])
)
GO
CREATE TABLE [JobNumbers] (
  [nJobNumberUID] decimal(18,0) NOT NULL,
  [nFundingAuthorityUID] decimal(18,0) NULL,
  [nProjectUID] decimal(18,0) NULL,
  [nAmount] decimal(18,2) NULL,
  [nMinAmount] decimal(18,2) NULL,
  [nAllocateAmount] decimal(18,2) NULL,
  [nUsedAmount] decimal(18,2) NULL,
  [cJobOrderNumber] nvarchar(50) NULL,
  [cClientAuthCode] nvarchar(50) NULL,
  [tStartDate] datetime NULL,
  [tEndDate] datetime NULL,
  [mNotes] nvarchar(max) NULL,
  [lLevelOfEffort] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nJobNumberUID])
)
GO
CREATE TABLE [Label] (
  [labelUID] int IDENTITY(1,1) NOT NULL,
  [Category] nvarchar(255) NOT NULL DEFAULT (''),
  [Key] nvarchar(128) NOT NULL DEFAULT (''),
  [Text] nvarchar(128) NOT NULL DEFAULT (''),
  PRIMARY KEY ([labelUID])
)
GO
CREATE TABLE [Labor] (
  [nLaborUID] decimal(18,0) NOT NULL,
  [nCallSheetUID] decimal(18,0) NULL,
  [nUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nJobNumberUID] decimal(18,0) NULL,
  [nCost] decimal(18,2) NULL,
  [nRate] decimal(18,2) NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nSubCategoryUID] decimal(18,0) NULL,
  [cLaborAccount] nvarchar(50) NULL,
  [nDuration] decimal(18,2) NULL,
  [tStartTime] datetime NULL,
  [tEndTime] datetime NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nLaborUID])
)
GO
CREATE TABLE [ManualTemplateRows] (
  [nManualTemplateRowUID] decimal(18,0) NOT NULL,
  [nManualTemplateUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nNominalUnitUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nRefUnitUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cDescription] nvarchar(100) NULL,
  [cLabel] nvarchar(50) NULL,
  [cNominal] nvarchar(100) NULL,
  [cRefNominal] nvarchar(100) NULL,
  [cStep] nvarchar(20) NULL,
  [cUncertaintyNotes] nvarchar(500) NULL,
  [nLowerLimit] float NULL,
  [nOrdinal] int NULL,
  [nResolution] int NULL,
  [nRowType] int NOT NULL DEFAULT (0),
  [nTur] float NULL,
  [nUncertainty] float NULL,
  [nUpperLimit] float NULL,
  [lUUTIsSource] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nManualTemplateRowUID])
)
GO
CREATE TABLE [ManualTemplates] (
  [nManualTemplateUID] decimal(18,0) NOT NULL,
  [cTemplateName] nvarchar(100) NOT NULL DEFAULT (''),
  [mNotes] ntext NULL,
  [lAllowActual] int NOT NULL DEFAULT (0),
  [lIsTransducer] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nManualTemplateUID])
)
GO
CREATE TABLE [PackageHistory] (
  [nPackageHistoryUID] decimal(18,0) NOT NULL,
  [nServerUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nWorkstationUID] decimal(18,0) NULL,
  [nPackageNumber] int NULL,
  [cSourceName] nvarchar(50) NULL,
  [nPackageType] tinyint NOT NULL DEFAULT (0),
  [tExportDate] datetime NULL,
  [tImportDate] datetime NULL,
  [iPackageImage] varbinary(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPackageHistoryUID])
)
GO
CREATE TABLE [PackageTables] (
  [nPackageTableUID] decimal(18,0) NOT NULL,
  [nTransferType] tinyint NOT NULL DEFAULT (0),
  [cTableName] nvarchar(50) NOT NULL DEFAULT (''),
  [cCustomWhere] nvarchar(max) NULL,
  [cAuthority] nvarchar(50) NOT NULL DEFAULT (''),
  [nOrder] int NOT NULL DEFAULT (0),
  [nAddAction] tinyint NOT NULL DEFAULT (0),
  [nUpdateAction] tinyint NOT NULL DEFAULT (0),
  [nDeleteAction] tinyint NOT NULL DEFAULT (0),
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPackageTableUID])
)
GO
CREATE TABLE [PartFiles] (
  [nPartFileUID] decimal(18,0) NOT NULL,
  [nPartUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPartFileUID])
)
GO
CREATE TABLE [Parts] (
  [nPartUID] decimal(18,0) NOT NULL,
  [nManufacturerUID] decimal(18,0) NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nInventoryByUID] decimal(18,0) NULL,
  [cDescription] nvarchar(50) NULL,
  [cPhysicalLocation] nvarchar(50) NULL,
  [cSupplier] nvarchar(50) NULL,
  [cStockNumber] nvarchar(50) NULL,
  [cLastPurchaseAmount] nvarchar(50) NULL,
  [cPartNumber] nvarchar(50) NULL,
  [cLeadTime] nvarchar(50) NULL,
  [cClass] nvarchar(50) NULL,
  [cGroup] nvarchar(50) NULL,
  [cFamily] nvarchar(50) NULL,
  [cUOM] nvarchar(50) NULL,
  [cCostmethod] nvarchar(50) NULL,
  [cWeight] nvarchar(50) NULL,
  [cShippingCode] nvarchar(50) NULL,
  [nQuantityonhand] decimal(18,2) NULL,
  [nItemCost] decimal(18,2) NULL,
  [nForeignItemCost] decimal(18,2) NULL,
  [nQuantityReOrder] decimal(18,0) NULL,
  [nOrderLevel] decimal(18,2) NULL,
  [nItemPrice] decimal(18,2) NULL,
  [nSoldToDate] decimal(18,0) NULL,
  [nSoldFromDate] decimal(18,0) NULL,
  [nSoldLastYear] decimal(18,0) NULL,
  [tLastDatePurchased] datetime NULL,
  [tSellFromDate] datetime NULL,
  [tActiveDate] datetime NULL,
  [tInventoryDate] datetime NULL,
  [lTaxable] int NOT NULL DEFAULT (0),
  [lShippable] int NOT NULL DEFAULT (0),
  [lNonTracked] int NULL,
  [lDiscontinued] int NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPartUID])
)
GO
CREATE TABLE [PointAmbients] (
  [nPointAmbientUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAmbientPressureUnitUID] decimal(18,0) NULL,
  [nAmbientPressureFormatUID] decimal(18,0) NULL,
  [nAmbientTemperatureUnitUID] decimal(18,0) NULL,
  [nAmbientTemperatureFormatUID] decimal(18,0) NULL,
  [nAmbientHumidityUnitUID] decimal(18,0) NULL,
  [nAmbientHumidityFormatUID] decimal(18,0) NULL,
  [nAmbientPressure] float NULL,
  [nAmbientTemperature] float NULL,
  [nAmbientHumidity] float NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointAmbientUID])
)
GO
CREATE TABLE [PointExLogicals] (
  [nPointExLogicalUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lField001] int NULL,
  [lField002] int NULL,
  [lField003] int NULL,
  [lField004] int NULL,
  [lField005] int NULL,
  [lField006] int NULL,
  [lField007] int NULL,
  [lField008] int NULL,
  [lField009] int NULL,
  [lField010] int NULL,
  [lField011] int NULL,
  [lField012] int NULL,
  [lField013] int NULL,
  [lField014] int NULL,
  [lField015] int NULL,
  [lField016] int NULL,
  [lField017] int NULL,
  [lField018] int NULL,
  [lField019] int NULL,
  [lField020] int NULL,
  [lField021] int NULL,
  [lField022] int NULL,
  [lField023] int NULL,
  [lField024] int NULL,
  [lField025] int NULL,
  [lField026] int NULL,
  [lField027] int NULL,
  [lField028] int NULL,
  [lField029] int NULL,
  [lField030] int NULL,
  [lField031] int NULL,
  [lField032] int NULL,
  [lField033] int NULL,
  [lField034] int NULL,
  [lField035] int NULL,
  [lField036] int NULL,
  [lField037] int NULL,
  [lField038] int NULL,
  [lField039] int NULL,
  [lField040] int NULL,
  [lField041] int NULL,
  [lField042] int NULL,
  [lField043] int NULL,
  [lField044] int NULL,
  [lField045] int NULL,
  [lField046] int NULL,
  [lField047] int NULL,
  [lField048] int NULL,
  [lField049] int NULL,
  [lField050] int NULL,
  [lField051] int NULL,
  [lField052] int NULL,
  [lField053] int NULL,
  [lField054] int NULL,
  [lField055] int NULL,
  [lField056] int NULL,
  [lField057] int NULL,
  [lField058] int NULL,
  [lField059] int NULL,
  [lField060] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointExLogicalUID])
)
GO
CREATE TABLE [PointExNumerics] (
  [nField019] float NULL,
  [nField019UnitUID] decimal(18,0) NULL,
  [nField019FormatUID] decimal(18,0) NULL,
  [nField020] float NULL,
  [nField020UnitUID] decimal(18,0) NULL,
  [nField020FormatUID] decimal(18,0) NULL,
  [nField021] float NULL,
  [nField021UnitUID] decimal(18,0) NULL,
  [nField021FormatUID] decimal(18,0) NULL,
  [nField022] float NULL,
  [nField022UnitUID] decimal(18,0) NULL,
  [nField022FormatUID] decimal(18,0) NULL,
  [nField023] float NULL,
  [nField023UnitUID] decimal(18,0) NULL,
  [nField023FormatUID] decimal(18,0) NULL,
  [nField024] float NULL,
  [nField024UnitUID] decimal(18,0) NULL,
  [nField024FormatUID] decimal(18,0) NULL,
  [nField025] float NULL,
  [nField025UnitUID] decimal(18,0) NULL,
  [nField025FormatUID] decimal(18,0) NULL,
  [nField026] float NULL,
  [nField026UnitUID] decimal(18,0) NULL,
  [nField026FormatUID] decimal(18,0) NULL,
  [nField027] float NULL,
  [nField027UnitUID] decimal(18,0) NULL,
  [nField027FormatUID] decimal(18,0) NULL,
  [nField028] float NULL,
  [nField028UnitUID] decimal(18,0) NULL,
  [nField028FormatUID] decimal(18,0) NULL,
  [nField029] float NULL,
  [nField029UnitUID] decimal(18,0) NULL,
  [nField029FormatUID] decimal(18,0) NULL,
  [nField030] float NULL,
  [nField030UnitUID] decimal(18,0) NULL,
  [nField030FormatUID] decimal(18,0) NULL,
  [nField031] float NULL,
  [nField031UnitUID] decimal(18,0) NULL,
  [nField031FormatUID] decimal(18,0) NULL,
  [nField032] float NULL,
  [nField032UnitUID] decimal(18,0) NULL,
  [nField032FormatUID] decimal(18,0) NULL,
  [nField033] float NULL,
  [nField033UnitUID] decimal(18,0) NULL,
  [nField033FormatUID] decimal(18,0) NULL,
  [nField034] float NULL,
  [nField034UnitUID] decimal(18,0) NULL,
  [nField034FormatUID] decimal(18,0) NULL,
  [nPointExNumericUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nField001] float NULL,
  [nField001UnitUID] decimal(18,0) NULL,
  [nField001FormatUID] decimal(18,0) NULL,
  [nField002] float NULL,
  [nField002UnitUID] decimal(18,0) NULL,
  [nField002FormatUID] decimal(18,0) NULL,
  [nField003] float NULL,
  [nField003UnitUID] decimal(18,0) NULL,
  [nField003FormatUID] decimal(18,0) NULL,
  [nField004] float NULL,
  [nField004UnitUID] decimal(18,0) NULL,
  [nField004FormatUID] decimal(18,0) NULL,
  [nField005] float NULL,
  [nField005UnitUID] decimal(18,0) NULL,
  [nField005FormatUID] decimal(18,0) NULL,
  [nField006] float NULL,
  [nField006UnitUID] decimal(18,0) NULL,
  [nField006FormatUID] decimal(18,0) NULL,
  [nField007] float NULL,
  [nField007UnitUID] decimal(18,0) NULL,
  [nField007FormatUID] decimal(18,0) NULL,
  [nField008] float NULL,
  [nField008UnitUID] decimal(18,0) NULL,
  [nField008FormatUID] decimal(18,0) NULL,
  [nField009] float NULL,
  [nField009UnitUID] decimal(18,0) NULL,
  [nField009FormatUID] decimal(18,0) NULL,
  [nField010] float NULL,
  [nField010UnitUID] decimal(18,0) NULL,
  [nField010FormatUID] decimal(18,0) NULL,
  [nField011] float NULL,
  [nField011UnitUID] decimal(18,0) NULL,
  [nField011FormatUID] decimal(18,0) NULL,
  [nField012] float NULL,
  [nField012UnitUID] decimal(18,0) NULL,
  [nField012FormatUID] decimal(18,0) NULL,
  [nField013] float NULL,
  [nField013UnitUID] decimal(18,0) NULL,
  [nField013FormatUID] decimal(18,0) NULL,
  [nField014] float NULL,
  [nField014UnitUID] decimal(18,0) NULL,
  [nField014FormatUID] decimal(18,0) NULL,
  [nField015] float NULL,
  [nField015UnitUID] decimal(18,0) NULL,
  [nField015FormatUID] decimal(18,0) NULL,
  [nField016] float NULL,
  [nField016UnitUID] decimal(18,0) NULL,
  [nField016FormatUID] decimal(18,0) NULL,
  [nField017] float NULL,
  [nField017UnitUID] decimal(18,0) NULL,
  [nField017FormatUID] decimal(18,0) NULL,
  [nField018] float NULL,
  [nField018UnitUID] decimal(18,0) NULL,
  [nField018FormatUID] decimal(18,0) NULL,
  [nField035] float NULL,
  [nField035UnitUID] decimal(18,0) NULL,
  [nField035FormatUID] decimal(18,0) NULL,
  [nField036] float NULL,
  [nField036UnitUID] decimal(18,0) NULL,
  [nField036FormatUID] decimal(18,0) NULL,
  [nField037] float NULL,
  [nField037UnitUID] decimal(18,0) NULL,
  [nField037FormatUID] decimal(18,0) NULL,
  [nField038] float NULL,
  [nField038UnitUID] decimal(18,0) NULL,
  [nField038FormatUID] decimal(18,0) NULL,
  [nField039] float NULL,
  [nField039UnitUID] decimal(18,0) NULL,
  [nField039FormatUID] decimal(18,0) NULL,
  [nField040] float NULL,
  [nField040UnitUID] decimal(18,0) NULL,
  [nField040FormatUID] decimal(18,0) NULL,
  [nField041] float NULL,
  [nField041UnitUID] decimal(18,0) NULL,
  [nField041FormatUID] decimal(18,0) NULL,
  [nField042] float NULL,
  [nField042UnitUID] decimal(18,0) NULL,
  [nField042FormatUID] decimal(18,0) NULL,
  [nField043] float NULL,
  [nField043UnitUID] decimal(18,0) NULL,
  [nField043FormatUID] decimal(18,0) NULL,
  [nField044] float NULL,
  [nField044UnitUID] decimal(18,0) NULL,
  [nField044FormatUID] decimal(18,0) NULL,
  [nField045] float NULL,
  [nField045UnitUID] decimal(18,0) NULL,
  [nField045FormatUID] decimal(18,0) NULL,
  [nField046] float NULL,
  [nField046UnitUID] decimal(18,0) NULL,
  [nField046FormatUID] decimal(18,0) NULL,
  [nField047] float NULL,
  [nField047UnitUID] decimal(18,0) NULL,
  [nField047FormatUID] decimal(18,0) NULL,
  [nField048] float NULL,
  [nField048UnitUID] decimal(18,0) NULL,
  [nField048FormatUID] decimal(18,0) NULL,
  [nField049] float NULL,
  [nField049UnitUID] decimal(18,0) NULL,
  [nField049FormatUID] decimal(18,0) NULL,
  [nField050] float NULL,
  [nField050UnitUID] decimal(18,0) NULL,
  [nField050FormatUID] decimal(18,0) NULL,
  [nField051] float NULL,
  [nField051UnitUID] decimal(18,0) NULL,
  [nField051FormatUID] decimal(18,0) NULL,
  [nField052] float NULL,
  [nField052UnitUID] decimal(18,0) NULL,
  [nField052FormatUID] decimal(18,0) NULL,
  [nField053] float NULL,
  [nField053UnitUID] decimal(18,0) NULL,
  [nField053FormatUID] decimal(18,0) NULL,
  [nField054] float NULL,
  [nField054UnitUID] decimal(18,0) NULL,
  [nField054FormatUID] decimal(18,0) NULL,
  [nField055] float NULL,
  [nField055UnitUID] decimal(18,0) NULL,
  [nField055FormatUID] decimal(18,0) NULL,
  [nField056] float NULL,
  [nField056UnitUID] decimal(18,0) NULL,
  [nField056FormatUID] decimal(18,0) NULL,
  [nField057] float NULL,
  [nField057UnitUID] decimal(18,0) NULL,
  [nField057FormatUID] decimal(18,0) NULL,
  [nField058] float NULL,
  [nField058UnitUID] decimal(18,0) NULL,
  [nField058FormatUID] decimal(18,0) NULL,
  [nField059] float NULL,
  [nField059UnitUID] decimal(18,0) NULL,
  [nField059FormatUID] decimal(18,0) NULL,
  [nField060] float NULL,
  [nField060UnitUID] decimal(18,0) NULL,
  [nField060FormatUID] decimal(18,0) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointExNumericUID])
)
GO
CREATE TABLE [PointExStrings] (
  [nPointExStringUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cField001] nvarchar(255) NULL,
  [cField002] nvarchar(255) NULL,
  [cField003] nvarchar(255) NULL,
  [cField004] nvarchar(255) NULL,
  [cField005] nvarchar(255) NULL,
  [cField006] nvarchar(255) NULL,
  [cField007] nvarchar(255) NULL,
  [cField008] nvarchar(255) NULL,
  [cField009] nvarchar(255) NULL,
  [cField010] nvarchar(255) NULL,
  [cField011] nvarchar(255) NULL,
  [cField012] nvarchar(255) NULL,
  [cField013] nvarchar(255) NULL,
  [cField014] nvarchar(255) NULL,
  [cField015] nvarchar(255) NULL,
  [cField016] nvarchar(255) NULL,
  [cField017] nvarchar(255) NULL,
  [cField018] nvarchar(255) NULL,
  [cField019] nvarchar(255) NULL,
  [cField020] nvarchar(255) NULL,
  [cField021] nvarchar(255) NULL,
  [cField022] nvarchar(255) NULL,
  [cField023] nvarchar(255) NULL,
  [cField024] nvarchar(255) NULL,
  [cField025] nvarchar(255) NULL,
  [cField026] nvarchar(255) NULL,
  [cField027] nvarchar(255) NULL,
  [cField028] nvarchar(255) NULL,
  [cField029] nvarchar(255) NULL,
  [cField030] nvarchar(255) NULL,
  [cField031] nvarchar(255) NULL,
  [cField032] nvarchar(255) NULL,
  [cField033] nvarchar(255) NULL,
  [cField034] nvarchar(255) NULL,
  [cField035] nvarchar(255) NULL,
  [cField036] nvarchar(255) NULL,
  [cField037] nvarchar(255) NULL,
  [cField038] nvarchar(255) NULL,
  [cField039] nvarchar(255) NULL,
  [cField040] nvarchar(255) NULL,
  [cField041] nvarchar(255) NULL,
  [cField042] nvarchar(255) NULL,
  [cField043] nvarchar(255) NULL,
  [cField044] nvarchar(255) NULL,
  [cField045] nvarchar(255) NULL,
  [cField046] nvarchar(255) NULL,
  [cField047] nvarchar(255) NULL,
  [cField048] nvarchar(255) NULL,
  [cField049] nvarchar(255) NULL,
  [cField050] nvarchar(255) NULL,
  [cField051] nvarchar(255) NULL,
  [cField052] nvarchar(255) NULL,
  [cField053] nvarchar(255) NULL,
  [cField054] nvarchar(255) NULL,
  [cField055] nvarchar(255) NULL,
  [cField056] nvarchar(255) NULL,
  [cField057] nvarchar(255) NULL,
  [cField058] nvarchar(255) NULL,
  [cField059] nvarchar(255) NULL,
  [cField060] nvarchar(255) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointExStringUID])
)
GO
CREATE TABLE [PointReadings] (
  [nPointReadingUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nReadingUnitUID] decimal(18,0) NULL,
  [nReadingFormatUID] decimal(18,0) NULL,
  [tReadingDateTime] datetime NULL,
  [nReadingOrdinal] int NULL,
  [nReading] float NULL,
  [cReadingUnit] nvarchar(50) NULL,
  [cReadingLabel] nvarchar(50) NULL,
  [cReadingType] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointReadingUID])
)
GO
CREATE TABLE [Points] (
  [nPointUID] decimal(18,0) IDENTITY(1,1) NOT NULL,
  [nCallSheetResultUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nManualTemplateRowUID] decimal(18,0) NULL,
  [nUUTUnitUID] decimal(18,0) NULL,
  [nUUTFormatUID] decimal(18,0) NULL,
  [nReferenceUnitUID] decimal(18,0) NULL,
  [nReferenceFormatUID] decimal(18,0) NULL,
  [nCardinalPointUnitUID] decimal(18,0) NULL,
  [nCardinalPointFormatUID] decimal(18,0) NULL,
  [nCorrectionUnitUID] decimal(18,0) NULL,
  [nCorrectionFormatUID] decimal(18,0) NULL,
  [nUUTRangeUnitUID] decimal(18,0) NULL,
  [nUUTRangeFormatUID] decimal(18,0) NULL,
  [nSystemAccuracyUnitUID] decimal(18,0) NULL,
  [nSystemAccuracyFormatUID] decimal(18,0) NULL,
  [nTemplateItemUID] decimal(18,0) NULL,
  [nPointOrdinal] int NULL,
  [tPointDateTime] datetime NULL,
  [cPointLabel] nvarchar(150) NULL,
  [cPointStatusFlags] nvarchar(50) NULL,
  [cPointPassFailStatus] nvarchar(50) NULL,
  [cFunctionSelectCode] nvarchar(50) NULL,
  [nUUT] float NULL,
  [nReference] float NULL,
  [nCardinalPoint] float NULL,
  [nCorrection] float NULL,
  [cPointDescription] nvarchar(300) NULL,
  [cRemarks] nvarchar(300) NULL,
  [cOverrideRemarks] nvarchar(300) NULL,
  [cDesignation] nvarchar(10) NULL,
  [cTagId] nvarchar(50) NULL,
  [nUUTRange] float NULL,
  [nSetTime] float NULL,
  [cCondition] nvarchar(50) NULL,
  [nSystemAccuracy] float NULL,
  [nClaim] decimal(18,0) NULL,
  [lAccredited] int NOT NULL DEFAULT (0),
  [lPrinted] int NOT NULL DEFAULT (0),
  [lUUTIsFixed] int NOT NULL DEFAULT (0),
  [lOverride] int NOT NULL DEFAULT (0),
  [lHeader] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointUID])
)
GO
CREATE TABLE [PointStandardReadings] (
  [nPointStandardReadingUID] decimal(18,0) NOT NULL,
  [nPointStandardUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nReadingUnitUID] decimal(18,0) NULL,
  [nReadingFormatUID] decimal(18,0) NULL,
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nReadingOrdinal] int NULL,
  [nReading] float NULL,
  [tReadingDateTime] datetime NULL,
  [cReadingUnit] nvarchar(50) NULL,
  [cReadingLabel] nvarchar(50) NULL,
  [cReadingType] nvarchar(50) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointStandardReadingUID])
)
GO
CREATE TABLE [PointStandards] (
  [nPointStandardUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointStandardUID])
)
GO
CREATE TABLE [PointStatistics] (
  [nPointStatisticUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nMinimumUUTUnitUID] decimal(18,0) NULL,
  [nMinimumUUTFormatUID] decimal(18,0) NULL,
  [nMaximumUUTUnitUID] decimal(18,0) NULL,
  [nMaximumUUTFormatUID] decimal(18,0) NULL,
  [nMinimumReferenceUnitUID] decimal(18,0) NULL,
  [nMinimumReferenceFormatUID] decimal(18,0) NULL,
  [nMaximumReferenceUnitUID] decimal(18,0) NULL,
  [nMaximumReferenceFormatUID] decimal(18,0) NULL,
  [nUUTStandardDeviationUnitUID] decimal(18,0) NULL,
  [nUUTStandardDeviationFormatUID] decimal(18,0) NULL,
  [nUUTRawStandardDeviationUnitUID] decimal(18,0) NULL,
  [nUUTRawStandardDeviationFormatUID] decimal(18,0) NULL,
  [nReferenceStandardDeviationUnitUID] decimal(18,0) NULL,
  [nReferenceStandardDeviationFormatUID] decimal(18,0) NULL,
  [nReference2StandardDeviationUnitUID] decimal(18,0) NULL,
  [nReference2StandardDeviationFormatUID] decimal(18,0) NULL,
  [nReferenceRawStandardDeviationUnitUID] decimal(18,0) NULL,
  [nReferenceRawStandardDeviationFormatUID] decimal(18,0) NULL,
  [nReferenceRaw2StandardDeviationUnitUID] decimal(18,0) NULL,
  [nReferenceRaw2StandardDeviationFormatUID] decimal(18,0) NULL,
  [nSampleRateUnitUID] decimal(18,0) NULL,
  [nSampleRateFormatUID] decimal(18,0) NULL,
  [nMinimumUUT] float NULL,
  [nMaximumUUT] float NULL,
  [nMinimumReference] float NULL,
  [nMaximumReference] float NULL,
  [nUUTStandardDeviation] float NULL,
  [nUUTRawStandardDeviation] float NULL,
  [nReferenceStandardDeviation] float NULL,
  [nReference2StandardDeviation] float NULL,
  [nReferenceRawStandardDeviation] float NULL,
  [nReferenceRaw2StandardDeviation] float NULL,
  [nNumberOfSamplesReference] int NULL,
  [nNumberOfSamplesUUT] int NOT NULL DEFAULT (0),
  [nNumberOfSamplesDiscarded] int NOT NULL DEFAULT (0),
  [nSampleRate] float NULL,
  [nChiSquared] float NULL,
  [lNoisy] int NOT NULL DEFAULT (0),
  [lReliable] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointStatisticUID])
)
GO
CREATE TABLE [PointTolerances] (
  [nPointToleranceUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nToleranceUnitUID] decimal(18,0) NULL,
  [nToleranceFormatUID] decimal(18,0) NULL,
  [nTolerancePositiveUnitUID] decimal(18,0) NULL,
  [nTolerancePositiveFormatUID] decimal(18,0) NULL,
  [nToleranceNegativeUnitUID] decimal(18,0) NULL,
  [nToleranceNegativeFormatUID] decimal(18,0) NULL,
  [nReferenceToleranceUnitUID] decimal(18,0) NULL,
  [nReferenceToleranceFormatUID] decimal(18,0) NULL,
  [nErrorUnitUID] decimal(18,0) NULL,
  [nErrorFormatUID] decimal(18,0) NULL,
  [nToleranceErrorUnitUID] decimal(18,0) NULL,
  [nToleranceErrorFormatUID] decimal(18,0) NULL,
  [nTolerance] float NULL,
  [nTolerancePositive] float NULL,
  [nToleranceNegative] float NULL,
  [cToleranceReference] nvarchar(50) NULL,
  [nReferenceTolerance] float NULL,
  [nReadingErrorPercent] float NULL,
  [nReadingErrorReferencePercent] float NULL,
  [nFullScaleErrorPercent] float NULL,
  [nFullScaleErrorReferencePercent] float NULL,
  [nSetErrorPercent] float NULL,
  [nSetFullScaleErrorPercent] float NULL,
  [nToleranceErrorPercent] float NULL,
  [nError] float NULL,
  [nToleranceError] float NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointToleranceUID])
)
GO
CREATE TABLE [PointUncertainties] (
  [nPointUncertaintyUID] decimal(18,0) NOT NULL,
  [nPointUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nGuardBandLowerUnitUID] decimal(18,0) NULL,
  [nGuardBandLowerFormatUID] decimal(18,0) NULL,
  [nGuardBandUpperUnitUID] decimal(18,0) NULL,
  [nGuardBandUpperFormatUID] decimal(18,0) NULL,
  [nUncertaintyUnitUID] decimal(18,0) NULL,
  [nUncertaintyFormatUID] decimal(18,0) NULL,
  [nUncertaintyExpandedUnitUID] decimal(18,0) NULL,
  [nUncertaintyExpandedFormatUID] decimal(18,0) NULL,
  [nUncertaintyDominantUnitUID] decimal(18,0) NULL,
  [nUncertaintyDominantFormatUID] decimal(18,0) NULL,
  [nUncertaintyStandardUnitUID] decimal(18,0) NULL,
  [nUncertaintyStandardFormatUID] decimal(18,0) NULL,
  [nLowerLimitUnitUID] decimal(18,0) NULL,
  [nLowerLimitFormatUID] decimal(18,0) NULL,
  [nUpperLimitUnitUID] decimal(18,0) NULL,
  [nUpperLimitFormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter1UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter1FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter2UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter2FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter3UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter3FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter4UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter4FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter5UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter5FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter6UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter6FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter7UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter7FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter8UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter8FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter9UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter9FormatUID] decimal(18,0) NULL,
  [nUncertaintyParameter10UnitUID] decimal(18,0) NULL,
  [nUncertaintyParameter10FormatUID] decimal(18,0) NULL,
  [nModifier1UnitUID] decimal(18,0) NULL,
  [nModifier1FormatUID] decimal(18,0) NULL,
  [nModifier2UnitUID] decimal(18,0) NULL,
  [nModifier2FormatUID] decimal(18,0) NULL,
  [nS1UnitUID] decimal(18,0) NULL,
  [nS1FormatUID] decimal(18,0) NULL,
  [nS2UnitUID] decimal(18,0) NULL,
  [nS2FormatUID] decimal(18,0) NULL,
  [cGuardBandMethod] nvarchar(255) NULL,
  [nGuardBandLower] float NULL,
  [nGuardBandUpper] float NULL,
  [cUncertaintyMethod] nvarchar(255) NULL,
  [nUncertainty] float NULL,
  [nUncertaintyExpanded] float NULL,
  [nUncertaintyDominant] float NULL,
  [nUncertaintyStandard] float NULL,
  [nLowerLimit] float NULL,
  [nUpperLimit] float NULL,
  [nCoverageFactor] float NULL,
  [nSystemCoverageFactor] float NULL,
  [nConfidenceLevel] float NULL,
  [cStudentsT] nvarchar(255) NULL,
  [nUncertaintyParameter1] float NULL,
  [nUncertaintyParameter2] float NULL,
  [nUncertaintyParameter3] float NULL,
  [nUncertaintyParameter4] float NULL,
  [nUncertaintyParameter5] float NULL,
  [nUncertaintyParameter6] float NULL,
  [nUncertaintyParameter7] float NULL,
  [nUncertaintyParameter8] float NULL,
  [nUncertaintyParameter9] float NULL,
  [nUncertaintyParameter10] float NULL,
  [cSensitivity1] nvarchar(255) NULL,
  [cSensitivity2] nvarchar(255) NULL,
  [cSensitivity3] nvarchar(255) NULL,
  [cSensitivity4] nvarchar(255) NULL,
  [cSensitivity5] nvarchar(255) NULL,
  [cSensitivity6] nvarchar(255) NULL,
  [cSensitivity7] nvarchar(255) NULL,
  [cSensitivity8] nvarchar(255) NULL,
  [cSensitivity9] nvarchar(255) NULL,
  [cSensitivity10] nvarchar(255) NULL,
  [cDegreesOfFreedom1] nvarchar(255) NULL,
  [cDegreesOfFreedom2] nvarchar(255) NULL,
  [cDegreesOfFreedom3] nvarchar(255) NULL,
  [cDegreesOfFreedom4] nvarchar(255) NULL,
  [cDegreesOfFreedom5] nvarchar(255) NULL,
  [cDegreesOfFreedom6] nvarchar(255) NULL,
  [cDegreesOfFreedom7] nvarchar(255) NULL,
  [cDegreesOfFreedom8] nvarchar(255) NULL,
  [cDegreesOfFreedom9] nvarchar(255) NULL,
  [cDegreesOfFreedom10] nvarchar(255) NULL,
  [nModifier1] float NULL,
  [nModifier2] float NULL,
  [nS1] float NULL,
  [nS2] float NULL,
  [cEquilibrationParameters] nvarchar(255) NULL,
  [lStudentsT] int NOT NULL DEFAULT (0),
  [lDominant] int NOT NULL DEFAULT (0),
  [lWelchSatterthwaite] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPointUncertaintyUID])
)
GO
CREATE TABLE [Pricing] (
  [nPricingUID] decimal(18,0) NOT NULL,
  [nTypeProcedureDefaultUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nWorkingFacilityUID] decimal(18,0) NULL,
  [nPrice] decimal(18,2) NOT NULL DEFAULT (0),
  [tEffectiveDate] datetime NOT NULL DEFAULT (GETDATE()),
  [tExpireDate] datetime NOT NULL DEFAULT (GETDATE()),
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nPricingUID])
)
GO
CREATE TABLE [ProblemReportFiles] (
  [nProblemReportFileUID] decimal(18,0) NOT NULL,
  [nProblemReportsUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProblemReportFileUID])
)
GO
CREATE TABLE [ProblemReports] (
  [nProblemReportsUID] decimal(18,0) NOT NULL,
  [nProcedureUID] decimal(18,0) NULL,
  [nTypeProcedureDefaultUID] decimal(18,0) NULL,
  [nTypeUID] decimal(18,0) NULL,
  [nSubmittedByUID] decimal(18,0) NULL,
  [nApprovedByUID] decimal(18,0) NULL,
  [nFacilityUID] decimal(18,0) NULL,
  [nWorkingFacilityUID] decimal(18,0) NULL,
  [nCallSheetUID] decimal(18,0) NULL,
  [cAuthority] nvarchar(50) NULL,
  [cProblemNumber] nvarchar(50) NULL,
  [cReferenceNumber] nvarchar(50) NULL,
  [cEngineer] nvarchar(50) NULL,
  [cArea] nvarchar(50) NULL,
  [cCategory] nvarchar(50) NULL,
  [cProblemType] nvarchar(50) NULL,
  [cStatus] nvarchar(50) NULL,
  [tStatusDate] datetime NULL,
  [tIssueDate] datetime NULL,
  [tSubmittedDate] datetime NULL,
  [tResolvedDate] datetime NULL,
  [tClosedDate] datetime NULL,
  [mProblem] nvarchar(max) NULL,
  [mLocalResponse] nvarchar(max) NULL,
  [mTechnicalResponse] nvarchar(max) NULL,
  [lSubmitted] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProblemReportsUID])
)
GO
CREATE TABLE [ProcedureEx] (
  [nProcedureExUID] decimal(18,0) NOT NULL,
  [nProcedureUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cField1] nvarchar(50) NULL,
  [cField2] nvarchar(50) NULL,
  [cField3] nvarchar(50) NULL,
  [cField4] nvarchar(50) NULL,
  [cField5] nvarchar(50) NULL,
  [cField6] nvarchar(50) NULL,
  [cField7] nvarchar(50) NULL,
  [cField8] nvarchar(50) NULL,
  [cField9] nvarchar(50) NULL,
  [cField10] nvarchar(50) NULL,
  [tField1] datetime NULL,
  [tField2] datetime NULL,
  [tField3] datetime NULL,
  [tField4] datetime NULL,
  [tField5] datetime NULL,
  [nField1] decimal(18,2) NULL,
  [nField2] decimal(18,2) NULL,
  [nField3] decimal(18,6) NULL,
  [nField4] decimal(18,6) NULL,
  [nField5] decimal(18,6) NULL,
  [nField6] decimal(18,0) NULL,
  [nField7] decimal(18,0) NULL,
  [nField8] decimal(18,0) NULL,
  [nField9] decimal(18,0) NULL,
  [nField10] decimal(18,0) NULL,
  [lField1] int NULL,
  [lField2] int NULL,
  [lField3] int NULL,
  [lField4] int NULL,
  [lField5] int NULL,
  [lField6] int NULL,
  [lField7] int NULL,
  [lField8] int NULL,
  [lField9] int NULL,
  [lField10] int NULL,
  [mField1] nvarchar(max) NULL,
  [mField2] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProcedureExUID])
)
GO
CREATE TABLE [ProcedureFiles] (
  [nProcedureFileUID] decimal(18,0) NOT NULL,
  [nProcedureUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProcedureFileUID])
)
GO
CREATE TABLE [ProcedurePartDefaults] (
  [nProcedurePartDefaultUID] decimal(18,0) NOT NULL,
  [nProcedureUID] decimal(18,2) NULL,
  [nPartUID] decimal(18,2) NULL,
  [nQuantity] decimal(18,2) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProcedurePartDefaultUID])
)
GO
CREATE TABLE [Procedures] (
  [nProcedureUID] decimal(18,0) NOT NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nAttTemplateUID] decimal(18,0) NULL,
  [nProcedureFileUID] decimal(18,0) NULL,
  [nApprovedByUID] decimal(18,0) NULL,
  [cProcedureName] nvarchar(150) NULL,
  [cProcedureNumber] nvarchar(50) NULL,
  [cAuthority] nvarchar(50) NULL,
  [cProcedureType] nvarchar(50) NULL,
  [cVersion] nvarchar(50) NULL,
  [cRevision] nvarchar(50) NULL,
  [tProcedureDate] datetime NULL,
  [tRevisionDate] datetime NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProcedureUID])
)
GO
CREATE TABLE [ProcedureStandards] (
  [nProcedureStandardUID] decimal(18,0) NOT NULL,
  [nProcedureUID] decimal(18,2) NULL,
  [nTypeUID] decimal(18,2) NULL,
  [lAlternate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nProcedureStandardUID])
)
GO
CREATE TABLE [QuickNotes] (
  [nQuickNoteUID] decimal(18,0) NOT NULL,
  [cControl] nvarchar(100) NOT NULL DEFAULT (''),
  [cNoteName] nvarchar(100) NOT NULL DEFAULT (''),
  [mNote] nvarchar(max) NOT NULL DEFAULT (''),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nQuickNoteUID])
)
GO
CREATE TABLE [ServiceTypes] (
  [nServiceTypeUID] decimal(18,0) NOT NULL,
  [cServiceName] nvarchar(50) NOT NULL DEFAULT (''),
  [cServiceType] nvarchar(50) NOT NULL DEFAULT (''),
  [lRecalled] int NOT NULL DEFAULT (0),
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nServiceTypeUID])
)
GO
CREATE TABLE [ShipmentItems] (
  [nShipmentItemUID] decimal(18,0) IDENTITY(1,1) NOT NULL,
  [nShipmentUID] decimal(18,0) NULL,
  [nAssetUID] decimal(18,0) NULL,
  [cNomenclature] nvarchar(50) NULL,
  [cModelNumber] nvarchar(50) NULL,
  [cSerialNumber] nvarchar(50) NULL,
  [cBarcode] nvarchar(50) NULL,
  [cNSN] nvarchar(50) NULL,
  [cUnitofIssue] nvarchar(50) NULL,
  [cSupplyAction] nvarchar(50) NULL,
  [cTypeContainer] nvarchar(50) NULL,
  [cContainerNumber] nvarchar(50) NULL,
  [nUnitPrice] decimal(18,2) NOT NULL DEFAULT (0),
  [nTotalCost] decimal(18,2) NOT NULL DEFAULT (0),
  [nQuantity] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nShipmentItemUID])
)
GO
CREATE TABLE [Shipments] (
  [nShipmentUID] decimal(18,0) NOT NULL,
  [nFromUID] decimal(18,0) NULL,
  [nToUID] decimal(18,0) NULL,
  [nMarkForUID] decimal(18,0) NULL,
  [nSheets] int NULL,
  [mFromAddress] nvarchar(700) NULL,
  [mToAddress] nvarchar(700) NULL,
  [mMarkFor] nvarchar(700) NULL,
  [mNotes] nvarchar(max) NULL,
  [tReceivedDate] datetime NULL,
  [tRequisitionDate] datetime NULL,
  [tRequiredDate] datetime NULL,
  [tShippedDate] datetime NULL,
  [cLocation] nvarchar(50) NULL,
  [cShipFromLocation] nvarchar(50) NULL,
  [cShipToLocation] nvarchar(50) NULL,
  [cShipmentName] nvarchar(50) NULL,
  [cShipmentType] nvarchar(50) NULL,
  [cAppropriationData] nvarchar(50) NULL,
  [cRequisitionNumber] nvarchar(50) NULL,
  [cPriority] nvarchar(50) NULL,
  [cAuthority] nvarchar(50) NULL,
  [cShipMode] nvarchar(50) NULL,
  [cDesignator] nvarchar(50) NULL,
  [cIssuedBy] nvarchar(50) NULL,
  [cReceivedBy] nvarchar(50) NULL,
  [cTotalContainers1] nvarchar(50) NULL,
  [cTotalContainers2] nvarchar(50) NULL,
  [cTotalContainers3] nvarchar(50) NULL,
  [cTotalContainers4] nvarchar(50) NULL,
  [cTotalContainers5] nvarchar(50) NULL,
  [cTypeContainers1] nvarchar(50) NULL,
  [cTypeContainers2] nvarchar(50) NULL,
  [cTypeContainers3] nvarchar(50) NULL,
  [cTypeContainers4] nvarchar(50) NULL,
  [cTypeContainers5] nvarchar(50) NULL,
  [cContainerDesc1] nvarchar(50) NULL,
  [cContainerDesc2] nvarchar(50) NULL,
  [cContainerDesc3] nvarchar(50) NULL,
  [cContainerDesc4] nvarchar(50) NULL,
  [cContainerDesc5] nvarchar(50) NULL,
  [cTotalWeight1] nvarchar(50) NULL,
  [cTotalWeight2] nvarchar(50) NULL,
  [cTotalWeight3] nvarchar(50) NULL,
  [cTotalWeight4] nvarchar(50) NULL,
  [cTotalWeight5] nvarchar(50) NULL,
  [cTotalCube1] nvarchar(50) NULL,
  [cTotalCube2] nvarchar(50) NULL,
  [cTotalCube3] nvarchar(50) NULL,
  [cTotalCube4] nvarchar(50) NULL,
  [cTotalCube5] nvarchar(50) NULL,
  [lShipped] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nShipmentUID])
)
GO
CREATE TABLE [SubCategory] (
  [nSubCategoryUID] decimal(18,0) NOT NULL,
  [nCategoryUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cDescription] nvarchar(80) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nSubCategoryUID])
)
GO
CREATE TABLE [TemplateItems] (
  [nTemplateItemUID] decimal(18,0) NOT NULL,
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cReadingName] nvarchar(50) NULL,
  [cStepNumber] nvarchar(50) NULL,
  [cMinimum] nvarchar(50) NULL,
  [cMaximum] nvarchar(50) NULL,
  [cNominal] nvarchar(50) NULL,
  [cItemNote] nvarchar(100) NULL,
  [cMeasurementType] nvarchar(10) NOT NULL DEFAULT (''),
  [nOrder] int NULL,
  [lHeader] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nTemplateItemUID])
)
GO
CREATE TABLE [ToolAssignmentEx] (
  [nToolAssignmentExUID] decimal(18,0) NOT NULL,
  [nToolAssignmentUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cField1] nvarchar(50) NULL,
  [cField2] nvarchar(50) NULL,
  [cField3] nvarchar(50) NULL,
  [cField4] nvarchar(50) NULL,
  [cField5] nvarchar(50) NULL,
  [cField6] nvarchar(50) NULL,
  [cField7] nvarchar(50) NULL,
  [cField8] nvarchar(50) NULL,
  [cField9] nvarchar(50) NULL,
  [cField10] nvarchar(50) NULL,
  [tField1] datetime NULL,
  [tField2] datetime NULL,
  [tField3] datetime NULL,
  [tField4] datetime NULL,
  [tField5] datetime NULL,
  [nField1] decimal(18,2) NULL,
  [nField2] decimal(18,2) NULL,
  [nField3] decimal(18,2) NULL,
  [nField4] decimal(18,2) NULL,
  [nField5] decimal(18,2) NULL,
  [nField6] decimal(18,2) NULL,
  [nField7] decimal(18,2) NULL,
  [nField8] decimal(18,2) NULL,
  [nField9] decimal(18,2) NULL,
  [nField10] decimal(18,2) NULL,
  [lField1] int NULL,
  [lField2] int NULL,
  [lField3] int NULL,
  [lField4] int NULL,
  [lField5] int NULL,
  [lField6] int NULL,
  [lField7] int NULL,
  [lField8] int NULL,
  [lField9] int NULL,
  [lField10] int NULL,
  [mField1] nvarchar(max) NULL,
  [mField2] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nToolAssignmentExUID])
)
GO
CREATE TABLE [ToolAssignmentFiles] (
  [nToolAssignmentFileUID] decimal(18,0) NOT NULL,
  [nToolAssignmentUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nToolAssignmentFileUID])
)
GO
CREATE TABLE [ToolAssignments] (
  [nToolAssignmentUID] decimal(18,0) NOT NULL,
  [nAssetUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nContactUID] decimal(18,0) NULL,
  [cAssignmentNumber] nvarchar(50) NOT NULL DEFAULT (''),
  [cAssignedLocation] nvarchar(50) NULL,
  [tLoanDate] datetime NOT NULL DEFAULT (GETDATE()),
  [tExpectedReturnDate] datetime NULL,
  [tReturnDate] datetime NULL,
  [nUseCount] int NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nToolAssignmentUID])
)
GO
CREATE TABLE [TypeFiles] (
  [nTypeFileUID] decimal(18,0) NOT NULL,
  [nTypeUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nFileUID] decimal(18,0) NOT NULL DEFAULT (0),
  [lPrivate] int NOT NULL DEFAULT (0),
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nTypeFileUID])
)
GO
CREATE TABLE [TypeProcedureDefaults] (
  [nTypeProcedureDefaultUID] decimal(18,0) NOT NULL,
  [nTypeUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nProcedureUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAttTemplateUID] decimal(18,0) NULL,
  [nStandardTime] decimal(18,2) NULL,
  [nCalculatedTime] decimal(18,2) NULL,
  [nPopulationCount] decimal(18,0) NULL,
  [nStandardPrice] decimal(18,2) NULL,
  [nISOCertFee] decimal(18,2) NOT NULL DEFAULT (0),
  [cInterval] nvarchar(50) NULL,
  [cIntervalUOM] nvarchar(50) NULL,
  [cMaintenanceType] nvarchar(50) NULL,
  [cStandardTimeType] nvarchar(50) NULL,
  [cCertFormat] nvarchar(50) NULL,
  [nOrder] int NULL,
  [tSampleDate] datetime NULL,
  [tSampleUpdate] datetime NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nTypeProcedureDefaultUID])
)
GO
CREATE TABLE [Types] (
  [nTypeUID] decimal(18,0) NOT NULL,
  [nCategoryUID] decimal(18,0) NULL,
  [nSubCategoryUID] decimal(18,0) NULL,
  [nImageUID] decimal(18,0) NULL,
  [nManufacturerUID] decimal(18,0) NULL,
  [nItemCost] decimal(18,2) NULL,
  [nReplacementCost] decimal(18,2) NULL,
  [cModelNumber] nvarchar(50) NULL,
  [cDescription] nvarchar(100) NULL,
  [cPartNumber] nvarchar(50) NULL,
  [cStockNumber] nvarchar(50) NULL,
  [cAuthority] nvarchar(50) NULL,
  [cClass] nvarchar(50) NULL,
  [cFamily] nvarchar(50) NULL,
  [cWeight] nvarchar(50) NULL,
  [cWeightUOM] nvarchar(50) NULL,
  [cDimension] nvarchar(50) NULL,
  [cArea] nvarchar(50) NULL,
  [mAccuracy] nvarchar(max) NULL,
  [mUncertaintyNotes] nvarchar(max) NULL,
  [mReceivingNotes] nvarchar(max) NULL,
  [mNotes] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nTypeUID])
)
GO
CREATE TABLE [TypesEx] (
  [nTypeExUID] decimal(18,0) NOT NULL,
  [nTypeUID] decimal(18,0) NOT NULL DEFAULT (0),
  [cField1] nvarchar(50) NULL,
  [cField2] nvarchar(50) NULL,
  [cField3] nvarchar(50) NULL,
  [cField4] nvarchar(50) NULL,
  [cField5] nvarchar(50) NULL,
  [cField6] nvarchar(50) NULL,
  [cField7] nvarchar(50) NULL,
  [cField8] nvarchar(50) NULL,
  [cField9] nvarchar(50) NULL,
  [cField10] nvarchar(50) NULL,
  [tField1] datetime NULL,
  [tField2] datetime NULL,
  [tField3] datetime NULL,
  [tField4] datetime NULL,
  [tField5] datetime NULL,
  [nField1] decimal(18,2) NULL,
  [nField2] decimal(18,2) NULL,
  [nField3] decimal(18,6) NULL,
  [nField4] decimal(18,6) NULL,
  [nField5] decimal(18,6) NULL,
  [nField6] decimal(18,0) NULL,
  [nField7] decimal(18,0) NULL,
  [nField8] decimal(18,0) NULL,
  [nField9] decimal(18,0) NULL,
  [nField10] decimal(18,0) NULL,
  [lField1] int NULL,
  [lField2] int NULL,
  [lField3] int NULL,
  [lField4] int NULL,
  [lField5] int NULL,
  [lField6] int NULL,
  [lField7] int NULL,
  [lField8] int NULL,
  [lField9] int NULL,
  [lField10] int NULL,
  [mField1] nvarchar(max) NULL,
  [mField2] nvarchar(max) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nTypeExUID])
)
GO
CREATE TABLE [Units] (
  [nUnitUID] decimal(18,0) NOT NULL,
  [nUnitType] decimal(18,0) NOT NULL DEFAULT (0),
  [cUnitSymbol] nvarchar(50) NOT NULL DEFAULT (''),
  [cBaseUnit] nvarchar(50) NOT NULL DEFAULT (''),
  [cPrefix] nchar(1) NULL,
  [cAtTemperature] nvarchar(50) NULL,
  [cReferenceImpedence] nvarchar(50) NULL,
  [nCode] int NOT NULL DEFAULT (0),
  [nConversionFactor] decimal(25,6) NOT NULL DEFAULT (0),
  [nScale] decimal(18,6) NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nUnitUID])
)
GO
CREATE TABLE [Validations] (
  [nValidationUID] decimal(18,0) NOT NULL,
  [cFormName] nvarchar(50) NOT NULL DEFAULT (''),
  [cControlName] nvarchar(50) NOT NULL DEFAULT (''),
  [cProperty] nvarchar(50) NULL,
  [cFunctionName] nvarchar(50) NOT NULL DEFAULT (''),
  [cFocusControl] nvarchar(50) NULL,
  [nOrder] int NOT NULL DEFAULT (0),
  [cMessage] nvarchar(max) NULL,
  [cCode] nvarchar(max) NOT NULL DEFAULT (''),
  [cMode] nvarchar(50) NOT NULL DEFAULT (''),
  [lPromptType] int NULL,
  [lActive] int NOT NULL DEFAULT (1),
  [lDeleted] int NOT NULL DEFAULT (0),
  [lApproved] int NOT NULL DEFAULT (0),
  [lAdded] int NOT NULL DEFAULT (0),
  [nAddFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nAddUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tAddTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateFacilityUID] decimal(18,0) NOT NULL DEFAULT (0),
  [nUpdateUserUID] decimal(18,0) NOT NULL DEFAULT (0),
  [tUpdateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tMobileTime] datetime NOT NULL DEFAULT (GETDATE()),
  [tSystemUpdateTime] datetime NULL,
  [nImportUID] decimal(18,0) NULL,
  PRIMARY KEY ([nValidationUID])
)
GO
INSERT INTO [Users] ([nUserUID], [cFirstName], [cLastName], [cUsername], [cPassword], [lActive])
VALUES (1, N'System', N'Administrator', N'admin', N'3C8225217129303B3ECBE24330B0AAF3454BB022', 1)
GO
INSERT INTO [Facilities] ([nFacilityUID], [cFacilityName], [lActive]) VALUES (1, N'Main Facility', 1)
GO
INSERT INTO [FacilityUserLink] ([nFacilityUserLinkUID], [nFacilityUID], [nUserUID], [lDefault], [lActive]) VALUES (1, 1, 1, 1, 1)
GO
INSERT INTO [SecurityGroups] ([nSecurityGroupUID], [cGroupName], [lSystemGroup], [lActive]) VALUES (1, N'Administrators', 1, 1)
GO
INSERT INTO [SecurityGroupMembers] ([nSecurityGroupMemberUID], [nSecurityGroupUID], [nUserUID], [lActive]) VALUES (1, 1, 1, 1)
GO
INSERT INTO [SystemDefaults] ([nSystemDefaultUID], [cProperty], [cValue], [nOrder], [lActive])
VALUES (1, N'Login - Use Windows Authentication', N'False', 0, 0)
GO
INSERT INTO [Version] ([nVersionUID], [cVersion], [lActive]) VALUES (1, N'0.0.0.0', -1)
GO

-- ==== Screens: master page, menu and shared views ====
-- The main menu (Views/Shared/Site.Master): the label of each area and of each list screen, as the "Label"
-- property of model MainMenu. An area adds its own entries with its own rows (and an item(...) in Site.Master).
-- Numbered configuration rows (UCIData …) 900-999 are this block's.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) SELECT 900 + m.n, N'MainMenu', m.f, N'Label', m.l FROM (
  SELECT 1 AS n, N'mnuAssets' AS f, N'Assets' AS l UNION ALL
  SELECT 2, N'mnuAsset', N'Assets' UNION ALL
  SELECT 3, N'mnuAssetService', N'Asset Services' UNION ALL
  SELECT 4, N'mnuAccreditation', N'Accreditations' UNION ALL
  SELECT 5, N'mnuFacilities', N'Facilities' UNION ALL
  SELECT 6, N'mnuFacility', N'Facilities' UNION ALL
  SELECT 7, N'mnuContact', N'Contacts' UNION ALL
  SELECT 8, N'mnuAddress', N'Addresses' UNION ALL
  SELECT 9, N'mnuFacilityContactLink', N'Facility Contacts' UNION ALL
  SELECT 10, N'mnuFacilityJobLink', N'Facility Job Numbers' UNION ALL
  SELECT 11, N'mnuFacilityUserLink', N'Facility Users' UNION ALL
  SELECT 12, N'mnuUser', N'Users' UNION ALL
  SELECT 13, N'mnuUCI', N'Screen Configuration' UNION ALL
  SELECT 14, N'mnuReference', N'Reference Data' UNION ALL
  SELECT 15, N'mnuType', N'Types' UNION ALL
  SELECT 16, N'mnuCategory', N'Categories' UNION ALL
  SELECT 17, N'mnuSubCategory', N'Sub Categories' UNION ALL
  SELECT 18, N'mnuUnit', N'Units' UNION ALL
  SELECT 19, N'mnuServiceType', N'Service Types' UNION ALL
  SELECT 20, N'mnuTypeProcedureDefault', N'Type Procedure Defaults' UNION ALL
  SELECT 21, N'mnuAvailableComboData', N'Combo Data' UNION ALL
  SELECT 22, N'mnuSystemDefault', N'System Defaults' UNION ALL
  SELECT 23, N'mnuValidation', N'Validations' UNION ALL
  SELECT 24, N'mnuWork', N'Work Orders' UNION ALL
  SELECT 25, N'mnuCallSheet', N'Work Orders' UNION ALL
  SELECT 26, N'mnuCallSheetLog', N'Work Order Log' UNION ALL
  SELECT 27, N'mnuJobNumber', N'Job Numbers' UNION ALL
  SELECT 28, N'mnuToolAssignment', N'Tool Assignments' UNION ALL
  SELECT 29, N'mnuCalendar', N'Calendar' UNION ALL
  SELECT 30, N'mnuEscalation', N'Escalations' UNION ALL
  SELECT 31, N'mnuProcedures', N'Procedures' UNION ALL
  SELECT 32, N'mnuProcedure', N'Procedures' UNION ALL
  SELECT 33, N'mnuCommerce', N'Shipping and Commerce' UNION ALL
  SELECT 34, N'mnuShipment', N'Shipments' UNION ALL
  SELECT 35, N'mnuShipmentItem', N'Shipment Items' UNION ALL
  SELECT 36, N'mnuQuote', N'Quotes' UNION ALL
  SELECT 37, N'mnuEstimateItem', N'Estimate Items' UNION ALL
  SELECT 38, N'mnuPricing', N'Pricing' UNION ALL
  SELECT 39, N'mnuPart', N'Parts' UNION ALL
  SELECT 40, N'mnuReports', N'Reports and Files' UNION ALL
  SELECT 41, N'mnuProblemReport', N'Problem Reports' UNION ALL
  SELECT 42, N'mnuProblemReportFile', N'Problem Report Files' UNION ALL
  SELECT 43, N'mnuHelp', N'Help' UNION ALL
  SELECT 44, N'mnuAbout', N'About'
) AS m
GO
-- The list screens' paging bar (HtmlGridHelper.RenderGrid), in English.
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES
  (901, N'en', N'SHOWING_OF', N'Displaying {0} - {1} of {2}'),
  (902, N'en', N'NO_RECORDS_TO_DISPLAY', N'No records to display')
GO
-- The find screen (Views/Shared/Find.aspx). Its search rows and toolbar settings are the user's UserPreferences of
-- form frmFind for the context (saved by Find/UpdateUserPreferences): a search row names its context element and
-- holds the searched text in cValue and its flags in nValue1 (1 exact, 2 between, 4 starts with); a toolbar
-- setting is cControl ID_Barcode, ID_Remember or ID_ShowInactive with cValue 0 or 1.
CREATE PROCEDURE [dbo].[spl_FindScreens_GetSearchCriteria] @cContext nvarchar(max), @nUserUID decimal(18,0), @nCustomerUID decimal(18,0),
  @nLabUID decimal(18,0), @cLabType nvarchar(50), @cMode nvarchar(50)
AS
SELECT e.[nContextElementUID], e.[cValue], e.[cDefaultLabel], e.[cForm] AS [cForm_ContextElement], e.[cControl] AS [cControl_ContextElement],
  e.[cFormat], e.[nStyle], e.[nTextAlign], p.[cForm] AS [cForm_UserPreference], p.[cControl] AS [cControl_UserPreference],
  p.[cValue] AS [SearchValue], CAST(CASE WHEN ISNULL(p.[nValue1], 0) & 4 <> 0 THEN 1 ELSE 0 END AS int) AS [StartsWith],
  CAST(ISNULL(p.[nValue1], 0) & 3 AS int) AS [Exact], p.[nOrder]
FROM [UserPreferences] p
JOIN [ContextElements] e ON e.[nContextElementUID] = p.[nContextElementUID] AND e.[lDeleted] = 0 AND e.[lActive] <> 0
WHERE p.[cForm] = 'frmFind' AND p.[cContext] = @cContext AND p.[nUserUID] = @nUserUID AND p.[lDeleted] = 0 AND p.[lActive] <> 0
ORDER BY p.[nOrder]
GO
CREATE PROCEDURE [dbo].[spl_GetFindScreenSettings] @nUserUID decimal(18,1), @cContext nvarchar(200)
AS
SELECT [cControl], [cValue] FROM [UserPreferences]
WHERE [cForm] = 'frmFind' AND [cContext] = @cContext AND [nUserUID] = @nUserUID AND [cControl] IN ('ID_Barcode', 'ID_Remember', 'ID_ShowInactive')
  AND [lDeleted] = 0 AND [lActive] <> 0
GO
-- A context's default search rows: the fields whose links are marked default (Find/SetDefaultRows).
CREATE PROCEDURE [dbo].[spl_FindScreens_GetDefaultSearchCriteria] @cContext nvarchar(1000), @nCustomerUID decimal(18,0), @nLabUID decimal(18,0),
  @cLabType nvarchar(50), @cMode nvarchar(50)
AS
SELECT e.* FROM [Context] c
JOIN [ContextElementLink] l ON l.[nContextUID] = c.[nContextUID] AND l.[lDeleted] = 0 AND l.[lActive] <> 0 AND l.[lDefault] <> 0
JOIN [ContextElements] e ON e.[nContextElementUID] = l.[nContextElementUID] AND e.[lDeleted] = 0 AND e.[lActive] <> 0 AND e.[cProperty] = 'Field'
WHERE c.[cContext] = @cContext AND c.[lDeleted] = 0 AND c.[lActive] <> 0 AND (ISNULL(c.[cMode], '') = '' OR c.[cMode] = @cMode)
ORDER BY l.[nOrder]
GO
-- ==== end of Screens ====

-- ==== Grid and screen configuration ====
-- A grid context is one [Context] row (cContext is the name the code asks for), its [ContextElements] and one
-- [ContextElementLink] row per element (nOrder gives the column order). The element with cProperty 'SQL' holds the
-- grid's query in cValue: its result columns are named by the labels of the 'Field' elements, and [UID] is the row's
-- key (GridHelper pages on it and adds the UID column itself). Each 'Field' element is one column: cValue the column as the query writes it (a
-- table alias of two letters or more, so that GridHelper takes the column name as the field's name), cDefaultLabel
-- its header, nWidth its width (0 hides it). Links with lHidden -1 are left out of the Find screen's field list.
-- UIDs: a context's elements and links are numbered <context UID> * 100 + n. Contexts and other numbered
-- configuration rows (UCIData …) 1-99 are this block's; area N takes N00-N99.
CREATE FUNCTION [dbo].[udf_GetUCIGridByContext] (@cContext nvarchar(500), @nCustomerUID decimal(18,0), @nLabUID decimal(18,0), @cLabType nvarchar(50), @cMode nvarchar(50))
RETURNS TABLE
AS
RETURN (
  -- The query row first (GridHelper.GetContextQuery takes the first row), then the columns in their order.
  -- A context of the same name for the application mode is taken with those for every mode (cMode empty);
  -- no table ties a context to a customer or lab, so those parameters narrow nothing.
  SELECT TOP (2147483647) e.[nContextElementUID], e.[cProperty], e.[cValue], e.[cDefaultLabel], e.[nWidth], e.[cForm], e.[cControl],
    e.[cFormat], e.[nStyle], e.[nTextAlign], e.[nUCIDataUID], c.[nContextUID], c.[cContext], c.[cMode], l.[nContextElementLinkUID],
    l.[cOperator], l.[nOrder], l.[lHidden], l.[nActivation], l.[lDefault]
  FROM [Context] c
  JOIN [ContextElementLink] l ON l.[nContextUID] = c.[nContextUID] AND l.[lDeleted] = 0 AND l.[lActive] <> 0
  JOIN [ContextElements] e ON e.[nContextElementUID] = l.[nContextElementUID] AND e.[lDeleted] = 0 AND e.[lActive] <> 0
  WHERE c.[cContext] = @cContext AND c.[lDeleted] = 0 AND c.[lActive] <> 0 AND (ISNULL(c.[cMode], '') = '' OR c.[cMode] = @cMode)
  ORDER BY CASE WHEN e.[cProperty] = 'SQL' THEN 0 ELSE 1 END, l.[nOrder]
)
GO
CREATE PROCEDURE [dbo].[spl_GetRawGridSQLByContext] @cContext nvarchar(500)
AS
SELECT TOP (1) [cValue] AS [SQL] FROM [dbo].[udf_GetUCIGridByContext](@cContext, NULL, NULL, NULL, NULL) WHERE [cProperty] = 'SQL'
GO
CREATE PROCEDURE [dbo].[spl_GetActiveContextElementsForContext] @cContext nvarchar(50)
AS
SELECT e.[nContextElementUID], e.[cProperty], e.[cValue], e.[cFormat], e.[nStyle], e.[nTextAlign], l.[nContextElementLinkUID], l.[lDefault], l.[nOrder]
FROM [Context] c
JOIN [ContextElementLink] l ON l.[nContextUID] = c.[nContextUID] AND l.[lDeleted] = 0 AND l.[lActive] <> 0
JOIN [ContextElements] e ON e.[nContextElementUID] = l.[nContextElementUID] AND e.[lDeleted] = 0 AND e.[lActive] <> 0
WHERE c.[cContext] = @cContext AND c.[lDeleted] = 0 AND c.[lActive] <> 0
ORDER BY l.[nOrder]
GO
-- FindUnits: the units of measure (Unit/List, Unit/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (1, N'FindUnits')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (100, N'SQL', N'SELECT un.nUnitUID AS [UID], un.cUnitSymbol AS [Symbol], un.cPrefix AS [Prefix], un.cBaseUnit AS [Base Unit], un.nCode AS [Code], un.nConversionFactor AS [Conversion Factor], un.lActive AS [Active] FROM Units un WHERE un.lDeleted = 0 ORDER BY un.cUnitSymbol', NULL, NULL),
  (101, N'Field', N'un.cUnitSymbol', N'Symbol', 100),
  (102, N'Field', N'un.cPrefix', N'Prefix', 60),
  (103, N'Field', N'un.cBaseUnit', N'Base Unit', 100),
  (104, N'Field', N'un.nCode', N'Code', 60),
  (105, N'Field', N'un.nConversionFactor', N'Conversion Factor', 100),
  (106, N'Field', N'un.lActive', N'Active', 0),
  (107, N'Active', N'un.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (100, 1, 100, 0, -1), (101, 1, 101, 1, 0), (102, 1, 102, 2, 0), (103, 1, 103, 3, 0), (104, 1, 104, 4, 0),
  (105, 1, 105, 5, 0), (106, 1, 106, 6, -1), (107, 1, 107, 7, -1)
GO
-- FindAsset: the assets, with their facility (Asset/List, Asset/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (2, N'FindAsset')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (200, N'SQL', N'SELECT ast.nAssetUID AS [UID], ast.cID AS [Asset ID], ast.cBarcode AS [Barcode], ast.cDescription AS [Description], ast.cSerialNumber AS [Serial Number], ast.cModelNumber AS [Model Number], fac.cFacilityName AS [Facility], ast.cStatus AS [Status], ast.lActive AS [Active] FROM Assets ast LEFT JOIN Facilities fac ON fac.nFacilityUID = ast.nFacilityUID WHERE ast.lDeleted = 0 ORDER BY ast.cID', NULL, NULL),
  (201, N'Field', N'ast.cID', N'Asset ID', 100),
  (202, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (203, N'Field', N'ast.cDescription', N'Description', 200),
  (204, N'Field', N'ast.cSerialNumber', N'Serial Number', 100),
  (205, N'Field', N'ast.cModelNumber', N'Model Number', 100),
  (206, N'Field', N'fac.cFacilityName', N'Facility', 150),
  (207, N'Field', N'ast.cStatus', N'Status', 80),
  (208, N'Field', N'ast.lActive', N'Active', 0),
  (209, N'Active', N'ast.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (200, 2, 200, 0, -1), (201, 2, 201, 1, 0), (202, 2, 202, 2, 0), (203, 2, 203, 3, 0), (204, 2, 204, 4, 0), (205, 2, 205, 5, 0),
  (206, 2, 206, 6, 0), (207, 2, 207, 7, 0), (208, 2, 208, 8, -1), (209, 2, 209, 9, -1)
GO
-- Screen configuration: [UCIData] rows by model (the model class's name, as the edit screens' fields name their table)
-- and field; spl_GetScreenConfig reads Label, Tooltip, Visible, Enabled and ControlType, and a field without rows
-- takes its label and control from its name. 'Required' marks the fields the model's saving needs.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (1, N'Unit', N'cUnitSymbol', N'Required', N'True'),
  (2, N'Unit', N'cBaseUnit', N'Required', N'True'),
  (3, N'Unit', N'nCode', N'Required', N'True'),
  (4, N'Unit', N'nConversionFactor', N'Required', N'True'),
  (5, N'Asset', N'cBarcode', N'Required', N'True'),
  (6, N'Asset', N'nTypeUID', N'Required', N'True'),
  (7, N'Asset', N'nFacilityUID', N'Required', N'True')
GO
-- ==== end of Grid and screen configuration ====

-- ==== Area 1: Assets ====
-- The family tree an asset belongs to (AssetController.GetRelationshipTree): its top ancestor first, then each level of
-- children below it (nParentUID), level by level; at most 100 levels, so a loop of parents ends.
CREATE PROCEDURE [spl_Asset_Relationship_List] @nAssetUID decimal(18,0)
AS
WITH [up] ([nAssetUID], [nParentUID], [Level]) AS (
  SELECT a.[nAssetUID], a.[nParentUID], 0 FROM [Assets] a WHERE a.[nAssetUID] = @nAssetUID
  UNION ALL
  SELECT p.[nAssetUID], p.[nParentUID], u.[Level] + 1 FROM [Assets] p JOIN [up] u ON p.[nAssetUID] = u.[nParentUID]
  WHERE p.[lDeleted] = 0 AND u.[Level] < 100
), [tree] ([nAssetUID], [cBarcode], [Level], [nParentUID], [lActive]) AS (
  SELECT a.[nAssetUID], a.[cBarcode], 0, a.[nParentUID], a.[lActive] FROM [Assets] a
  WHERE a.[nAssetUID] = (SELECT TOP 1 [nAssetUID] FROM [up] ORDER BY [Level] DESC)
  UNION ALL
  SELECT c.[nAssetUID], c.[cBarcode], t.[Level] + 1, c.[nParentUID], c.[lActive] FROM [Assets] c JOIN [tree] t ON c.[nParentUID] = t.[nAssetUID]
  WHERE c.[lDeleted] = 0 AND t.[Level] < 100
) SELECT [nAssetUID], [cBarcode], [Level], [nParentUID], [lActive] FROM [tree] ORDER BY [Level], [cBarcode]
GO
-- A customer-portal user's facilities (NorbetraUser in the portal mode): those linked to the user's contact.
CREATE PROCEDURE [spl_Facilities_GetFacilitiesForPortalUser] @nUserUID decimal(18,0)
AS
SELECT DISTINCT f.[nFacilityUID], f.[cFacilityName], f.[cFacilityType], 0 AS lDefault,
  ISNULL(f.[cFacilityNumber], '') AS cFacilityNumber, ISNULL(f.[cDivision], '') AS cDivision
FROM [Contacts] c JOIN [FacilityContactLink] l ON l.[nContactUID] = c.[nContactUID] JOIN [Facilities] f ON f.[nFacilityUID] = l.[nFacilityUID]
WHERE c.[nUserUID] = @nUserUID AND c.[lDeleted] = 0 AND c.[lActive] <> 0 AND l.[lDeleted] = 0 AND l.[lActive] <> 0 AND f.[lDeleted] = 0
ORDER BY f.[cFacilityName]
GO
-- An asset with the names of what it points at (facilities, category, type, parent, inventory taker) and its type's
-- fields (cTy…): what vw_Assets and vw_AssetsWithServices show of it.
CREATE VIEW [vw_AssetDetails] AS
SELECT a.*,
  -- 'True' while the asset is on a shipment sent and not yet received
  CASE WHEN EXISTS (SELECT 1 FROM [ShipmentItems] si JOIN [Shipments] sh ON sh.[nShipmentUID] = si.[nShipmentUID]
    WHERE si.[nAssetUID] = a.[nAssetUID] AND si.[lDeleted] = 0 AND sh.[lDeleted] = 0 AND sh.[tShippedDate] IS NOT NULL AND sh.[tReceivedDate] IS NULL)
    THEN 'True' ELSE '' END AS cShipmentStatus,
  f.[cFacilityName], f.[cFacilityNumber], d.[cFacilityName] AS cDepartment, d.[cFacilityNumber] AS cDepartmentNumber,
  m.[cFacilityName] AS cManufacturer, c.[cDescription] AS cCategory, sc.[cDescription] AS cSubCategory,
  u.[cFirstName] + ' ' + u.[cLastName] AS cInventoryBy, p.[cBarcode] AS cParentBarcode, p.[cID] AS cParentID,
  mf.[cFacilityName] AS cMaintenanceFacName, mf.[cFacilityNumber] AS cMaintenanceFacNumber,
  af.[cFacilityName] AS cAssignedFacName, af.[cFacilityNumber] AS cAssignedFacNumber,
  zf.[cFacilityName] AS cAuthorizedFacName, zf.[cFacilityNumber] AS cAuthorizedFacNumber,
  t.[nTypeUID] AS nTyTypeUID, t.[nCategoryUID] AS nTyCategoryUID, t.[nSubCategoryUID] AS nTySubCategoryUID, t.[nImageUID] AS nTyImageUID,
  t.[nManufacturerUID] AS nTyManufacturerUID, t.[nItemCost] AS nTyItemCost, t.[nReplacementCost] AS nTyReplacementCost,
  t.[cModelNumber] AS cTyModelNumber, t.[cDescription] AS cTyDescription, t.[cPartNumber] AS cTyPartNumber, t.[cStockNumber] AS cTyStockNumber,
  t.[cAuthority] AS cTyAuthority, t.[cClass] AS cTyClass, t.[cFamily] AS cTyFamily, t.[cWeight] AS cTyWeight, t.[cWeightUOM] AS cTyWeightUOM,
  t.[cDimension] AS cTyDimension, t.[cArea] AS cTyArea, t.[mAccuracy] AS mTyAccuracy, t.[mUncertaintyNotes] AS mTyUncertaintyNotes,
  t.[mReceivingNotes] AS mTyReceivingNotes, t.[mNotes] AS mTyNotes, t.[lActive] AS lTyActive, t.[lDeleted] AS lTyDeleted,
  t.[lApproved] AS lTyApproved, t.[lAdded] AS lTyAdded, t.[nAddFacilityUID] AS nTyAddFacilityUID, t.[nAddUserUID] AS nTyAddUserUID,
  t.[tAddTime] AS tTyAddTime, t.[nUpdateFacilityUID] AS nTyUpdateFacilityUID, t.[nUpdateUserUID] AS nTyUpdateUserUID, t.[tUpdateTime] AS tTyUpdateTime,
  tc.[cDescription] AS cTyCategory, tsc.[cDescription] AS cTySubCategory, tm.[cFacilityName] AS cTyManufacturer,
  t.[mAccuracy] AS mTyAccuracyText, t.[mUncertaintyNotes] AS mTyUncertaintyNotesText, t.[mReceivingNotes] AS mTyReceivingNotesText, t.[mNotes] AS mTyNotesText,
  a.[mWarrantyInfo] AS mWarrantyInfoText, a.[mAccuracy] AS mAccuracyText, a.[mUncertaintyNotes] AS mUncertaintyNotesText, a.[mNotes] AS mNotesText
FROM [Assets] a
LEFT JOIN [Facilities] f ON f.[nFacilityUID] = a.[nFacilityUID]
LEFT JOIN [Facilities] d ON d.[nFacilityUID] = a.[nDepartmentUID]
LEFT JOIN [Facilities] m ON m.[nFacilityUID] = a.[nManufacturerUID]
LEFT JOIN [Facilities] mf ON mf.[nFacilityUID] = a.[nMaintenanceFacUID]
LEFT JOIN [Facilities] af ON af.[nFacilityUID] = a.[nAssignedFacUID]
LEFT JOIN [Facilities] zf ON zf.[nFacilityUID] = a.[nAuthorizedFacUID]
LEFT JOIN [Category] c ON c.[nCategoryUID] = a.[nCategoryUID]
LEFT JOIN [SubCategory] sc ON sc.[nSubCategoryUID] = a.[nSubCategoryUID]
LEFT JOIN [Users] u ON u.[nUserUID] = a.[nInventoryByUID]
LEFT JOIN [Assets] p ON p.[nAssetUID] = a.[nParentUID]
LEFT JOIN [Types] t ON t.[nTypeUID] = a.[nTypeUID]
LEFT JOIN [Category] tc ON tc.[nCategoryUID] = t.[nCategoryUID]
LEFT JOIN [SubCategory] tsc ON tsc.[nSubCategoryUID] = t.[nSubCategoryUID]
LEFT JOIN [Facilities] tm ON tm.[nFacilityUID] = t.[nManufacturerUID]
GO
-- An asset with its next service due: the active service with the earliest next date.
CREATE VIEW [vw_Assets] AS
SELECT d.*, st.[cServiceType] AS cNextMaintType, s.[cInterval], s.[cIntervalUOM], s.[tNextMaintDate]
FROM [vw_AssetDetails] d
LEFT JOIN [AssetServices] s ON s.[nAssetServiceUID] = (SELECT TOP 1 s2.[nAssetServiceUID] FROM [AssetServices] s2
  WHERE s2.[nAssetUID] = d.[nAssetUID] AND s2.[lDeleted] = 0 AND s2.[lActive] <> 0
  ORDER BY CASE WHEN s2.[tNextMaintDate] IS NULL THEN 1 ELSE 0 END, s2.[tNextMaintDate])
LEFT JOIN [ServiceTypes] st ON st.[nServiceTypeUID] = s.[nServiceTypeUID]
GO
-- The same asset once for each of its services (once, without service columns, when it has none).
CREATE VIEW [vw_AssetsWithServices] AS
SELECT d.*, d.[cParentID] AS ParentID,
  asv.[nAssetServiceUID], asv.[tMaintDate], asv.[tNextMaintDate], asv.[cInterval], asv.[cIntervalUOM], asv.[lActive] AS ASV_lActive,
  st.[nServiceTypeUID], st.[cServiceName], st.[cServiceType], st.[lRecalled], st.[lActive] AS ST_lActive
FROM [vw_AssetDetails] d
LEFT JOIN [AssetServices] asv ON asv.[nAssetUID] = d.[nAssetUID] AND asv.[lDeleted] = 0
LEFT JOIN [ServiceTypes] st ON st.[nServiceTypeUID] = asv.[nServiceTypeUID]
GO
-- Grid contexts (UIDs 100-199; elements and links <context UID> * 100 + n, as the grid block describes).
-- FindAssetServices: the asset services, with their asset and service type (AssetService/List, AssetService/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (100, N'FindAssetServices')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (10000, N'SQL', N'SELECT asv.nAssetServiceUID AS [UID], ast.cBarcode AS [Barcode], ast.cDescription AS [Asset], st.cServiceName AS [Service], st.cServiceType AS [Service Type], asv.cInterval AS [Interval], asv.cIntervalUOM AS [Interval Unit], asv.tMaintDate AS [Last Service], asv.tNextMaintDate AS [Next Service], asv.lActive AS [Active] FROM AssetServices asv JOIN Assets ast ON ast.nAssetUID = asv.nAssetUID LEFT JOIN ServiceTypes st ON st.nServiceTypeUID = asv.nServiceTypeUID WHERE asv.lDeleted = 0 ORDER BY ast.cBarcode, st.cServiceName', NULL, NULL),
  (10001, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (10002, N'Field', N'ast.cDescription', N'Asset', 160),
  (10003, N'Field', N'st.cServiceName', N'Service', 120),
  (10004, N'Field', N'st.cServiceType', N'Service Type', 100),
  (10005, N'Field', N'asv.cInterval', N'Interval', 60),
  (10006, N'Field', N'asv.cIntervalUOM', N'Interval Unit', 80),
  (10007, N'Field', N'asv.tMaintDate', N'Last Service', 90),
  (10008, N'Field', N'asv.tNextMaintDate', N'Next Service', 90),
  (10009, N'Field', N'asv.lActive', N'Active', 0),
  (10010, N'Active', N'asv.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (10000, 100, 10000, 0, -1), (10001, 100, 10001, 1, 0), (10002, 100, 10002, 2, 0), (10003, 100, 10003, 3, 0), (10004, 100, 10004, 4, 0), (10005, 100, 10005, 5, 0), (10006, 100, 10006, 6, 0), (10007, 100, 10007, 7, 0), (10008, 100, 10008, 8, 0), (10009, 100, 10009, 9, -1), (10010, 100, 10010, 10, -1)
GO
-- FindAccreditations: the accreditations (Accreditation/List, Accreditation/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (101, N'FindAccreditations')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (10100, N'SQL', N'SELECT acc.nAccreditationUID AS [UID], acc.cCode AS [Code], acc.cDescription AS [Description], acc.cType AS [Type], acc.tStartDate AS [Start Date], acc.tEndDate AS [End Date], acc.lActive AS [Active] FROM Accreditations acc WHERE acc.lDeleted = 0 ORDER BY acc.cCode', NULL, NULL),
  (10101, N'Field', N'acc.cCode', N'Code', 100),
  (10102, N'Field', N'acc.cDescription', N'Description', 220),
  (10103, N'Field', N'acc.cType', N'Type', 100),
  (10104, N'Field', N'acc.tStartDate', N'Start Date', 90),
  (10105, N'Field', N'acc.tEndDate', N'End Date', 90),
  (10106, N'Field', N'acc.lActive', N'Active', 0),
  (10107, N'Active', N'acc.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (10100, 101, 10100, 0, -1), (10101, 101, 10101, 1, 0), (10102, 101, 10102, 2, 0), (10103, 101, 10103, 3, 0), (10104, 101, 10104, 4, 0), (10105, 101, 10105, 5, 0), (10106, 101, 10106, 6, -1), (10107, 101, 10107, 7, -1)
GO
-- AssetLog: one asset's log, newest first (AssetLog/ViewLog; strReplace1 is the asset).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (102, N'AssetLog')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (10200, N'SQL', N'SELECT lg.nAssetLogUID AS [UID], lg.tLogDate AS [Date], lg.cChangedBy AS [Changed By], lg.cChangeNotes AS [Notes], lg.cPhysicalLocation AS [Location], lg.cDisposition AS [Disposition], lg.tNextMaintDate AS [Next Service] FROM AssetLog lg WHERE lg.lDeleted = 0 AND lg.nAssetUID = ''strReplace1'' ORDER BY lg.tLogDate DESC', NULL, NULL),
  (10201, N'Field', N'lg.tLogDate', N'Date', 90),
  (10202, N'Field', N'lg.cChangedBy', N'Changed By', 100),
  (10203, N'Field', N'lg.cChangeNotes', N'Notes', 240),
  (10204, N'Field', N'lg.cPhysicalLocation', N'Location', 100),
  (10205, N'Field', N'lg.cDisposition', N'Disposition', 100),
  (10206, N'Field', N'lg.tNextMaintDate', N'Next Service', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (10200, 102, 10200, 0, -1), (10201, 102, 10201, 1, 0), (10202, 102, 10202, 2, 0), (10203, 102, 10203, 3, 0), (10204, 102, 10204, 4, 0), (10205, 102, 10205, 5, 0), (10206, 102, 10206, 6, 0)
GO
-- AssetServicesOfAsset: one asset's services (the asset's edit screen; strReplace1 is the asset).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (103, N'AssetServicesOfAsset')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (10300, N'SQL', N'SELECT asv.nAssetServiceUID AS [UID], ast.cBarcode AS [Barcode], ast.cDescription AS [Asset], st.cServiceName AS [Service], st.cServiceType AS [Service Type], asv.cInterval AS [Interval], asv.cIntervalUOM AS [Interval Unit], asv.tMaintDate AS [Last Service], asv.tNextMaintDate AS [Next Service], asv.lActive AS [Active] FROM AssetServices asv JOIN Assets ast ON ast.nAssetUID = asv.nAssetUID LEFT JOIN ServiceTypes st ON st.nServiceTypeUID = asv.nServiceTypeUID WHERE asv.lDeleted = 0 AND asv.nAssetUID = ''strReplace1'' ORDER BY ast.cBarcode, st.cServiceName', NULL, NULL),
  (10301, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (10302, N'Field', N'ast.cDescription', N'Asset', 160),
  (10303, N'Field', N'st.cServiceName', N'Service', 120),
  (10304, N'Field', N'st.cServiceType', N'Service Type', 100),
  (10305, N'Field', N'asv.cInterval', N'Interval', 60),
  (10306, N'Field', N'asv.cIntervalUOM', N'Interval Unit', 80),
  (10307, N'Field', N'asv.tMaintDate', N'Last Service', 90),
  (10308, N'Field', N'asv.tNextMaintDate', N'Next Service', 90),
  (10309, N'Field', N'asv.lActive', N'Active', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (10300, 103, 10300, 0, -1), (10301, 103, 10301, 1, 0), (10302, 103, 10302, 2, 0), (10303, 103, 10303, 3, 0), (10304, 103, 10304, 4, 0), (10305, 103, 10305, 5, 0), (10306, 103, 10306, 6, 0), (10307, 103, 10307, 7, 0), (10308, 103, 10308, 8, 0), (10309, 103, 10309, 9, -1)
GO
-- CustomerRecall: the recall services of the portal user's assets due from strReplace1 up to strReplace2 (Asset/CustomerRecall and CustomerDelinquent).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (104, N'CustomerRecall')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (10400, N'SQL', N'SELECT asv.nAssetServiceUID AS [UID], ast.nAssetUID AS [Asset], ast.cBarcode AS [Barcode], ast.cID AS [Asset ID], ast.cDescription AS [Description], ast.cSerialNumber AS [Serial Number], fac.cFacilityName AS [Facility], st.cServiceName AS [Service], asv.tMaintDate AS [Last Service], asv.tNextMaintDate AS [Due] FROM AssetServices asv JOIN Assets ast ON ast.nAssetUID = asv.nAssetUID JOIN ServiceTypes st ON st.nServiceTypeUID = asv.nServiceTypeUID LEFT JOIN Facilities fac ON fac.nFacilityUID = ast.nFacilityUID WHERE asv.lDeleted = 0 AND asv.lActive <> 0 AND ast.lDeleted = 0 AND ast.lActive <> 0 AND st.lRecalled <> 0 AND ast.nFacilityUID IN (strFacilityList) AND asv.tNextMaintDate >= ''strReplace1'' AND asv.tNextMaintDate < ''strReplace2'' ORDER BY asv.tNextMaintDate', NULL, NULL),
  (10401, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (10402, N'Field', N'ast.cID', N'Asset ID', 100),
  (10403, N'Field', N'ast.cDescription', N'Description', 180),
  (10404, N'Field', N'ast.cSerialNumber', N'Serial Number', 100),
  (10405, N'Field', N'fac.cFacilityName', N'Facility', 140),
  (10406, N'Field', N'st.cServiceName', N'Service', 120),
  (10407, N'Field', N'asv.tMaintDate', N'Last Service', 90),
  (10408, N'Field', N'asv.tNextMaintDate', N'Due', 90),
  (10409, N'Field', N'ast.nAssetUID', N'Asset', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (10400, 104, 10400, 0, -1), (10401, 104, 10401, 1, 0), (10402, 104, 10402, 2, 0), (10403, 104, 10403, 3, 0), (10404, 104, 10404, 4, 0), (10405, 104, 10405, 5, 0), (10406, 104, 10406, 6, 0), (10407, 104, 10407, 7, 0), (10408, 104, 10408, 8, 0), (10409, 104, 10409, 9, -1)
GO
-- AssetWorkOrders: one asset's work orders, to pick those to combine (Asset/CombineWorkOrders; strReplace1 is the asset).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (105, N'AssetWorkOrders')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (10500, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], cs.cCallSheetType AS [Type], cs.cCallSheetStatus AS [Status], cs.tOpenDate AS [Opened], cs.tMaintDate AS [Service Date], cs.lClosed AS [Closed] FROM CallSheets cs WHERE cs.lDeleted = 0 AND cs.nAssetUID = ''strReplace1'' ORDER BY cs.nCallSheetUID', NULL, NULL),
  (10501, N'Field', N'cs.cCallSheetNumber', N'Work Order', 120),
  (10502, N'Field', N'cs.cCallSheetType', N'Type', 100),
  (10503, N'Field', N'cs.cCallSheetStatus', N'Status', 100),
  (10504, N'Field', N'cs.tOpenDate', N'Opened', 90),
  (10505, N'Field', N'cs.tMaintDate', N'Service Date', 90),
  (10506, N'Field', N'cs.lClosed', N'Closed', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (10500, 105, 10500, 0, -1), (10501, 105, 10501, 1, 0), (10502, 105, 10502, 2, 0), (10503, 105, 10503, 3, 0), (10504, 105, 10504, 4, 0), (10505, 105, 10505, 5, 0), (10506, 105, 10506, 6, -1)
GO
-- The customer portal's asset screens in the main menu (Site.Master shows them in that mode); UCIData UIDs 100-199.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (100, N'MainMenu', N'mnuCustomerRecall', N'Label', N'Assets Due for Recall'),
  (101, N'MainMenu', N'mnuCustomerDelinquent', N'Label', N'Delinquent Assets')
GO
-- ==== end of Area 1 ====

-- ==== Area 2: Facilities, contacts, users and security ====
GO
CREATE PROCEDURE [dbo].[spl_Facility_Relationship_List] @nFacilityUID decimal(18,1)
AS
BEGIN
  -- The facility tree that holds @nFacilityUID: its topmost ancestor first, then each level below it.
  WITH [Ancestors] ([nFacilityUID], [nParentFacilityUID]) AS (
    SELECT [nFacilityUID], [nParentFacilityUID] FROM [Facilities] WHERE [nFacilityUID] = @nFacilityUID
    UNION ALL
    SELECT f.[nFacilityUID], f.[nParentFacilityUID] FROM [Facilities] f JOIN [Ancestors] a ON f.[nFacilityUID] = a.[nParentFacilityUID]
  ), [Tree] ([nFacilityUID], [Level]) AS (
    SELECT a.[nFacilityUID], 0 FROM [Ancestors] a
    WHERE a.[nParentFacilityUID] IS NULL OR NOT EXISTS (SELECT 1 FROM [Facilities] p WHERE p.[nFacilityUID] = a.[nParentFacilityUID])
    UNION ALL
    SELECT f.[nFacilityUID], t.[Level] + 1 FROM [Facilities] f JOIN [Tree] t ON f.[nParentFacilityUID] = t.[nFacilityUID] WHERE f.[lDeleted] = 0
  ) SELECT f.[nFacilityUID], f.[cFacilityName], CAST(t.[Level] AS int) AS [Level], f.[nParentFacilityUID], f.[lActive]
  FROM [Tree] t JOIN [Facilities] f ON f.[nFacilityUID] = t.[nFacilityUID]
  ORDER BY t.[Level], f.[cFacilityName]
END
GO
CREATE PROCEDURE [dbo].[spl_GetSecurityGroupsForUser] @nUserUID decimal(18,2)
AS
BEGIN
  -- Every active security group, checked (1) where the user is a member of it.
  SELECT g.[cGroupName], g.[nSecurityGroupUID],
    CAST(CASE WHEN EXISTS (SELECT 1 FROM [SecurityGroupMembers] m WHERE m.[nSecurityGroupUID] = g.[nSecurityGroupUID]
      AND m.[nUserUID] = @nUserUID AND m.[lDeleted] = 0 AND m.[lActive] <> 0) THEN 1 ELSE 0 END AS int) AS [checked]
  FROM [SecurityGroups] g WHERE g.[lDeleted] = 0 AND g.[lActive] <> 0
  ORDER BY g.[cGroupName]
END
GO
CREATE PROCEDURE [dbo].[spl_GetComboDataValues] @Table nvarchar(250), @Column nvarchar(250), @FacilityUID decimal(18,2)
AS
BEGIN
  -- A drop-down's entries in their order: a facility's own when one is given, else the shared ones.
  SELECT a.[cText] FROM [ComboData] c JOIN [AvailableComboData] a ON a.[nAvailableComboDataUID] = c.[nAvailableComboDataUID]
  WHERE c.[cModel] = @Table AND c.[cField] = @Column AND c.[lDeleted] = 0 AND a.[lDeleted] = 0
    AND (c.[nFacilityUID] = @FacilityUID OR @FacilityUID IS NULL AND c.[nFacilityUID] IS NULL)
  ORDER BY c.[nOrder], a.[cText]
END
GO
CREATE PROCEDURE [dbo].[GetTranslatedComboData] @Table nvarchar(128), @Column nvarchar(128), @Locale nvarchar(20)
AS
BEGIN
  -- A drop-down's entries (the keys), each with its text in the locale where the Translations hold one, else the key.
  SELECT a.[cText] AS [cKey], IFNULL((SELECT MAX(CAST(t.[mValue] AS nvarchar(max))) FROM [Translations] t
      WHERE t.[cKey] = a.[cText] AND t.[cLocale] = @Locale AND t.[lDeleted] = 0), a.[cText]) AS [cValue], @Locale AS [cLocale]
  FROM [ComboData] c JOIN [AvailableComboData] a ON a.[nAvailableComboDataUID] = c.[nAvailableComboDataUID]
  WHERE c.[cModel] = @Table AND c.[cField] = @Column AND c.[lDeleted] = 0 AND a.[lDeleted] = 0
  ORDER BY c.[nOrder]
END
GO
-- The system groups the code names (Administrators is seeded above); groups added later are numbered from 100,
-- since those below 100 are the defaults that SecurityGroup/Edit keeps unchanged.
INSERT INTO [SecurityGroups] ([nSecurityGroupUID], [cGroupName], [lSystemGroup], [lActive]) VALUES (2, N'Configuration', 1, 1)
GO
-- The seeded administrator also holds the configuration right (NorbetraUser.CanConfigure).
INSERT INTO [SecurityGroupMembers] ([nSecurityGroupMemberUID], [nSecurityGroupUID], [nUserUID], [lActive]) VALUES (2, 2, 1, 1)
GO
INSERT INTO [SystemCounters] ([cLocationID], [cTableName], [cCurrentCount]) VALUES (N'', N'SecurityGroups', N'99')
GO
-- FindFacilities: the facilities (Facility/List, Facility/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (200, N'FindFacilities')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20000, N'SQL', N'SELECT fac.nFacilityUID AS [UID], fac.cFacilityName AS [Facility], fac.cFacilityNumber AS [Number], fac.cFacilityType AS [Type], fac.cDivision AS [Division], fac.cDistrict AS [District], fac.lActive AS [Active] FROM Facilities fac WHERE fac.lDeleted = 0 ORDER BY fac.cFacilityName', NULL, NULL),
  (20001, N'Field', N'fac.cFacilityName', N'Facility', 200),
  (20002, N'Field', N'fac.cFacilityNumber', N'Number', 100),
  (20003, N'Field', N'fac.cFacilityType', N'Type', 100),
  (20004, N'Field', N'fac.cDivision', N'Division', 100),
  (20005, N'Field', N'fac.cDistrict', N'District', 100),
  (20006, N'Field', N'fac.lActive', N'Active', 0),
  (20007, N'Active', N'fac.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20000, 200, 20000, 0, -1), (20001, 200, 20001, 1, 0), (20002, 200, 20002, 2, 0), (20003, 200, 20003, 3, 0), (20004, 200, 20004, 4, 0), (20005, 200, 20005, 5, 0), (20006, 200, 20006, 6, -1), (20007, 200, 20007, 7, -1)
GO
-- FindContacts: the contacts (Contact/List, Contact/Find, Contact/Select).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (201, N'FindContacts')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20100, N'SQL', N'SELECT con.nContactUID AS [UID], con.cFirstName AS [First Name], con.cLastName AS [Last Name], con.cType AS [Type], con.cPhone1 AS [Phone], con.cEmail1 AS [E-mail], con.cEmail2 AS [E-mail 2], con.lActive AS [Active] FROM Contacts con WHERE con.lDeleted = 0 ORDER BY con.cLastName, con.cFirstName', NULL, NULL),
  (20101, N'Field', N'con.cFirstName', N'First Name', 100),
  (20102, N'Field', N'con.cLastName', N'Last Name', 100),
  (20103, N'Field', N'con.cType', N'Type', 80),
  (20104, N'Field', N'con.cPhone1', N'Phone', 100),
  (20105, N'Field', N'con.cEmail1', N'E-mail', 150),
  (20106, N'Field', N'con.cEmail2', N'E-mail 2', 150),
  (20107, N'Field', N'con.lActive', N'Active', 0),
  (20108, N'Active', N'con.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20100, 201, 20100, 0, -1), (20101, 201, 20101, 1, 0), (20102, 201, 20102, 2, 0), (20103, 201, 20103, 3, 0), (20104, 201, 20104, 4, 0), (20105, 201, 20105, 5, 0), (20106, 201, 20106, 6, 0), (20107, 201, 20107, 7, -1), (20108, 201, 20108, 8, -1)
GO
-- FindAddress: the addresses, with their facility (Address/List, Address/Find); Address/Edit takes the facility's UID.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (202, N'FindAddress')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20200, N'SQL', N'SELECT adr.nAddressUID AS [UID], adr.nFacilityUID AS [Facility UID], fac.cFacilityName AS [Facility], adr.cType AS [Type], adr.cAddress1 AS [Address], adr.cCity AS [City], adr.cState AS [State], adr.cZip AS [Zip], adr.cCountry AS [Country], adr.lActive AS [Active] FROM Addresses adr LEFT JOIN Facilities fac ON fac.nFacilityUID = adr.nFacilityUID WHERE adr.lDeleted = 0 ORDER BY fac.cFacilityName, adr.cType', NULL, NULL),
  (20201, N'Field', N'fac.cFacilityName', N'Facility', 150),
  (20202, N'Field', N'adr.cType', N'Type', 80),
  (20203, N'Field', N'adr.cAddress1', N'Address', 150),
  (20204, N'Field', N'adr.cCity', N'City', 100),
  (20205, N'Field', N'adr.cState', N'State', 60),
  (20206, N'Field', N'adr.cZip', N'Zip', 60),
  (20207, N'Field', N'adr.cCountry', N'Country', 80),
  (20208, N'Field', N'adr.lActive', N'Active', 0),
  (20209, N'Active', N'adr.lActive', NULL, NULL),
  (20210, N'Field', N'adr.nFacilityUID', N'Facility UID', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20200, 202, 20200, 0, -1), (20201, 202, 20201, 1, 0), (20202, 202, 20202, 2, 0), (20203, 202, 20203, 3, 0), (20204, 202, 20204, 4, 0), (20205, 202, 20205, 5, 0), (20206, 202, 20206, 6, 0), (20207, 202, 20207, 7, 0), (20208, 202, 20208, 8, -1), (20209, 202, 20209, 9, -1), (20210, 202, 20210, 10, -1)
GO
-- FindFacilityJobLink: the job numbers linked to facilities (FacilityJobLink/List, FacilityJobLink/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (203, N'FindFacilityJobLink')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20300, N'SQL', N'SELECT fjl.nFacilityJobLinkUID AS [UID], fac.cFacilityName AS [Facility], job.cJobOrderNumber AS [Job Number], fjl.lDefault AS [Default], fjl.lActive AS [Active] FROM FacilityJobLink fjl LEFT JOIN Facilities fac ON fac.nFacilityUID = fjl.nFacilityUID LEFT JOIN JobNumbers job ON job.nJobNumberUID = fjl.nJobNumberUID WHERE fjl.lDeleted = 0 ORDER BY fac.cFacilityName, job.cJobOrderNumber', NULL, NULL),
  (20301, N'Field', N'fac.cFacilityName', N'Facility', 150),
  (20302, N'Field', N'job.cJobOrderNumber', N'Job Number', 100),
  (20303, N'Field', N'fjl.lDefault', N'Default', 60),
  (20304, N'Field', N'fjl.lActive', N'Active', 0),
  (20305, N'Active', N'fjl.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20300, 203, 20300, 0, -1), (20301, 203, 20301, 1, 0), (20302, 203, 20302, 2, 0), (20303, 203, 20303, 3, 0), (20304, 203, 20304, 4, -1), (20305, 203, 20305, 5, -1)
GO
-- FindUsers: the users (User/List, User/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (204, N'FindUsers')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20400, N'SQL', N'SELECT usr.nUserUID AS [UID], usr.cUsername AS [User Name], usr.cFirstName AS [First Name], usr.cLastName AS [Last Name], usr.cInitials AS [Initials], usr.cEmail1 AS [E-mail], usr.tLastLogin AS [Last Login], usr.lActive AS [Active] FROM Users usr WHERE usr.lDeleted = 0 ORDER BY usr.cUsername', NULL, NULL),
  (20401, N'Field', N'usr.cUsername', N'User Name', 100),
  (20402, N'Field', N'usr.cFirstName', N'First Name', 100),
  (20403, N'Field', N'usr.cLastName', N'Last Name', 100),
  (20404, N'Field', N'usr.cInitials', N'Initials', 60),
  (20405, N'Field', N'usr.cEmail1', N'E-mail', 150),
  (20406, N'Field', N'usr.tLastLogin', N'Last Login', 120),
  (20407, N'Field', N'usr.lActive', N'Active', 0),
  (20408, N'Active', N'usr.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20400, 204, 20400, 0, -1), (20401, 204, 20401, 1, 0), (20402, 204, 20402, 2, 0), (20403, 204, 20403, 3, 0), (20404, 204, 20404, 4, 0), (20405, 204, 20405, 5, 0), (20406, 204, 20406, 6, 0), (20407, 204, 20407, 7, -1), (20408, 204, 20408, 8, -1)
GO
-- FillGrdFacilityContactLink: a facility's contacts with their escalation values (strReplace1: the facility).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (205, N'FillGrdFacilityContactLink')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20500, N'SQL', N'SELECT fcl.nFacilityContactLinkUID AS [UID], con.nContactUID AS [Contact UID], con.cFirstName AS [First Name], con.cLastName AS [Last Name], con.cEmail2 AS [E-mail], fcl.cGroup AS [Group], fcl.nStartOffset AS [Start Offset], fcl.nEndOffset AS [End Offset], fcl.lEnableRecall AS [Recall] FROM FacilityContactLink fcl JOIN Contacts con ON con.nContactUID = fcl.nContactUID WHERE fcl.lDeleted = 0 AND con.lDeleted = 0 AND fcl.nFacilityUID = strReplace1 ORDER BY con.cLastName, con.cFirstName', NULL, NULL),
  (20501, N'Field', N'con.nContactUID', N'Contact UID', 0),
  (20502, N'Field', N'con.cFirstName', N'First Name', 100),
  (20503, N'Field', N'con.cLastName', N'Last Name', 100),
  (20504, N'Field', N'con.cEmail2', N'E-mail', 150),
  (20505, N'Field', N'fcl.cGroup', N'Group', 80),
  (20506, N'Field', N'fcl.nStartOffset', N'Start Offset', 80),
  (20507, N'Field', N'fcl.nEndOffset', N'End Offset', 80),
  (20508, N'Field', N'fcl.lEnableRecall', N'Recall', 60)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20500, 205, 20500, 0, -1), (20501, 205, 20501, 1, -1), (20502, 205, 20502, 2, 0), (20503, 205, 20503, 3, 0), (20504, 205, 20504, 4, 0), (20505, 205, 20505, 5, 0), (20506, 205, 20506, 6, 0), (20507, 205, 20507, 7, 0), (20508, 205, 20508, 8, 0)
GO
-- FindFacilityContactLink: the links of facilities and contacts, with their escalation values (FacilityContactLink/List, FacilityContactLink/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (206, N'FindFacilityContactLink')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20600, N'SQL', N'SELECT fcl.nFacilityContactLinkUID AS [UID], fac.cFacilityName AS [Facility], con.cFirstName AS [First Name], con.cLastName AS [Last Name], fcl.cGroup AS [Group], fcl.nStartOffset AS [Start Offset], fcl.nEndOffset AS [End Offset], fcl.lEnableRecall AS [Recall], fcl.lActive AS [Active] FROM FacilityContactLink fcl LEFT JOIN Facilities fac ON fac.nFacilityUID = fcl.nFacilityUID LEFT JOIN Contacts con ON con.nContactUID = fcl.nContactUID WHERE fcl.lDeleted = 0 ORDER BY fac.cFacilityName, con.cLastName', NULL, NULL),
  (20601, N'Field', N'fac.cFacilityName', N'Facility', 150),
  (20602, N'Field', N'con.cFirstName', N'First Name', 100),
  (20603, N'Field', N'con.cLastName', N'Last Name', 100),
  (20604, N'Field', N'fcl.cGroup', N'Group', 80),
  (20605, N'Field', N'fcl.nStartOffset', N'Start Offset', 80),
  (20606, N'Field', N'fcl.nEndOffset', N'End Offset', 80),
  (20607, N'Field', N'fcl.lEnableRecall', N'Recall', 60),
  (20608, N'Field', N'fcl.lActive', N'Active', 0),
  (20609, N'Active', N'fcl.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20600, 206, 20600, 0, -1), (20601, 206, 20601, 1, 0), (20602, 206, 20602, 2, 0), (20603, 206, 20603, 3, 0), (20604, 206, 20604, 4, 0), (20605, 206, 20605, 5, 0), (20606, 206, 20606, 6, 0), (20607, 206, 20607, 7, 0), (20608, 206, 20608, 8, -1), (20609, 206, 20609, 9, -1)
GO
-- FindFacilityUserLink: the links of facilities and users (FacilityUserLink/List, FacilityUserLink/Find, and a user's facilities on User/Edit).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (207, N'FindFacilityUserLink')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (20700, N'SQL', N'SELECT ful.nFacilityUserLinkUID AS [UID], ful.nUserUID AS [User UID], ful.nFacilityUID AS [Facility UID], fac.cFacilityName AS [Facility], usr.cUsername AS [User Name], usr.cFirstName AS [First Name], usr.cLastName AS [Last Name], ful.lDefault AS [Default], ful.lActive AS [Active] FROM FacilityUserLink ful LEFT JOIN Facilities fac ON fac.nFacilityUID = ful.nFacilityUID LEFT JOIN Users usr ON usr.nUserUID = ful.nUserUID WHERE ful.lDeleted = 0 ORDER BY usr.cUsername, fac.cFacilityName', NULL, NULL),
  (20701, N'Field', N'ful.nUserUID', N'User UID', 0),
  (20702, N'Field', N'fac.cFacilityName', N'Facility', 150),
  (20703, N'Field', N'usr.cUsername', N'User Name', 100),
  (20704, N'Field', N'usr.cFirstName', N'First Name', 100),
  (20705, N'Field', N'usr.cLastName', N'Last Name', 100),
  (20706, N'Field', N'ful.lDefault', N'Default', 60),
  (20707, N'Field', N'ful.lActive', N'Active', 0),
  (20708, N'Active', N'ful.lActive', NULL, NULL),
  (20709, N'Field', N'ful.nFacilityUID', N'Facility UID', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (20700, 207, 20700, 0, -1), (20701, 207, 20701, 1, -1), (20702, 207, 20702, 2, 0), (20703, 207, 20703, 3, 0), (20704, 207, 20704, 4, 0), (20705, 207, 20705, 5, 0), (20706, 207, 20706, 6, 0), (20707, 207, 20707, 7, -1), (20708, 207, 20708, 8, -1), (20709, 207, 20709, 9, -1)
GO
-- The main menu's entry for choosing the active facility (Views/Shared/Site.Master).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES (200, N'MainMenu', N'mnuSelectActiveFacility', N'Label', N'Active Facility')
GO
-- ==== end of Area 2 ====

-- ==== Area 3: Reference data and settings ====
-- How many assets are of a type (the Type screen tells before a change reaches them).
CREATE PROCEDURE [dbo].[spl_Types_GetAssetCount] @nTypeUID decimal(18,0) AS
BEGIN
  SELECT CAST(COUNT(*) AS int) AS [Count] FROM [Assets] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0
END
GO
-- A type is kept (1) while a record of another table points at it, or not found (2); its extended row (TypesEx) is
-- its own and goes with it (0).
CREATE PROCEDURE [dbo].[spl_Types_DELETE] @nTypeUID decimal(18,0), @nUpdateUserUID decimal(18,0), @nUpdateFacilityUID decimal(18,0), @retMsg tinyint OUTPUT AS
BEGIN
  IF NOT EXISTS (SELECT 1 FROM [Types] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0)
  BEGIN
    SET @retMsg = 2;
    RETURN
  END
  IF EXISTS (SELECT 1 FROM [Assets] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0) OR EXISTS (SELECT 1 FROM [CallSheets] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0)
    OR EXISTS (SELECT 1 FROM [EstimateItems] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0) OR EXISTS (SELECT 1 FROM [ProblemReports] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0)
    OR EXISTS (SELECT 1 FROM [ProcedureStandards] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0)
    OR EXISTS (SELECT 1 FROM [TypeProcedureDefaults] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0) OR EXISTS (SELECT 1 FROM [TypeFiles] WHERE [nTypeUID] = @nTypeUID AND [lDeleted] = 0)
  BEGIN
    SET @retMsg = 1;
    RETURN
  END
  UPDATE [TypesEx] SET [lDeleted] = 1, [nUpdateUserUID] = @nUpdateUserUID, [nUpdateFacilityUID] = @nUpdateFacilityUID, [tUpdateTime] = GETDATE() WHERE [nTypeUID] = @nTypeUID;
  UPDATE [Types] SET [lDeleted] = 1, [nUpdateUserUID] = @nUpdateUserUID, [nUpdateFacilityUID] = @nUpdateFacilityUID, [tUpdateTime] = GETDATE() WHERE [nTypeUID] = @nTypeUID;
  SET @retMsg = 0
END
GO
IF OBJECT_ID('AuditTables') IS NULL
CREATE TABLE [AuditTables] ([TableID] int NOT NULL PRIMARY KEY, [TableName] nvarchar(128) NOT NULL)
IF OBJECT_ID('AuditLog') IS NULL
CREATE TABLE [AuditLog] ([AuditLogID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TableID] int NOT NULL, [PostedDateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateUserUID] decimal(18,0) NULL, [Reason] nvarchar(max) NULL)
-- Above, unless already there: the audit trail's tables (filled by the database's audit triggers; no model maps them).
-- Cloning a type or a validation stamps the reason on the rows logged for its new records (AuditModel.UpdateReason).
GO
-- Grid contexts (see the grid block's header; this area's UIDs are 300-399).
-- FindType: the instrument types, with manufacturer, category and sub-category (Type/Find, Type/List).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (300, N'FindType')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30000, N'SQL', N'SELECT ty.nTypeUID AS [UID], mf.cFacilityName AS [Manufacturer], ty.cModelNumber AS [Model Number], ty.cDescription AS [Description], cat.cCategory AS [Category], sub.cSubCategory AS [Sub Category], ty.cPartNumber AS [Part Number], ty.lActive AS [Active] FROM Types ty LEFT JOIN Facilities mf ON mf.nFacilityUID = ty.nManufacturerUID LEFT JOIN (SELECT nCategoryUID, cDescription AS cCategory FROM Category) cat ON cat.nCategoryUID = ty.nCategoryUID LEFT JOIN (SELECT nSubCategoryUID, cDescription AS cSubCategory FROM SubCategory) sub ON sub.nSubCategoryUID = ty.nSubCategoryUID WHERE ty.lDeleted = 0 ORDER BY ty.cModelNumber', NULL, NULL),
  (30001, N'Field', N'mf.cFacilityName', N'Manufacturer', 150),
  (30002, N'Field', N'ty.cModelNumber', N'Model Number', 120),
  (30003, N'Field', N'ty.cDescription', N'Description', 200),
  (30004, N'Field', N'cat.cCategory', N'Category', 120),
  (30005, N'Field', N'sub.cSubCategory', N'Sub Category', 120),
  (30006, N'Field', N'ty.cPartNumber', N'Part Number', 100),
  (30007, N'Field', N'ty.lActive', N'Active', 0),
  (30008, N'Active', N'ty.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30000, 300, 30000, 0, -1), (30001, 300, 30001, 1, 0), (30002, 300, 30002, 2, 0), (30003, 300, 30003, 3, 0), (30004, 300, 30004, 4, 0),
  (30005, 300, 30005, 5, 0), (30006, 300, 30006, 6, 0), (30007, 300, 30007, 7, -1), (30008, 300, 30008, 8, -1)
GO
-- FillgrdProcedures: the procedure defaults of one type (strReplace1), in their order (the Type screen's grid).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (301, N'FillgrdProcedures')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30100, N'SQL', N'SELECT tpd.nTypeProcedureDefaultUID AS [UID], tpd.cMaintenanceType AS [Service], pr.cProcedureName AS [Procedure], tpd.nStandardTime AS [Standard Time], tpd.nStandardPrice AS [Standard Price], tpd.cInterval AS [Interval], tpd.cIntervalUOM AS [Interval UOM], tpd.cCertFormat AS [Cert Format] FROM TypeProcedureDefaults tpd LEFT JOIN Procedures pr ON pr.nProcedureUID = tpd.nProcedureUID WHERE tpd.nTypeUID = strReplace1 AND tpd.lDeleted = 0 ORDER BY tpd.nOrder', NULL, NULL),
  (30101, N'Field', N'tpd.cMaintenanceType', N'Service', 120),
  (30102, N'Field', N'pr.cProcedureName', N'Procedure', 200),
  (30103, N'Field', N'tpd.nStandardTime', N'Standard Time', 90),
  (30104, N'Field', N'tpd.nStandardPrice', N'Standard Price', 90),
  (30105, N'Field', N'tpd.cInterval', N'Interval', 70),
  (30106, N'Field', N'tpd.cIntervalUOM', N'Interval UOM', 90),
  (30107, N'Field', N'tpd.cCertFormat', N'Cert Format', 100)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30100, 301, 30100, 0, -1), (30101, 301, 30101, 1, 0), (30102, 301, 30102, 2, 0), (30103, 301, 30103, 3, 0), (30104, 301, 30104, 4, 0),
  (30105, 301, 30105, 5, 0), (30106, 301, 30106, 6, 0), (30107, 301, 30107, 7, 0)
GO
-- FindServiceTypes: the service names and the service type each belongs to (ServiceType/Find, ServiceType/List).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (302, N'FindServiceTypes')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30200, N'SQL', N'SELECT st.nServiceTypeUID AS [UID], st.cServiceName AS [Service Name], st.cServiceType AS [Service Type], st.lRecalled AS [Recalled], st.lActive AS [Active] FROM ServiceTypes st WHERE st.lDeleted = 0 ORDER BY st.cServiceName', NULL, NULL),
  (30201, N'Field', N'st.cServiceName', N'Service Name', 200),
  (30202, N'Field', N'st.cServiceType', N'Service Type', 150),
  (30203, N'Field', N'st.lRecalled', N'Recalled', 70),
  (30204, N'Field', N'st.lActive', N'Active', 0),
  (30205, N'Active', N'st.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30200, 302, 30200, 0, -1), (30201, 302, 30201, 1, 0), (30202, 302, 30202, 2, 0), (30203, 302, 30203, 3, 0), (30204, 302, 30204, 4, -1), (30205, 302, 30205, 5, -1)
GO
-- FindTypeProcedureDefaults: every type's procedure defaults (TypeProcedureDefault/Find, TypeProcedureDefault/List).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (303, N'FindTypeProcedureDefaults')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30300, N'SQL', N'SELECT tpd.nTypeProcedureDefaultUID AS [UID], ty.cModelNumber AS [Model Number], ty.cDescription AS [Type], tpd.cMaintenanceType AS [Service], pr.cProcedureName AS [Procedure], tpd.nStandardPrice AS [Standard Price], tpd.lActive AS [Active] FROM TypeProcedureDefaults tpd JOIN Types ty ON ty.nTypeUID = tpd.nTypeUID LEFT JOIN Procedures pr ON pr.nProcedureUID = tpd.nProcedureUID WHERE tpd.lDeleted = 0 ORDER BY ty.cModelNumber, tpd.nOrder', NULL, NULL),
  (30301, N'Field', N'ty.cModelNumber', N'Model Number', 120),
  (30302, N'Field', N'ty.cDescription', N'Type', 180),
  (30303, N'Field', N'tpd.cMaintenanceType', N'Service', 120),
  (30304, N'Field', N'pr.cProcedureName', N'Procedure', 180),
  (30305, N'Field', N'tpd.nStandardPrice', N'Standard Price', 90),
  (30306, N'Field', N'tpd.lActive', N'Active', 0),
  (30307, N'Active', N'tpd.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30300, 303, 30300, 0, -1), (30301, 303, 30301, 1, 0), (30302, 303, 30302, 2, 0), (30303, 303, 30303, 3, 0), (30304, 303, 30304, 4, 0),
  (30305, 303, 30305, 5, 0), (30306, 303, 30306, 6, -1), (30307, 303, 30307, 7, -1)
GO
-- FindQuickNotes: the quick notes and the field each is offered on (QuickNote/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (304, N'FindQuickNotes')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30400, N'SQL', N'SELECT qn.nQuickNoteUID AS [UID], qn.cNoteName AS [Name], qn.cControl AS [Field], qn.mNote AS [Note], qn.lActive AS [Active] FROM QuickNotes qn WHERE qn.lDeleted = 0 ORDER BY qn.cNoteName', NULL, NULL),
  (30401, N'Field', N'qn.cNoteName', N'Name', 150),
  (30402, N'Field', N'qn.cControl', N'Field', 120),
  (30403, N'Field', N'qn.mNote', N'Note', 300),
  (30404, N'Field', N'qn.lActive', N'Active', 0),
  (30405, N'Active', N'qn.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30400, 304, 30400, 0, -1), (30401, 304, 30401, 1, 0), (30402, 304, 30402, 2, 0), (30403, 304, 30403, 3, 0), (30404, 304, 30404, 4, -1), (30405, 304, 30405, 5, -1)
GO
-- FindSystemDefaults: the system defaults (SystemDefault/List through LocalizedAjaxContextGrid, whose filters on
-- cProperty and mNotes name the columns without a table alias).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (305, N'FindSystemDefaults')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30500, N'SQL', N'SELECT nSystemDefaultUID AS [UID], cProperty AS [Property], cValue AS [Value], mNotes AS [Notes], cAuthority AS [Authority], lActive AS [Active] FROM SystemDefaults WHERE lDeleted = 0 ORDER BY cProperty', NULL, NULL),
  (30501, N'Field', N'cProperty', N'Property', 250),
  (30502, N'Field', N'cValue', N'Value', 200),
  (30503, N'Field', N'mNotes', N'Notes', 300),
  (30504, N'Field', N'cAuthority', N'Authority', 100),
  (30505, N'Field', N'lActive', N'Active', 0),
  (30506, N'Active', N'lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30500, 305, 30500, 0, -1), (30501, 305, 30501, 1, 0), (30502, 305, 30502, 2, 0), (30503, 305, 30503, 3, 0), (30504, 305, 30504, 4, 0),
  (30505, 305, 30505, 5, -1), (30506, 305, 30506, 6, -1)
GO
-- FindCategory: the categories of every kind (Category/List, Category/Find, Category/Select).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (306, N'FindCategory')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30600, N'SQL', N'SELECT cat.nCategoryUID AS [UID], cat.cType AS [Type], cat.cDescription AS [Description], cat.cCode AS [Code], cat.nNumber AS [Number], cat.lActive AS [Active] FROM Category cat WHERE cat.lDeleted = 0 ORDER BY cat.cType, cat.cDescription', NULL, NULL),
  (30601, N'Field', N'cat.cType', N'Type', 100),
  (30602, N'Field', N'cat.cDescription', N'Description', 200),
  (30603, N'Field', N'cat.cCode', N'Code', 80),
  (30604, N'Field', N'cat.nNumber', N'Number', 80),
  (30605, N'Field', N'cat.lActive', N'Active', 0),
  (30606, N'Active', N'cat.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30600, 306, 30600, 0, -1), (30601, 306, 30601, 1, 0), (30602, 306, 30602, 2, 0), (30603, 306, 30603, 3, 0), (30604, 306, 30604, 4, 0), (30605, 306, 30605, 5, -1), (30606, 306, 30606, 6, -1)
GO
-- FindSubCategory: the sub-categories with their category (SubCategory/List, SubCategory/Find, SubCategory/Select).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (307, N'FindSubCategory')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30700, N'SQL', N'SELECT sub.nSubCategoryUID AS [UID], cat.cCategory AS [Category], cat.cType AS [Type], sub.cDescription AS [Description], sub.lActive AS [Active] FROM SubCategory sub LEFT JOIN (SELECT nCategoryUID, cDescription AS cCategory, cType FROM Category) cat ON cat.nCategoryUID = sub.nCategoryUID WHERE sub.lDeleted = 0 ORDER BY cat.cCategory, sub.cDescription', NULL, NULL),
  (30701, N'Field', N'cat.cCategory', N'Category', 200),
  (30702, N'Field', N'cat.cType', N'Type', 100),
  (30703, N'Field', N'sub.cDescription', N'Description', 200),
  (30704, N'Field', N'sub.lActive', N'Active', 0),
  (30705, N'Active', N'sub.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30700, 307, 30700, 0, -1), (30701, 307, 30701, 1, 0), (30702, 307, 30702, 2, 0), (30703, 307, 30703, 3, 0), (30704, 307, 30704, 4, -1), (30705, 307, 30705, 5, -1)
GO
-- FindAvailableComboData: the entries drop-down lists choose from (AvailableComboData/List, AvailableComboData/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (308, N'FindAvailableComboData')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30800, N'SQL', N'SELECT acd.nAvailableComboDataUID AS [UID], acd.cText AS [Text], acd.cItemData AS [Item Data], acd.lActive AS [Active] FROM AvailableComboData acd WHERE acd.lDeleted = 0 ORDER BY acd.cText', NULL, NULL),
  (30801, N'Field', N'acd.cText', N'Text', 250),
  (30802, N'Field', N'acd.cItemData', N'Item Data', 150),
  (30803, N'Field', N'acd.lActive', N'Active', 0),
  (30804, N'Active', N'acd.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30800, 308, 30800, 0, -1), (30801, 308, 30801, 1, 0), (30802, 308, 30802, 2, 0), (30803, 308, 30803, 3, -1), (30804, 308, 30804, 4, -1)
GO
-- FindValidation: the validation rules by form (Validation/List, Validation/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (309, N'FindValidation')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (30900, N'SQL', N'SELECT val.nValidationUID AS [UID], val.cFormName AS [Form], val.cControlName AS [Control], val.cFunctionName AS [Function], val.cCode AS [Code], val.cMode AS [Mode], val.cMessage AS [Message], val.lActive AS [Active] FROM Validations val WHERE val.lDeleted = 0 ORDER BY val.cFormName, val.nOrder', NULL, NULL),
  (30901, N'Field', N'val.cFormName', N'Form', 120),
  (30902, N'Field', N'val.cControlName', N'Control', 120),
  (30903, N'Field', N'val.cFunctionName', N'Function', 120),
  (30904, N'Field', N'val.cCode', N'Code', 150),
  (30905, N'Field', N'val.cMode', N'Mode', 70),
  (30906, N'Field', N'val.cMessage', N'Message', 250),
  (30907, N'Field', N'val.lActive', N'Active', 0),
  (30908, N'Active', N'val.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (30900, 309, 30900, 0, -1), (30901, 309, 30901, 1, 0), (30902, 309, 30902, 2, 0), (30903, 309, 30903, 3, 0), (30904, 309, 30904, 4, 0), (30905, 309, 30905, 5, 0), (30906, 309, 30906, 6, 0), (30907, 309, 30907, 7, -1), (30908, 309, 30908, 8, -1)
GO
-- FillgrdTypeFiles: the files attached to one type (strReplace1), on the Type screen.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (310, N'FillgrdTypeFiles')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (31000, N'SQL', N'SELECT tf.nTypeFileUID AS [UID], fl.cFileName AS [File Name], fl.cFileType AS [File Type], tf.lPrivate AS [Private] FROM TypeFiles tf JOIN Files fl ON fl.nFileUID = tf.nFileUID WHERE tf.nTypeUID = strReplace1 AND tf.lDeleted = 0 ORDER BY fl.cFileName', NULL, NULL),
  (31001, N'Field', N'fl.cFileName', N'File Name', 250),
  (31002, N'Field', N'fl.cFileType', N'File Type', 120),
  (31003, N'Field', N'tf.lPrivate', N'Private', 70)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (31000, 310, 31000, 0, -1), (31001, 310, 31001, 1, 0), (31002, 310, 31002, 2, 0), (31003, 310, 31003, 3, 0)
GO
-- The main menu's entries of this area's screens that are not lists (Views/Shared/Site.Master), as the "Label" of model MainMenu.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (300, N'MainMenu', N'mnuQuickNote', N'Label', N'Quick Notes'),
  (301, N'MainMenu', N'mnuExtendedData', N'Label', N'Extended Data'),
  (302, N'MainMenu', N'mnuSystemDefaultGrid', N'Label', N'System Defaults Grid'),
  (303, N'MainMenu', N'mnuConfig', N'Label', N'Field Configuration'),
  (304, N'MainMenu', N'mnuConfigMetCal', N'Label', N'Calibration Software Settings')
GO
-- Screen configuration: the fields this area's screens need before saving ("Required", as the grid block's header says).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (305, N'SubCategory', N'nCategoryUID', N'Required', N'True'),
  (306, N'SubCategory', N'cDescription', N'Required', N'True'),
  (307, N'Type', N'cModelNumber', N'Required', N'True'),
  (308, N'TypeProcedureDefault', N'cMaintenanceType', N'Required', N'True')
GO
-- ==== end of Area 3 ====

-- ==== Area 4: Work orders and scheduling ====
-- ---- Work orders: call sheets, their logs, parts and results, batch and bulk change (UIDs 400-449, 4000-4499) ----
-- A work order with its asset (and the asset's next service, from vw_Assets), its facilities, category, procedure
-- and type-procedure default, its people, job number, calendar task, attribute file and invoice (CallSheet/Edit,
-- RetrieveView, RetrieveRange, CustomerCallSheetView; ProblemReport/RetrieveViewCallSheet).
CREATE VIEW [vw_CallSheets] AS
SELECT cs.*,
  a.[cID], a.[cBarcode], a.[cModelNumber], a.[cSerialNumber], a.[cDescription], a.[cPhysicalLocation], a.[nQuantity] AS nAssetQuantity,
  a.[tNextMaintDate] AS tAssetNextMaintDate, a.[cNextMaintType], a.[cInterval] AS cAssetInterval, a.[cIntervalUOM] AS cAssetIntervalUOM,
  a.[nTypeUID] AS nAssetTypeUID, a.[cPartNumber] AS cAssetPartNumber, a.[cParentID], a.[cParentBarcode], a.[cManufacturer],
  ty.[cDescription] AS cTyDescription, ty.[cAuthority] AS cTyAuthority,
  f.[cFacilityName], f.[cFacilityNumber], CAST(NULL AS nvarchar(50)) AS RecallRule,
  d.[cFacilityName] AS cDepartment, d.[cFacilityNumber] AS cDepartmentNumber,
  w.[cFacilityName] AS cWorkingFacility, w.[cFacilityNumber] AS cWorkingFacilityNumber,
  o.[cFacilityName] AS cOwningLab, o.[cFacilityNumber] AS cOwningLabNumber,
  c.[cDescription] AS cCategory, sc.[cDescription] AS cSubCategory,
  p.[cProcedureName], p.[cProcedureNumber], p.[cAuthority],
  tpd.[cInterval] AS cTypeInterval, tpd.[cIntervalUOM] AS cTypeIntervalUOM, tpd.[cMaintenanceType], tpd.[nStandardTime], tpd.[nStandardPrice],
  tpd.[nProcedureUID] AS TPDnProcedureUID,
  at.[cFirstName] + ' ' + at.[cLastName] AS cAssignedTech, te.[cFirstName] + ' ' + te.[cLastName] AS cTechnician,
  qc.[cFirstName] + ' ' + qc.[cLastName] AS cQCApprovedBy, rb.[cFirstName] + ' ' + rb.[cLastName] AS cReturnedBy,
  s.[cFacilityName] AS cSubContractor, s.[cFacilityNumber] AS cSubContractorNumber,
  j.[cJobOrderNumber], j.[lLevelOfEffort], cal.[tTaskDueDate], att.[cFileName], inv.[cInvoiceNo], inv.[tInvoiceDate] AS tInvoicedate,
  cs.[mCallSheetNotes] AS mCallSheetNotesText, cs.[mAccuracyNotes] AS mAccuracyNotesText, cs.[mUncertaintyNotes] AS mUncertaintyNotesText,
  cs.[mSubContractorNotes] AS mSubContractorNotesText, cs.[mOOTNotes] AS mOOTNotesText, cs.[mStickerNotes] AS mStickerNotesText
FROM [CallSheets] cs
JOIN [vw_Assets] a ON a.[nAssetUID] = cs.[nAssetUID]
LEFT JOIN [Types] ty ON ty.[nTypeUID] = cs.[nTypeUID]
LEFT JOIN [Facilities] f ON f.[nFacilityUID] = cs.[nFacilityUID]
LEFT JOIN [Facilities] d ON d.[nFacilityUID] = cs.[nDepartmentUID]
LEFT JOIN [Facilities] w ON w.[nFacilityUID] = cs.[nWorkingFacilityUID]
LEFT JOIN [Facilities] o ON o.[nFacilityUID] = cs.[nOwningLabUID]
LEFT JOIN [Facilities] s ON s.[nFacilityUID] = cs.[nSubContractorUID]
LEFT JOIN [Category] c ON c.[nCategoryUID] = cs.[nCategoryUID]
LEFT JOIN [SubCategory] sc ON sc.[nSubCategoryUID] = cs.[nSubCategoryUID]
LEFT JOIN [Procedures] p ON p.[nProcedureUID] = cs.[nProcedureUID]
LEFT JOIN [TypeProcedureDefaults] tpd ON tpd.[nTypeProcedureDefaultUID] = cs.[nTypeProcedureDefaultUID]
LEFT JOIN [Users] at ON at.[nUserUID] = cs.[nAssignedTechUID]
LEFT JOIN [Users] te ON te.[nUserUID] = cs.[nTechnicianUID]
LEFT JOIN [Users] qc ON qc.[nUserUID] = cs.[nQCApprovedByUID]
LEFT JOIN [Users] rb ON rb.[nUserUID] = cs.[nReturnedByUID]
LEFT JOIN [JobNumbers] j ON j.[nJobNumberUID] = cs.[nJobNumberUID]
LEFT JOIN [Calendar] cal ON cal.[nCalendarUID] = cs.[nCalendarUID]
LEFT JOIN [CallSheetAttributes] att ON att.[nCallSheetAttributeUID] = cs.[nCallSheetAttributeUID]
LEFT JOIN [Invoices] inv ON inv.[nInvoiceUID] = cs.[nInvoiceUID]
GO
-- A work order's readings (CallSheet/ListReadings, HasAttributes, DeleteAttributes): those entered on its data sheet
-- (CallSheetReadings, no result yet) and the points of its processed results with their tolerance and statistics
-- (reading UID 0: no CallSheetReadings row). A view's column takes its type from the last part, whose point columns
-- are therefore those of empty joins.
CREATE VIEW [vw_CallSheetReadings] AS
SELECT CAST(0 AS decimal(18,0)) AS nCallSheetReadingUID, res.[nCallSheetUID], pt.[nTemplateItemUID], pt.[cPointLabel] AS cReadingName,
  pt.[cDesignation] AS cStepNumber, CAST(pt.[nReference] - tol.[nToleranceNegative] AS nvarchar(1051)) AS cMinimum,
  CAST(pt.[nReference] + tol.[nTolerancePositive] AS nvarchar(1051)) AS cMaximum, CAST(pt.[nReference] AS nvarchar(1051)) AS cNominal,
  CAST(pt.[nUUT] AS nvarchar(1051)) AS cAsFound, CAST(pt.[nUUT] AS nvarchar(1051)) AS cAsLeft, pt.[cRemarks] AS cItemNote,
  pt.[cFunctionSelectCode] AS cMeasurementType, NULL AS cMinimumAdj, NULL AS cMaximumAdj, CAST(pt.[nPointOrdinal] AS int) AS nOrder,
  pt.[cPointPassFailStatus] AS cFoundInTolerance, pt.[cPointPassFailStatus] AS cLeftInTolerance, pt.[lHeader], pt.[tAddTime],
  res.[nCallSheetResultUID], pt.[nPointUID], st.[nPointStatisticUID], tol.[nPointToleranceUID]
FROM [Points] pt
JOIN [CallSheetResults] res ON res.[nCallSheetResultUID] = pt.[nCallSheetResultUID] AND res.[lDeleted] = 0 AND res.[lActive] <> 0
LEFT JOIN [PointTolerances] tol ON tol.[nPointToleranceUID] = (SELECT MIN(t2.[nPointToleranceUID]) FROM [PointTolerances] t2 WHERE t2.[nPointUID] = pt.[nPointUID] AND t2.[lDeleted] = 0)
LEFT JOIN [PointStatistics] st ON st.[nPointStatisticUID] = (SELECT MIN(s2.[nPointStatisticUID]) FROM [PointStatistics] s2 WHERE s2.[nPointUID] = pt.[nPointUID] AND s2.[lDeleted] = 0)
WHERE pt.[lDeleted] = 0 AND pt.[lActive] <> 0
UNION ALL
SELECT r.[nCallSheetReadingUID], r.[nCallSheetUID], r.[nTemplateItemUID], r.[cReadingName], r.[cStepNumber], r.[cMinimum], r.[cMaximum],
  r.[cNominal], r.[cAsFound], r.[cAsLeft], r.[cItemNote], r.[cMeasurementType], r.[cMinimumAdj], r.[cMaximumAdj], r.[nOrder],
  r.[cFoundInTolerance], r.[cLeftInTolerance], r.[lHeader], r.[tAddTime], np.[nCallSheetResultUID], np.[nPointUID], ns.[nPointStatisticUID],
  nt.[nPointToleranceUID]
FROM [CallSheetReadings] r
LEFT JOIN [Points] np ON 1 = 0
LEFT JOIN [PointStatistics] ns ON 1 = 0
LEFT JOIN [PointTolerances] nt ON 1 = 0
WHERE r.[lDeleted] = 0 AND r.[lActive] <> 0
GO
-- The default procedures of a type for a service (vw_CallSheet.nDefaultProcedureUID, receiving, estimates): its
-- type-procedure defaults whose maintenance type is the service's name, or, given a service type, the name of a
-- service of that type; in their order.
CREATE PROCEDURE [dbo].[spl_GetDefaultProcedure] @nTypeUID decimal(18,0), @cServiceName varchar(50), @cServiceType varchar(50)
AS
SELECT tpd.[cInterval], tpd.[cIntervalUOM], tpd.[cMaintenanceType], tpd.[nStandardTime], tpd.[nStandardPrice], p.[cProcedureName],
  p.[cProcedureNumber], tpd.[nProcedureUID], tpd.[nTypeProcedureDefaultUID]
FROM [TypeProcedureDefaults] tpd
JOIN [Procedures] p ON p.[nProcedureUID] = tpd.[nProcedureUID] AND p.[lDeleted] = 0
WHERE tpd.[nTypeUID] = @nTypeUID AND tpd.[lDeleted] = 0 AND tpd.[lActive] <> 0
  AND (tpd.[cMaintenanceType] = @cServiceName OR (ISNULL(@cServiceType, '') <> '' AND tpd.[cMaintenanceType] IN
    (SELECT st.[cServiceName] FROM [ServiceTypes] st WHERE st.[cServiceType] = @cServiceType AND st.[lDeleted] = 0)))
ORDER BY tpd.[nOrder], tpd.[nTypeProcedureDefaultUID]
GO
-- How often a standard was used on work orders serviced from tMaintDate up to tNextMaintDate (CallSheet/CheckForOverdueAssets).
CREATE PROCEDURE [dbo].[spl_GetStandardUseCount] @nAssetUID decimal(18,0), @tMaintDate datetime, @tNextMaintDate datetime, @UseCount int OUTPUT
AS
BEGIN
  SET @UseCount = (SELECT COUNT(*) FROM [CallSheetStandardLink] sl
    JOIN [CallSheets] cs ON cs.[nCallSheetUID] = sl.[nCallSheetUID] AND cs.[lDeleted] = 0
    WHERE sl.[nAssetUID] = @nAssetUID AND sl.[lDeleted] = 0 AND sl.[lActive] <> 0
      AND cs.[tMaintDate] >= @tMaintDate AND (@tNextMaintDate IS NULL OR cs.[tMaintDate] <= @tNextMaintDate))
END
GO
-- Grid contexts (UIDs 400-449; elements and links <context UID> * 100 + n).
-- FindCallSheet: the work orders with their asset and facility (CallSheet/List, CallSheet/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (400, N'FindCallSheet')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40000, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], ast.cBarcode AS [Barcode], ast.cDescription AS [Description], fac.cFacilityName AS [Facility], cs.cCallSheetType AS [Type], cs.cCallSheetStatus AS [Status], cs.tOpenDate AS [Opened], cs.tRequiredDate AS [Required], cs.tMaintDate AS [Service Date], cs.lActive AS [Active] FROM CallSheets cs LEFT JOIN Assets ast ON ast.nAssetUID = cs.nAssetUID LEFT JOIN Facilities fac ON fac.nFacilityUID = cs.nFacilityUID WHERE cs.lDeleted = 0 ORDER BY cs.nCallSheetUID DESC', NULL, NULL),
  (40001, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (40002, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (40003, N'Field', N'ast.cDescription', N'Description', 180),
  (40004, N'Field', N'fac.cFacilityName', N'Facility', 140),
  (40005, N'Field', N'cs.cCallSheetType', N'Type', 100),
  (40006, N'Field', N'cs.cCallSheetStatus', N'Status', 90),
  (40007, N'Field', N'cs.tOpenDate', N'Opened', 90),
  (40008, N'Field', N'cs.tRequiredDate', N'Required', 90),
  (40009, N'Field', N'cs.tMaintDate', N'Service Date', 90),
  (40010, N'Field', N'cs.lActive', N'Active', 0),
  (40011, N'Active', N'cs.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40000, 400, 40000, 0, -1), (40001, 400, 40001, 1, 0), (40002, 400, 40002, 2, 0), (40003, 400, 40003, 3, 0), (40004, 400, 40004, 4, 0), (40005, 400, 40005, 5, 0),
  (40006, 400, 40006, 6, 0), (40007, 400, 40007, 7, 0), (40008, 400, 40008, 8, 0), (40009, 400, 40009, 9, 0), (40010, 400, 40010, 10, -1), (40011, 400, 40011, 11, -1)
GO
-- FindCallSheetLog: the work orders' log entries, newest first (CallSheetLog/List, CallSheetLog/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (401, N'FindCallSheetLog')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40100, N'SQL', N'SELECT lg.nCallSheetLogUID AS [UID], cs.cCallSheetNumber AS [Work Order], lg.tDate AS [Date], lg.cStatus AS [Status], lg.cType AS [Type], lg.cLocation AS [Location], usr.cUsername AS [User], lg.mLogNote AS [Log Note], lg.lActive AS [Active] FROM CallSheetLog lg JOIN CallSheets cs ON cs.nCallSheetUID = lg.nCallSheetUID LEFT JOIN Users usr ON usr.nUserUID = lg.nUserUID WHERE lg.lDeleted = 0 ORDER BY lg.tDate DESC', NULL, NULL),
  (40101, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (40102, N'Field', N'lg.tDate', N'Date', 90),
  (40103, N'Field', N'lg.cStatus', N'Status', 100),
  (40104, N'Field', N'lg.cType', N'Type', 80),
  (40105, N'Field', N'lg.cLocation', N'Location', 100),
  (40106, N'Field', N'usr.cUsername', N'User', 90),
  (40107, N'Field', N'lg.mLogNote', N'Log Note', 260),
  (40108, N'Field', N'lg.lActive', N'Active', 0),
  (40109, N'Active', N'lg.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40100, 401, 40100, 0, -1), (40101, 401, 40101, 1, 0), (40102, 401, 40102, 2, 0), (40103, 401, 40103, 3, 0), (40104, 401, 40104, 4, 0),
  (40105, 401, 40105, 5, 0), (40106, 401, 40106, 6, 0), (40107, 401, 40107, 7, 0), (40108, 401, 40108, 8, -1), (40109, 401, 40109, 9, -1)
GO
-- FindCallSheetPartsLink: the parts used on work orders (CallSheetPartsLink/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (402, N'FindCallSheetPartsLink')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40200, N'SQL', N'SELECT pl.nCallSheetPartLinkUID AS [UID], cs.cCallSheetNumber AS [Work Order], prt.cPartNumber AS [Part Number], prt.cDescription AS [Part], pl.tUsedDate AS [Used], pl.nQuantity AS [Quantity], pl.nCost AS [Cost], pl.lActive AS [Active] FROM CallSheetPartsLink pl JOIN CallSheets cs ON cs.nCallSheetUID = pl.nCallSheetUID LEFT JOIN Parts prt ON prt.nPartUID = pl.nPartUID WHERE pl.lDeleted = 0 ORDER BY pl.tUsedDate DESC', NULL, NULL),
  (40201, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (40202, N'Field', N'prt.cPartNumber', N'Part Number', 100),
  (40203, N'Field', N'prt.cDescription', N'Part', 180),
  (40204, N'Field', N'pl.tUsedDate', N'Used', 90),
  (40205, N'Field', N'pl.nQuantity', N'Quantity', 70),
  (40206, N'Field', N'pl.nCost', N'Cost', 70),
  (40207, N'Field', N'pl.lActive', N'Active', 0),
  (40208, N'Active', N'pl.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40200, 402, 40200, 0, -1), (40201, 402, 40201, 1, 0), (40202, 402, 40202, 2, 0), (40203, 402, 40203, 3, 0), (40204, 402, 40204, 4, 0),
  (40205, 402, 40205, 5, 0), (40206, 402, 40206, 6, 0), (40207, 402, 40207, 7, -1), (40208, 402, 40208, 8, -1)
GO
-- CallSheetLogOfCallSheet, CallSheetPartsOfCallSheet, CallSheetResultsOfCallSheet, CallSheetStandardsOfCallSheet:
-- one work order's log, parts, results and standards (the work order's screen; strReplace1 is the work order).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (403, N'CallSheetLogOfCallSheet'), (404, N'CallSheetPartsOfCallSheet'),
  (405, N'CallSheetResultsOfCallSheet'), (406, N'CallSheetStandardsOfCallSheet')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40300, N'SQL', N'SELECT lg.nCallSheetLogUID AS [UID], lg.tDate AS [Date], lg.cStatus AS [Status], lg.cType AS [Type], lg.cLocation AS [Location], usr.cUsername AS [User], lg.mLogNote AS [Log Note] FROM CallSheetLog lg LEFT JOIN Users usr ON usr.nUserUID = lg.nUserUID WHERE lg.lDeleted = 0 AND lg.nCallSheetUID = ''strReplace1'' ORDER BY lg.tDate DESC', NULL, NULL),
  (40301, N'Field', N'lg.tDate', N'Date', 90),
  (40302, N'Field', N'lg.cStatus', N'Status', 100),
  (40303, N'Field', N'lg.cType', N'Type', 80),
  (40304, N'Field', N'lg.cLocation', N'Location', 100),
  (40305, N'Field', N'usr.cUsername', N'User', 90),
  (40306, N'Field', N'lg.mLogNote', N'Log Note', 300),
  (40400, N'SQL', N'SELECT pl.nCallSheetPartLinkUID AS [UID], prt.cPartNumber AS [Part Number], prt.cDescription AS [Part], pl.tUsedDate AS [Used], pl.nQuantity AS [Quantity], pl.nCost AS [Cost] FROM CallSheetPartsLink pl LEFT JOIN Parts prt ON prt.nPartUID = pl.nPartUID WHERE pl.lDeleted = 0 AND pl.nCallSheetUID = ''strReplace1'' ORDER BY pl.tUsedDate DESC', NULL, NULL),
  (40401, N'Field', N'prt.cPartNumber', N'Part Number', 100),
  (40402, N'Field', N'prt.cDescription', N'Part', 200),
  (40403, N'Field', N'pl.tUsedDate', N'Used', 90),
  (40404, N'Field', N'pl.nQuantity', N'Quantity', 70),
  (40405, N'Field', N'pl.nCost', N'Cost', 70),
  (40500, N'SQL', N'SELECT res.nCallSheetResultUID AS [UID], res.nCallSheetResultOrdinal AS [Run], res.cDescription AS [Description], res.cStatus AS [Status], res.cDataOrigin AS [Origin], res.tStartTime AS [Started], res.tEndTime AS [Ended], (SELECT COUNT(*) FROM Points pt WHERE pt.nCallSheetResultUID = res.nCallSheetResultUID AND pt.lDeleted = 0) AS [Points] FROM CallSheetResults res WHERE res.lDeleted = 0 AND res.nCallSheetUID = ''strReplace1'' ORDER BY res.nCallSheetResultOrdinal', NULL, NULL),
  (40501, N'Field', N'res.nCallSheetResultOrdinal', N'Run', 50),
  (40502, N'Field', N'res.cDescription', N'Description', 180),
  (40503, N'Field', N'res.cStatus', N'Status', 80),
  (40504, N'Field', N'res.cDataOrigin', N'Origin', 90),
  (40505, N'Field', N'res.tStartTime', N'Started', 110),
  (40506, N'Field', N'res.tEndTime', N'Ended', 110),
  (40507, N'Field', N'(SELECT COUNT(*) FROM Points pt WHERE pt.nCallSheetResultUID = res.nCallSheetResultUID AND pt.lDeleted = 0)', N'Points', 60),
  (40600, N'SQL', N'SELECT sl.nCallSheetStandardLinkUID AS [UID], ast.cBarcode AS [Barcode], ast.cID AS [Asset ID], ast.cDescription AS [Description], sl.tMaintDate AS [Last Service], sl.tMaintNextDate AS [Due] FROM CallSheetStandardLink sl JOIN Assets ast ON ast.nAssetUID = sl.nAssetUID WHERE sl.lDeleted = 0 AND sl.lActive <> 0 AND sl.nCallSheetUID = ''strReplace1'' ORDER BY ast.cBarcode', NULL, NULL),
  (40601, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (40602, N'Field', N'ast.cID', N'Asset ID', 100),
  (40603, N'Field', N'ast.cDescription', N'Description', 200),
  (40604, N'Field', N'sl.tMaintDate', N'Last Service', 90),
  (40605, N'Field', N'sl.tMaintNextDate', N'Due', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40300, 403, 40300, 0, -1), (40301, 403, 40301, 1, 0), (40302, 403, 40302, 2, 0), (40303, 403, 40303, 3, 0), (40304, 403, 40304, 4, 0), (40305, 403, 40305, 5, 0), (40306, 403, 40306, 6, 0),
  (40400, 404, 40400, 0, -1), (40401, 404, 40401, 1, 0), (40402, 404, 40402, 2, 0), (40403, 404, 40403, 3, 0), (40404, 404, 40404, 4, 0), (40405, 404, 40405, 5, 0),
  (40500, 405, 40500, 0, -1), (40501, 405, 40501, 1, 0), (40502, 405, 40502, 2, 0), (40503, 405, 40503, 3, 0), (40504, 405, 40504, 4, 0), (40505, 405, 40505, 5, 0), (40506, 405, 40506, 6, 0), (40507, 405, 40507, 7, 0),
  (40600, 406, 40600, 0, -1), (40601, 406, 40601, 1, 0), (40602, 406, 40602, 2, 0), (40603, 406, 40603, 3, 0), (40604, 406, 40604, 4, 0), (40605, 406, 40605, 5, 0)
GO
-- FillgrdCallSheetBatch: the work orders of a batch (CallSheet/Batch, RefreshBatchGrid; strReplace1 is their UIDs, comma-separated).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (407, N'FillgrdCallSheetBatch')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40700, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], ast.cBarcode AS [Barcode], ast.cDescription AS [Description], cs.cCallSheetType AS [Type], cs.cCallSheetStatus AS [Status], cs.tMaintDate AS [Service Date] FROM CallSheets cs LEFT JOIN Assets ast ON ast.nAssetUID = cs.nAssetUID WHERE cs.lDeleted = 0 AND cs.nCallSheetUID IN (strReplace1) ORDER BY cs.cCallSheetNumber', NULL, NULL),
  (40701, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (40702, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (40703, N'Field', N'ast.cDescription', N'Description', 200),
  (40704, N'Field', N'cs.cCallSheetType', N'Type', 100),
  (40705, N'Field', N'cs.cCallSheetStatus', N'Status', 100),
  (40706, N'Field', N'cs.tMaintDate', N'Service Date', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40700, 407, 40700, 0, -1), (40701, 407, 40701, 1, 0), (40702, 407, 40702, 2, 0), (40703, 407, 40703, 3, 0), (40704, 407, 40704, 4, 0), (40705, 407, 40705, 5, 0), (40706, 407, 40706, 6, 0)
GO
-- GetGeneralResults: a result's points in their order (CallSheetResult/LoadResultViewContext; strReplace1 is the result).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (408, N'GetGeneralResults')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40800, N'SQL', N'SELECT pt.nPointUID AS [UID], pt.nPointOrdinal AS [Point], pt.cPointLabel AS [Label], pt.cPointDescription AS [Description], pt.nReference AS [Reference], pt.nUUT AS [UUT], pt.cPointPassFailStatus AS [Pass/Fail], pt.cRemarks AS [Remarks] FROM Points pt WHERE pt.lDeleted = 0 AND pt.nCallSheetResultUID = ''strReplace1'' ORDER BY pt.nPointOrdinal', NULL, NULL),
  (40801, N'Field', N'pt.nPointOrdinal', N'Point', 50),
  (40802, N'Field', N'pt.cPointLabel', N'Label', 100),
  (40803, N'Field', N'pt.cPointDescription', N'Description', 200),
  (40804, N'Field', N'pt.nReference', N'Reference', 90),
  (40805, N'Field', N'pt.nUUT', N'UUT', 90),
  (40806, N'Field', N'pt.cPointPassFailStatus', N'Pass/Fail', 70),
  (40807, N'Field', N'pt.cRemarks', N'Remarks', 160)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40800, 408, 40800, 0, -1), (40801, 408, 40801, 1, 0), (40802, 408, 40802, 2, 0), (40803, 408, 40803, 3, 0), (40804, 408, 40804, 4, 0), (40805, 408, 40805, 5, 0), (40806, 408, 40806, 6, 0), (40807, 408, 40807, 7, 0)
GO
-- CallSheetFilesOfCallSheet, CallSheetAccreditationsOfCallSheet: one work order's attached files and accreditations
-- (the work order's screen; strReplace1 is the work order).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (409, N'CallSheetFilesOfCallSheet'), (410, N'CallSheetAccreditationsOfCallSheet')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (40900, N'SQL', N'SELECT cf.nCallSheetFileUID AS [UID], fil.cFileName AS [File], fil.cFileType AS [Type], cf.lPrivate AS [Private], fil.tAddTime AS [Added] FROM CallSheetFiles cf JOIN Files fil ON fil.nFileUID = cf.nFileUID WHERE cf.lDeleted = 0 AND cf.nCallSheetUID = ''strReplace1'' ORDER BY fil.cFileName', NULL, NULL),
  (40901, N'Field', N'fil.cFileName', N'File', 220),
  (40902, N'Field', N'fil.cFileType', N'Type', 100),
  (40903, N'Field', N'cf.lPrivate', N'Private', 60),
  (40904, N'Field', N'fil.tAddTime', N'Added', 90),
  (41000, N'SQL', N'SELECT al.nCallSheetAccreditationLinkUID AS [UID], acc.cCode AS [Code], acc.cDescription AS [Description], acc.cType AS [Type] FROM CallSheetAccreditationLink al JOIN Accreditations acc ON acc.nAccreditationUID = al.nAccreditationUID WHERE al.lDeleted = 0 AND al.lActive <> 0 AND al.nCallSheetUID = ''strReplace1'' ORDER BY acc.cCode', NULL, NULL),
  (41001, N'Field', N'acc.cCode', N'Code', 100),
  (41002, N'Field', N'acc.cDescription', N'Description', 220),
  (41003, N'Field', N'acc.cType', N'Type', 100)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (40900, 409, 40900, 0, -1), (40901, 409, 40901, 1, 0), (40902, 409, 40902, 2, 0), (40903, 409, 40903, 3, 0), (40904, 409, 40904, 4, 0),
  (41000, 410, 41000, 0, -1), (41001, 410, 41001, 1, 0), (41002, 410, 41002, 2, 0), (41003, 410, 41003, 3, 0)
GO
-- The fields a work order, its log entry and its part need to be saved (their edit screens mark them required).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (400, N'CallSheet', N'nAssetUID', N'Required', N'True'),
  (401, N'CallSheet', N'nWorkingFacilityUID', N'Required', N'True'),
  (402, N'CallSheet', N'nOwningLabUID', N'Required', N'True'),
  (403, N'CallSheetLog', N'cStatus', N'Required', N'True'),
  (404, N'CallSheetLog', N'tDate', N'Required', N'True'),
  (405, N'CallSheetPartsLink', N'nQuantity', N'Required', N'True'),
  (406, N'CallSheetPartsLink', N'tUsedDate', N'Required', N'True')
GO
-- The work order's status list (CallSheets.cCallSheetStatus, which the saves map their status through): the statuses
-- the code sets and compares against. The work order screen (vw_CallSheet) and the log screen show it as a combo.
INSERT INTO [AvailableComboData] ([nAvailableComboDataUID], [cText]) VALUES (400, N'Received'), (401, N'Complete'), (402, N'Closed')
INSERT INTO [ComboData] ([nComboDataUID], [nAvailableComboDataUID], [cModel], [cField], [nOrder]) VALUES
  (400, 400, N'CallSheets', N'cCallSheetStatus', 0), (401, 401, N'CallSheets', N'cCallSheetStatus', 1), (402, 402, N'CallSheets', N'cCallSheetStatus', 2)
INSERT INTO [ComboDataLink] ([nLinkUID], [cModel], [cField], [cLinkModel], [cLinkField]) VALUES
  (400, N'vw_CallSheet', N'cCallSheetStatus', N'CallSheets', N'cCallSheetStatus'), (401, N'CallSheetLog', N'cStatus', N'CallSheets', N'cCallSheetStatus')
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (407, N'vw_CallSheet', N'cCallSheetStatus', N'ControlType', N'Combo'), (408, N'CallSheetLog', N'cStatus', N'ControlType', N'Combo')
GO

-- ---- Scheduling: tech assignment, my work, job numbers, tools, calendar, escalation, alerting, recall (UIDs 450-499, 4500-4999) ----
-- A tool assignment with its asset (vw_Assets: owner, department, type, next service) and the contact it went to
-- (ToolAssignmentController's grid rows, vw_ToolAssignment).
CREATE VIEW [vw_ToolAssignments] AS
SELECT ta.[nToolAssignmentUID], ta.[nAssetUID], ta.[nContactUID], ta.[cAssignmentNumber], ta.[cAssignedLocation], ta.[tLoanDate],
  ta.[tExpectedReturnDate], ta.[tReturnDate], ta.[nUseCount], ta.[mNotes], ta.[lActive], ta.[lDeleted], ta.[lApproved], ta.[lAdded],
  ta.[nAddFacilityUID], ta.[nAddUserUID], ta.[tAddTime], ta.[nUpdateFacilityUID], ta.[nUpdateUserUID], ta.[tUpdateTime], ta.[tMobileTime],
  ta.[tSystemUpdateTime], c.[cFirstName], c.[cLastName], c.[cEmail2], a.[cFacilityName] AS cOwnerName, a.[cFacilityNumber] AS cOwnerNumber,
  a.[cManufacturer], a.[cDepartment], a.[cDepartmentNumber], a.[nTypeUID], a.[cBarcode], a.[cID], a.[cSerialNumber], a.[cModelNumber],
  a.[cPartNumber], a.[cDescription], a.[cPhysicalLocation], a.[cNextMaintType], a.[cInterval], a.[cIntervalUOM], a.[tNextMaintDate],
  a.[cParentBarcode] AS cAssetParentBarcode, a.[cParentID] AS cAssetParentID, a.[cTyModelNumber], a.[cTyDescription], a.[cTyPartNumber],
  a.[cTyManufacturer], ta.[mNotes] AS mNotesText
FROM [ToolAssignments] ta
LEFT JOIN [vw_Assets] a ON a.[nAssetUID] = ta.[nAssetUID]
LEFT JOIN [Contacts] c ON c.[nContactUID] = ta.[nContactUID]
GO
-- The active services of active assets whose service type is recalled: what recall and escalation count and list
-- (their grid contexts filter it on the asset's columns and tNextMaintDate).
CREATE VIEW [vw_RecallServicesDue] AS
SELECT * FROM [vw_AssetsWithServices]
WHERE [nAssetServiceUID] IS NOT NULL AND [ASV_lActive] <> 0 AND [lRecalled] <> 0 AND [lDeleted] = 0 AND [lActive] <> 0
GO
-- 1 when the facility @nFacilityUID lies below @nParentUID (up to four levels of nParentFacilityUID), or is it and
-- @lSelf is not 0; else 0 (the recall screen's "include children"). The facilities are read under other column names so
-- that a column passed in as @nFacilityUID refers to the caller's row.
CREATE FUNCTION [dbo].[IsRelated] (@nParentUID decimal(18,0), @nFacilityUID decimal(18,0), @lSelf int)
RETURNS int
AS
BEGIN
RETURN (CASE WHEN (@lSelf <> 0 AND @nFacilityUID = @nParentUID) OR EXISTS (SELECT 1 FROM (SELECT [nFacilityUID] AS fid, [nParentFacilityUID] AS pid FROM [Facilities] WHERE [lDeleted] = 0) f1
  LEFT JOIN (SELECT [nFacilityUID] AS fid, [nParentFacilityUID] AS pid FROM [Facilities] WHERE [lDeleted] = 0) f2 ON f2.fid = f1.pid LEFT JOIN (SELECT [nFacilityUID] AS fid, [nParentFacilityUID] AS pid FROM [Facilities] WHERE [lDeleted] = 0) f3 ON f3.fid = f2.pid LEFT JOIN (SELECT [nFacilityUID] AS fid, [nParentFacilityUID] AS pid FROM [Facilities] WHERE [lDeleted] = 0) f4 ON f4.fid = f3.pid
  WHERE f1.fid = @nFacilityUID AND @nParentUID IN (f1.pid, f2.pid, f3.pid, f4.pid)) THEN 1 ELSE 0 END)
END
GO
-- A report parameter's value (AlertingController.GetParameters, Edit): a parameter sheet's values are saved before any
-- alert is (Edit ties them to the alert afterwards), so a parameter with no alert yet is stored with alert 0.
CREATE PROCEDURE [spl_AlertParameters_INSERT] @nAlertUID decimal(18,0), @nAlertRecipientUID decimal(18,0), @nAlertParameterSheetUID decimal(18,1),
  @cName nvarchar(50), @cValue nvarchar(50), @cType nvarchar(50), @lAcceptsMultipleValues int, @lActive int, @lDeleted int, @lApproved int,
  @lAdded int, @nAddFacilityUID decimal(18,0), @nAddUserUID decimal(18,0), @nImportUID decimal(18,0), @nAlertParameterUID decimal(18,0) OUTPUT
AS
BEGIN
  SET @nAlertParameterUID = (SELECT ISNULL(MAX([nAlertParameterUID]), 0) + 1 FROM [AlertParameters])
  INSERT INTO [AlertParameters] ([nAlertParameterUID], [nAlertUID], [nAlertRecipientUID], [nAlertParameterSheetUID], [cName], [cValue], [cType],
    [lAcceptsMultipleValues], [lActive], [lDeleted], [lApproved], [lAdded], [nAddFacilityUID], [nAddUserUID], [nUpdateFacilityUID], [nUpdateUserUID], [nImportUID])
  VALUES (@nAlertParameterUID, ISNULL(@nAlertUID, 0), @nAlertRecipientUID, @nAlertParameterSheetUID, ISNULL(@cName, ''), ISNULL(@cValue, ''), ISNULL(@cType, ''),
    ISNULL(@lAcceptsMultipleValues, 0), ISNULL(@lActive, 1), ISNULL(@lDeleted, 0), ISNULL(@lApproved, 0), ISNULL(@lAdded, 0), ISNULL(@nAddFacilityUID, 0),
    ISNULL(@nAddUserUID, 0), ISNULL(@nAddFacilityUID, 0), ISNULL(@nAddUserUID, 0), @nImportUID)
END
GO
-- Grid contexts (UIDs 450-499; elements and links <context UID> * 100 + n, as the grid block describes).
-- FillgrdTechs: the active users a work order can be assigned to, with their open assigned work orders (TechAssign/Edit).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (450, N'FillgrdTechs')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45000, N'SQL', N'SELECT us.nUserUID AS [UID], us.cUsername AS [User Name], us.cFirstName AS [First Name], us.cLastName AS [Last Name], (SELECT COUNT(*) FROM CallSheets cs WHERE cs.nAssignedTechUID = us.nUserUID AND cs.lDeleted = 0 AND cs.lActive <> 0 AND ISNULL(cs.lClosed, 0) = 0) AS [Assigned] FROM Users us WHERE us.lDeleted = 0 AND us.lActive <> 0 ORDER BY us.cLastName, us.cFirstName', NULL, NULL),
  (45001, N'Field', N'us.cUsername', N'User Name', 100),
  (45002, N'Field', N'us.cFirstName', N'First Name', 100),
  (45003, N'Field', N'us.cLastName', N'Last Name', 100),
  (45004, N'Field', N'nAssigned', N'Assigned', 70)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45000, 450, 45000, 0, -1), (45001, 450, 45001, 1, 0), (45002, 450, 45002, 2, 0), (45003, 450, 45003, 3, 0), (45004, 450, 45004, 4, 0)
GO
-- FillTechCallsheets: the open work orders assigned to the technician strReplace1 (TechAssign/Edit, MyWork/Edit).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (451, N'FillTechCallsheets')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45100, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], ast.cBarcode AS [Barcode], ast.cDescription AS [Asset], fac.cFacilityName AS [Facility], cs.cCallSheetType AS [Type], cs.cCallSheetStatus AS [Status], cs.nPriority AS [Priority], cs.tOpenDate AS [Opened], cs.tRequiredDate AS [Required] FROM CallSheets cs LEFT JOIN Assets ast ON ast.nAssetUID = cs.nAssetUID LEFT JOIN Facilities fac ON fac.nFacilityUID = cs.nFacilityUID WHERE cs.lDeleted = 0 AND cs.lActive <> 0 AND ISNULL(cs.lClosed, 0) = 0 AND cs.nAssignedTechUID = ''strReplace1'' ORDER BY cs.nPriority DESC, cs.tRequiredDate, cs.cCallSheetNumber', NULL, NULL),
  (45101, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (45102, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (45103, N'Field', N'ast.cDescription', N'Asset', 160),
  (45104, N'Field', N'fac.cFacilityName', N'Facility', 140),
  (45105, N'Field', N'cs.cCallSheetType', N'Type', 90),
  (45106, N'Field', N'cs.cCallSheetStatus', N'Status', 90),
  (45107, N'Field', N'cs.nPriority', N'Priority', 60),
  (45108, N'Field', N'cs.tOpenDate', N'Opened', 90),
  (45109, N'Field', N'cs.tRequiredDate', N'Required', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45100, 451, 45100, 0, -1), (45101, 451, 45101, 1, 0), (45102, 451, 45102, 2, 0), (45103, 451, 45103, 3, 0), (45104, 451, 45104, 4, 0), (45105, 451, 45105, 5, 0), (45106, 451, 45106, 6, 0), (45107, 451, 45107, 7, 0), (45108, 451, 45108, 8, 0), (45109, 451, 45109, 9, 0)
GO
-- UnassignedCallSheets: the open work orders no technician is assigned to (TechAssign/Edit).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (452, N'UnassignedCallSheets')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45200, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], ast.cBarcode AS [Barcode], ast.cDescription AS [Asset], fac.cFacilityName AS [Facility], cs.cCallSheetStatus AS [Status], cs.tRequiredDate AS [Required] FROM CallSheets cs LEFT JOIN Assets ast ON ast.nAssetUID = cs.nAssetUID LEFT JOIN Facilities fac ON fac.nFacilityUID = cs.nFacilityUID WHERE cs.lDeleted = 0 AND cs.lActive <> 0 AND ISNULL(cs.lClosed, 0) = 0 AND cs.nAssignedTechUID IS NULL ORDER BY cs.tRequiredDate, cs.cCallSheetNumber', NULL, NULL),
  (45201, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (45202, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (45203, N'Field', N'ast.cDescription', N'Asset', 160),
  (45204, N'Field', N'fac.cFacilityName', N'Facility', 140),
  (45205, N'Field', N'cs.cCallSheetStatus', N'Status', 90),
  (45206, N'Field', N'cs.tRequiredDate', N'Required', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45200, 452, 45200, 0, -1), (45201, 452, 45201, 1, 0), (45202, 452, 45202, 2, 0), (45203, 452, 45203, 3, 0), (45204, 452, 45204, 4, 0), (45205, 452, 45205, 5, 0), (45206, 452, 45206, 6, 0)
GO
-- FillgrdLabor: the labor the technician strReplace2 booked (MyWork/Edit; the caller filters on tStartTime).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (453, N'FillgrdLabor')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45300, N'SQL', N'SELECT lb.nLaborUID AS [UID], cs.cCallSheetNumber AS [Work Order], lb.tStartTime AS [Start], lb.tEndTime AS [End], lb.nDuration AS [Hours], lb.cLaborAccount AS [Account], lb.nCost AS [Cost] FROM Labor lb LEFT JOIN CallSheets cs ON cs.nCallSheetUID = lb.nCallSheetUID WHERE lb.lDeleted = 0 AND lb.nUserUID = ''strReplace2'' ORDER BY lb.tStartTime', NULL, NULL),
  (45301, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (45302, N'Field', N'lb.tStartTime', N'Start', 120),
  (45303, N'Field', N'lb.tEndTime', N'End', 120),
  (45304, N'Field', N'lb.nDuration', N'Hours', 60),
  (45305, N'Field', N'lb.cLaborAccount', N'Account', 100),
  (45306, N'Field', N'lb.nCost', N'Cost', 70)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45300, 453, 45300, 0, -1), (45301, 453, 45301, 1, 0), (45302, 453, 45302, 2, 0), (45303, 453, 45303, 3, 0), (45304, 453, 45304, 4, 0), (45305, 453, 45305, 5, 0), (45306, 453, 45306, 6, 0)
GO
-- FillGrdCalendarTasks: the calendar tasks where strReplace1 holds (Calendar/GetTasks; the caller filters on tTaskDueDate).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (454, N'FillGrdCalendarTasks')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45400, N'SQL', N'SELECT ca.nCalendarUID AS [UID], ca.tTaskDueDate AS [Due], ca.cTaskSubject AS [Subject], ca.lTaskComplete AS [Complete], ca.lNonWorkday AS [Non Workday], ca.mNotes AS [Notes] FROM Calendar ca WHERE ca.lDeleted = 0 AND ca.lActive <> 0 AND strReplace1 ORDER BY ca.tTaskDueDate', NULL, NULL),
  (45401, N'Field', N'ca.tTaskDueDate', N'Due', 120),
  (45402, N'Field', N'ca.cTaskSubject', N'Subject', 200),
  (45403, N'Field', N'ca.lTaskComplete', N'Complete', 60),
  (45404, N'Field', N'ca.lNonWorkday', N'Non Workday', 60),
  (45405, N'Field', N'ca.mNotes', N'Notes', 200)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45400, 454, 45400, 0, -1), (45401, 454, 45401, 1, 0), (45402, 454, 45402, 2, 0), (45403, 454, 45403, 3, 0), (45404, 454, 45404, 4, 0), (45405, 454, 45405, 5, 0)
GO
-- FindJobNumbers: the job numbers (JobNumber/List, JobNumber/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (455, N'FindJobNumbers')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45500, N'SQL', N'SELECT jn.nJobNumberUID AS [UID], jn.cJobOrderNumber AS [Job Order Number], jn.cClientAuthCode AS [Client Auth Code], jn.nAmount AS [Amount], jn.nUsedAmount AS [Used Amount], jn.tStartDate AS [Start Date], jn.tEndDate AS [End Date], jn.lActive AS [Active] FROM JobNumbers jn WHERE jn.lDeleted = 0 ORDER BY jn.cJobOrderNumber', NULL, NULL),
  (45501, N'Field', N'jn.cJobOrderNumber', N'Job Order Number', 130),
  (45502, N'Field', N'jn.cClientAuthCode', N'Client Auth Code', 120),
  (45503, N'Field', N'jn.nAmount', N'Amount', 80),
  (45504, N'Field', N'jn.nUsedAmount', N'Used Amount', 80),
  (45505, N'Field', N'jn.tStartDate', N'Start Date', 90),
  (45506, N'Field', N'jn.tEndDate', N'End Date', 90),
  (45507, N'Field', N'jn.lActive', N'Active', 0),
  (45508, N'Active', N'jn.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45500, 455, 45500, 0, -1), (45501, 455, 45501, 1, 0), (45502, 455, 45502, 2, 0), (45503, 455, 45503, 3, 0), (45504, 455, 45504, 4, 0), (45505, 455, 45505, 5, 0), (45506, 455, 45506, 6, 0), (45507, 455, 45507, 7, -1), (45508, 455, 45508, 8, -1)
GO
-- FindCalendar: the calendar tasks (Calendar/List, Calendar/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (456, N'FindCalendar')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45600, N'SQL', N'SELECT ca.nCalendarUID AS [UID], ca.tTaskDueDate AS [Due], ca.cTaskSubject AS [Subject], ca.lTaskComplete AS [Complete], ca.lNonWorkday AS [Non Workday], ca.lActive AS [Active] FROM Calendar ca WHERE ca.lDeleted = 0 ORDER BY ca.tTaskDueDate DESC', NULL, NULL),
  (45601, N'Field', N'ca.tTaskDueDate', N'Due', 120),
  (45602, N'Field', N'ca.cTaskSubject', N'Subject', 240),
  (45603, N'Field', N'ca.lTaskComplete', N'Complete', 60),
  (45604, N'Field', N'ca.lNonWorkday', N'Non Workday', 70),
  (45605, N'Field', N'ca.lActive', N'Active', 0),
  (45606, N'Active', N'ca.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45600, 456, 45600, 0, -1), (45601, 456, 45601, 1, 0), (45602, 456, 45602, 2, 0), (45603, 456, 45603, 3, 0), (45604, 456, 45604, 4, 0), (45605, 456, 45605, 5, -1), (45606, 456, 45606, 6, -1)
GO
-- FindToolAssignments: the tool assignments, with their asset and contact (ToolAssignment/List, ToolAssignment/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (457, N'FindToolAssignments')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45700, N'SQL', N'SELECT ta.nToolAssignmentUID AS [UID], ta.cAssignmentNumber AS [Assignment Number], ast.cBarcode AS [Barcode], ast.cDescription AS [Asset], con.cFirstName + '' '' + con.cLastName AS [Assigned To], ta.cAssignedLocation AS [Assigned Location], ta.tLoanDate AS [Loan Date], ta.tExpectedReturnDate AS [Expected Return], ta.tReturnDate AS [Returned], ta.lActive AS [Active] FROM ToolAssignments ta LEFT JOIN Assets ast ON ast.nAssetUID = ta.nAssetUID LEFT JOIN Contacts con ON con.nContactUID = ta.nContactUID WHERE ta.lDeleted = 0 ORDER BY ta.tLoanDate DESC', NULL, NULL),
  (45701, N'Field', N'ta.cAssignmentNumber', N'Assignment Number', 120),
  (45702, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (45703, N'Field', N'ast.cDescription', N'Asset', 160),
  (45704, N'Field', N'cAssignedTo', N'Assigned To', 120),
  (45705, N'Field', N'ta.cAssignedLocation', N'Assigned Location', 110),
  (45706, N'Field', N'ta.tLoanDate', N'Loan Date', 90),
  (45707, N'Field', N'ta.tExpectedReturnDate', N'Expected Return', 90),
  (45708, N'Field', N'ta.tReturnDate', N'Returned', 90),
  (45709, N'Field', N'ta.lActive', N'Active', 0),
  (45710, N'Active', N'ta.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45700, 457, 45700, 0, -1), (45701, 457, 45701, 1, 0), (45702, 457, 45702, 2, 0), (45703, 457, 45703, 3, 0), (45704, 457, 45704, 4, 0), (45705, 457, 45705, 5, 0), (45706, 457, 45706, 6, 0), (45707, 457, 45707, 7, 0), (45708, 457, 45708, 8, 0), (45709, 457, 45709, 9, -1), (45710, 457, 45710, 10, -1)
GO
-- FillgrdToolAssignmentFiles: the files attached to the tool assignment strReplace1 (ToolAssignment/GetToolAssignmentFilesGridData).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (458, N'FillgrdToolAssignmentFiles')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45800, N'SQL', N'SELECT taf.nToolAssignmentFileUID AS [UID], fi.nFileUID AS [File UID], fi.cFileName AS [File Name], fi.cFileType AS [File Type], taf.lPrivate AS [Private], taf.tAddTime AS [Added] FROM ToolAssignmentFiles taf JOIN Files fi ON fi.nFileUID = taf.nFileUID WHERE taf.lDeleted = 0 AND taf.nToolAssignmentUID = ''strReplace1'' ORDER BY taf.tAddTime', NULL, NULL),
  (45801, N'Field', N'fi.nFileUID', N'File UID', 0),
  (45802, N'Field', N'fi.cFileName', N'File Name', 200),
  (45803, N'Field', N'fi.cFileType', N'File Type', 100),
  (45804, N'Field', N'taf.lPrivate', N'Private', 60),
  (45805, N'Field', N'taf.tAddTime', N'Added', 120)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45800, 458, 45800, 0, -1), (45801, 458, 45801, 1, 0), (45802, 458, 45802, 2, 0), (45803, 458, 45803, 3, 0), (45804, 458, 45804, 4, 0), (45805, 458, 45805, 5, 0)
GO
-- fillGrdAssignments: the tool assignments the printout lists (ToolAssignment/Print; strReplace1 ends the key comparison with the chosen keys).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (459, N'fillGrdAssignments')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (45900, N'SQL', N'SELECT nToolAssignmentUID AS [UID], cAssignmentNumber AS [Assignment Number], cBarcode AS [Barcode], cID AS [Asset ID], cDescription AS [Description], cFirstName AS [First Name], cLastName AS [Last Name], cAssignedLocation AS [Assigned Location], tLoanDate AS [Loan Date], tExpectedReturnDate AS [Expected Return], tReturnDate AS [Returned] FROM vw_ToolAssignments WHERE lDeleted = 0 AND (nToolAssignmentUID = strReplace1) ORDER BY cAssignmentNumber', NULL, NULL),
  (45901, N'Field', N'cAssignmentNumber', N'Assignment Number', 120),
  (45902, N'Field', N'cBarcode', N'Barcode', 100),
  (45903, N'Field', N'cID', N'Asset ID', 100),
  (45904, N'Field', N'cDescription', N'Description', 160),
  (45905, N'Field', N'cFirstName', N'First Name', 90),
  (45906, N'Field', N'cLastName', N'Last Name', 90),
  (45907, N'Field', N'cAssignedLocation', N'Assigned Location', 110),
  (45908, N'Field', N'tLoanDate', N'Loan Date', 90),
  (45909, N'Field', N'tExpectedReturnDate', N'Expected Return', 90),
  (45910, N'Field', N'tReturnDate', N'Returned', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (45900, 459, 45900, 0, -1), (45901, 459, 45901, 1, 0), (45902, 459, 45902, 2, 0), (45903, 459, 45903, 3, 0), (45904, 459, 45904, 4, 0), (45905, 459, 45905, 5, 0), (45906, 459, 45906, 6, 0), (45907, 459, 45907, 7, 0), (45908, 459, 45908, 8, 0), (45909, 459, 45909, 9, 0), (45910, 459, 45910, 10, 0)
GO
-- FindAlerts: the alerts (Alerting/ListAll).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (460, N'FindAlerts')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46000, N'SQL', N'SELECT al.nAlertUID AS [UID], al.cAlertName AS [Alert Name], al.cAlertDescription AS [Description], al.cReportName AS [Report], al.cEmailSubject AS [Email Subject], (SELECT COUNT(*) FROM AlertRecipients ar WHERE ar.nAlertUID = al.nAlertUID AND ar.lDeleted = 0) AS [Recipients], (SELECT MIN(ae.tNextRunTime) FROM AlertEvents ae WHERE ae.nAlertUID = al.nAlertUID AND ae.lDeleted = 0 AND ae.lActive <> 0) AS [Next Run], al.lActive AS [Active] FROM Alerts al WHERE al.lDeleted = 0 ORDER BY al.cAlertName', NULL, NULL),
  (46001, N'Field', N'al.cAlertName', N'Alert Name', 140),
  (46002, N'Field', N'al.cAlertDescription', N'Description', 200),
  (46003, N'Field', N'al.cReportName', N'Report', 120),
  (46004, N'Field', N'al.cEmailSubject', N'Email Subject', 160),
  (46005, N'Field', N'nRecipients', N'Recipients', 70),
  (46006, N'Field', N'tNextRun', N'Next Run', 120),
  (46007, N'Field', N'al.lActive', N'Active', 0),
  (46008, N'Active', N'al.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46000, 460, 46000, 0, -1), (46001, 460, 46001, 1, 0), (46002, 460, 46002, 2, 0), (46003, 460, 46003, 3, 0), (46004, 460, 46004, 4, 0), (46005, 460, 46005, 5, 0), (46006, 460, 46006, 6, 0), (46007, 460, 46007, 7, -1), (46008, 460, 46008, 8, -1)
GO
-- AlertSchedules: the schedules of the alert strReplace1 (Alerting/Edit).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (461, N'AlertSchedules')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46100, N'SQL', N'SELECT ae.nAlertEventUID AS [UID], ae.nIntervalType AS [Interval], ae.nIntervalTarget AS [Target], ae.cDayOfWeek AS [Days], ae.tDeliveryTime AS [Delivery Time], ae.tNextRunTime AS [Next Run], ae.tPriorRunTime AS [Prior Run] FROM AlertEvents ae WHERE ae.lDeleted = 0 AND ae.nAlertUID = ''strReplace1'' ORDER BY ae.tNextRunTime', NULL, NULL),
  (46101, N'Field', N'cInterval', N'Interval', 80),
  (46102, N'Field', N'ae.nIntervalTarget', N'Target', 60),
  (46103, N'Field', N'ae.cDayOfWeek', N'Days', 70),
  (46104, N'Field', N'ae.tDeliveryTime', N'Delivery Time', 120),
  (46105, N'Field', N'ae.tNextRunTime', N'Next Run', 120),
  (46106, N'Field', N'ae.tPriorRunTime', N'Prior Run', 120)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46100, 461, 46100, 0, -1), (46101, 461, 46101, 1, 0), (46102, 461, 46102, 2, 0), (46103, 461, 46103, 3, 0), (46104, 461, 46104, 4, 0), (46105, 461, 46105, 5, 0), (46106, 461, 46106, 6, 0)
GO
-- AlertRecipientsOfAlert: the recipients of the alert strReplace1 (Alerting/Edit).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (462, N'AlertRecipientsOfAlert')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46200, N'SQL', N'SELECT ar.nAlertRecipientUID AS [UID], con.cFirstName AS [First Name], con.cLastName AS [Last Name], con.cEmail1 AS [E-mail], ar.cEmailType AS [Type] FROM AlertRecipients ar JOIN Contacts con ON con.nContactUID = ar.nContactUID WHERE ar.lDeleted = 0 AND ar.lActive <> 0 AND ar.nAlertUID = ''strReplace1'' ORDER BY con.cLastName, con.cFirstName', NULL, NULL),
  (46201, N'Field', N'con.cFirstName', N'First Name', 100),
  (46202, N'Field', N'con.cLastName', N'Last Name', 100),
  (46203, N'Field', N'con.cEmail1', N'E-mail', 160),
  (46204, N'Field', N'ar.cEmailType', N'Type', 50)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46200, 462, 46200, 0, -1), (46201, 462, 46201, 1, 0), (46202, 462, 46202, 2, 0), (46203, 462, 46203, 3, 0), (46204, 462, 46204, 4, 0)
GO
-- FillGrdRecallCustomers: the recalled services due, one row each (Recall/Filter and Print; the caller filters, strReplace2 orders).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (463, N'FillGrdRecallCustomers')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46300, N'SQL', N'SELECT nAssetServiceUID AS [UID], nAssetUID AS [Asset UID], nFacilityUID AS [Facility UID], cFacilityName AS [Owner], cDepartment AS [Department], cID AS [Asset ID], cBarcode AS [Barcode], cDescription AS [Description], cSerialNumber AS [Serial Number], cPhysicalLocation AS [Location], cServiceName AS [Service], tMaintDate AS [Last Service], tNextMaintDate AS [Due] FROM vw_RecallServicesDue WHERE 1 = 1 strReplace1 strReplace2', NULL, NULL),
  (46301, N'Field', N'nAssetUID', N'Asset UID', 0),
  (46302, N'Field', N'nFacilityUID', N'Facility UID', 0),
  (46303, N'Field', N'cFacilityName', N'Owner', 140),
  (46304, N'Field', N'cDepartment', N'Department', 100),
  (46305, N'Field', N'cID', N'Asset ID', 90),
  (46306, N'Field', N'cBarcode', N'Barcode', 90),
  (46307, N'Field', N'cDescription', N'Description', 160),
  (46308, N'Field', N'cSerialNumber', N'Serial Number', 90),
  (46309, N'Field', N'cPhysicalLocation', N'Location', 90),
  (46310, N'Field', N'cServiceName', N'Service', 100),
  (46311, N'Field', N'tMaintDate', N'Last Service', 90),
  (46312, N'Field', N'tNextMaintDate', N'Due', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46300, 463, 46300, 0, -1), (46301, 463, 46301, 1, 0), (46302, 463, 46302, 2, 0), (46303, 463, 46303, 3, 0), (46304, 463, 46304, 4, 0), (46305, 463, 46305, 5, 0), (46306, 463, 46306, 6, 0), (46307, 463, 46307, 7, 0), (46308, 463, 46308, 8, 0), (46309, 463, 46309, 9, 0), (46310, 463, 46310, 10, 0), (46311, 463, 46311, 11, 0), (46312, 463, 46312, 12, 0)
GO
-- FillgrdServicesDue-Band0: the owners with recalled services due, with their count (Recall/Print; strReplace1 adds the conditions).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (464, N'FillgrdServicesDue-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46400, N'SQL', N'SELECT nFacilityUID AS [UID], nFacilityUID AS [Facility UID], cFacilityName AS [Owner], cFacilityNumber AS [Owner Number], COUNT(*) AS [Due] FROM vw_RecallServicesDue WHERE 1 = 1 strReplace1 GROUP BY nFacilityUID, cFacilityName, cFacilityNumber ORDER BY cFacilityName', NULL, NULL),
  (46401, N'Field', N'nFacilityUID', N'Facility UID', 0),
  (46402, N'Field', N'cFacilityName', N'Owner', 200),
  (46403, N'Field', N'cFacilityNumber', N'Owner Number', 100),
  (46404, N'Field', N'nDue', N'Due', 60)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46400, 464, 46400, 0, -1), (46401, 464, 46401, 1, 0), (46402, 464, 46402, 2, 0), (46403, 464, 46403, 3, 0), (46404, 464, 46404, 4, 0)
GO
-- FillgrdServicesDue-Band1: the recalled services due under one owner (Recall/ReloadPlugin, Escalation/ReloadPlugin; filtered on nFacilityUID, strReplace2 orders).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (465, N'FillgrdServicesDue-Band1')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46500, N'SQL', N'SELECT nAssetServiceUID AS [UID], nFacilityUID AS [Facility UID], cID AS [Asset ID], cBarcode AS [Barcode], cDescription AS [Description], cPhysicalLocation AS [Location], cServiceName AS [Service], tNextMaintDate AS [Due] FROM vw_RecallServicesDue WHERE 1 = 1 strReplace1 strReplace2', NULL, NULL),
  (46501, N'Field', N'nFacilityUID', N'Facility UID', 0),
  (46502, N'Field', N'cID', N'Asset ID', 90),
  (46503, N'Field', N'cBarcode', N'Barcode', 90),
  (46504, N'Field', N'cDescription', N'Description', 160),
  (46505, N'Field', N'cPhysicalLocation', N'Location', 90),
  (46506, N'Field', N'cServiceName', N'Service', 100),
  (46507, N'Field', N'tNextMaintDate', N'Due', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46500, 465, 46500, 0, -1), (46501, 465, 46501, 1, 0), (46502, 465, 46502, 2, 0), (46503, 465, 46503, 3, 0), (46504, 465, 46504, 4, 0), (46505, 465, 46505, 5, 0), (46506, 465, 46506, 6, 0), (46507, 465, 46507, 7, 0)
GO
-- GetEscalationContacts: the contacts recall escalation writes to: facility contact links with recall on (Escalation/Process; filtered on ec.cGroup).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (466, N'GetEscalationContacts')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46600, N'SQL', N'SELECT ec.nFacilityContactLinkUID AS [UID], ec.nContactUID, ec.nFacilityUID, fa.cFacilityName, co.cFirstName, co.cLastName, co.cEmail1, ec.cGroup, ec.nStartOffset, ec.nEndOffset FROM FacilityContactLink ec JOIN Contacts co ON co.nContactUID = ec.nContactUID JOIN Facilities fa ON fa.nFacilityUID = ec.nFacilityUID WHERE ec.lDeleted = 0 AND ec.lActive <> 0 AND ec.lEnableRecall <> 0 AND co.lDeleted = 0 ORDER BY ec.nContactUID', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46600, 466, 46600, 0, -1)
GO
-- BuildEmailSummary: how many recalled services fall due in a window (Escalation/Process; the caller filters).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (467, N'BuildEmailSummary')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46700, N'SQL', N'SELECT COUNT(*) AS [Count] FROM vw_RecallServicesDue WHERE 1 = 1', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46700, 467, 46700, 0, -1)
GO
-- BuildEmailSummaryPastDue: how many recalled services are past due in a window (Escalation/Process; the caller filters).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (468, N'BuildEmailSummaryPastDue')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46800, N'SQL', N'SELECT COUNT(*) AS [Count] FROM vw_RecallServicesDue WHERE 1 = 1', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46800, 468, 46800, 0, -1)
GO
-- BuildEmailReport: the recalled services due in a window, as the e-mailed report lists them (Escalation/Process; the caller filters and orders).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (469, N'BuildEmailReport')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (46900, N'SQL', N'SELECT cID, cBarcode, cDescription, cSerialNumber, cPhysicalLocation, cServiceName, tNextMaintDate FROM vw_RecallServicesDue WHERE 1 = 1', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (46900, 469, 46900, 0, -1)
GO
-- FillgrdRecipients-Band0: the recall escalation recipients, one row each (Escalation/Index; filtered on cGroup).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (470, N'FillgrdRecipients-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (47000, N'SQL', N'SELECT ec.nFacilityContactLinkUID AS [UID], ec.nFacilityUID AS [Facility UID], fa.cFacilityName AS [Facility], co.cFirstName AS [First Name], co.cLastName AS [Last Name], co.cEmail1 AS [E-mail], ec.cGroup AS [Group], ec.nStartOffset AS [Start Offset], ec.nEndOffset AS [End Offset] FROM FacilityContactLink ec JOIN Contacts co ON co.nContactUID = ec.nContactUID JOIN Facilities fa ON fa.nFacilityUID = ec.nFacilityUID WHERE ec.lDeleted = 0 AND ec.lActive <> 0 AND ec.lEnableRecall <> 0 AND co.lDeleted = 0 ORDER BY fa.cFacilityName, co.cLastName', NULL, NULL),
  (47001, N'Field', N'ec.nFacilityUID', N'Facility UID', 0),
  (47002, N'Field', N'fa.cFacilityName', N'Facility', 160),
  (47003, N'Field', N'co.cFirstName', N'First Name', 100),
  (47004, N'Field', N'co.cLastName', N'Last Name', 100),
  (47005, N'Field', N'co.cEmail1', N'E-mail', 160),
  (47006, N'Field', N'ec.cGroup', N'Group', 80),
  (47007, N'Field', N'ec.nStartOffset', N'Start Offset', 70),
  (47008, N'Field', N'ec.nEndOffset', N'End Offset', 70)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (47000, 470, 47000, 0, -1), (47001, 470, 47001, 1, 0), (47002, 470, 47002, 2, 0), (47003, 470, 47003, 3, 0), (47004, 470, 47004, 4, 0), (47005, 470, 47005, 5, 0), (47006, 470, 47006, 6, 0), (47007, 470, 47007, 7, 0), (47008, 470, 47008, 8, 0)
GO
-- FillgrdRecipients-Band1: the recalled services due under one recipient facility (Escalation/ReloadPlugin; filtered on nFacilityUID).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (471, N'FillgrdRecipients-Band1')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (47100, N'SQL', N'SELECT nAssetServiceUID AS [UID], nFacilityUID AS [Facility UID], cID AS [Asset ID], cBarcode AS [Barcode], cDescription AS [Description], cServiceName AS [Service], tNextMaintDate AS [Due] FROM vw_RecallServicesDue WHERE 1 = 1 ORDER BY tNextMaintDate', NULL, NULL),
  (47101, N'Field', N'nFacilityUID', N'Facility UID', 0),
  (47102, N'Field', N'cID', N'Asset ID', 90),
  (47103, N'Field', N'cBarcode', N'Barcode', 90),
  (47104, N'Field', N'cDescription', N'Description', 160),
  (47105, N'Field', N'cServiceName', N'Service', 100),
  (47106, N'Field', N'tNextMaintDate', N'Due', 90)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (47100, 471, 47100, 0, -1), (47101, 471, 47101, 1, 0), (47102, 471, 47102, 2, 0), (47103, 471, 47103, 3, 0), (47104, 471, 47104, 4, 0), (47105, 471, 47105, 5, 0), (47106, 471, 47106, 6, 0)
GO
-- ---- Escalation mail (Escalation/Process, CheckSystemDefaults): context 495, Translations UIDs 490-499 ----
-- EscalationSummaryContacts: a facility's contacts, one [Use] each, that a summary mail lists after its counts when the
-- system default "Escalation - Summarize Message" names this context (strReplace1: the facility).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (495, N'EscalationSummaryContacts')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (49500, N'SQL', N'SELECT ec.nFacilityContactLinkUID AS [UID], co.cFirstName + '' '' + co.cLastName AS [Use] FROM FacilityContactLink ec JOIN Contacts co ON co.nContactUID = ec.nContactUID WHERE ec.lDeleted = 0 AND ec.lActive <> 0 AND co.lDeleted = 0 AND ec.nFacilityUID = strReplace1 ORDER BY co.cLastName, co.cFirstName', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (49500, 495, 49500, 0, -1)
GO
-- The escalation mail's subject, texts and the missing-settings message, in English.
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES
  (490, N'en', N'AUTOMATED_RECALL_REPORT_MSG', N'Automated recall report'),
  (491, N'en', N'EMAIL_ATTACHMENT_AUTOMATED_RECALL_PROCESS_MSG', N'The automated recall process attached the list of the assets due.'),
  (492, N'en', N'ASSETS_DUE_BETWEEN_MSG', N'assets due between {0} and {1}'),
  (493, N'en', N'ASSETS_DUE_BEFORE_MSG', N'assets due before {0}'),
  (494, N'en', N'FACILITY_CONTACTS_TITLE', N'Facility contacts'),
  (495, N'en', N'SYSTEM_DEFAULTS_NOT_PROPERLY_SET_MSG', N'These system defaults are not set (System Defaults screen):')
GO
-- The scheduling screens in the main menu (Site.Master items next to this area's list screens) and the fields their
-- records need ("Required": the screens mark them and refuse them empty); UCIData UIDs 450-499.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (450, N'MainMenu', N'mnuTechAssign', N'Label', N'Technician Assignment'),
  (451, N'MainMenu', N'mnuMyWork', N'Label', N'My Work'),
  (452, N'MainMenu', N'mnuAlerting', N'Label', N'Alerts'),
  (453, N'MainMenu', N'mnuRecall', N'Label', N'Recall'),
  (454, N'Calendar', N'tTaskDueDate', N'Required', N'True'),
  (455, N'Calendar', N'cTaskSubject', N'Required', N'True'),
  (456, N'JobNumber', N'cJobOrderNumber', N'Required', N'True'),
  (457, N'Alert', N'cAlertName', N'Required', N'True'),
  (458, N'ToolAssignment', N'tLoanDate', N'Required', N'True'),
  (459, N'Alert', N'cEmailSubject', N'Required', N'True'),
  (460, N'Alert', N'cEmailBody', N'Required', N'True'),
  (461, N'AlertEvent', N'nIntervalType', N'Required', N'True'),
  (462, N'AlertEvent', N'tDeliveryTime', N'Required', N'True'),
  (463, N'AlertEvent', N'nIntervalType', N'ControlType', N'Textbox'),
  (464, N'AlertEvent', N'nIntervalType', N'Label', N'Interval (Daily, Weekly or Monthly)'),
  (465, N'AlertEvent', N'cDayOfWeek', N'Label', N'Days of the week (1 or 0 for each, Monday first)')
GO

-- ==== end of Area 4 ====

-- ==== Area 5: Procedures, points and calibration ====
-- The two system preferences the point screens read by key (PointHelper): 1 the decimal separator, 2 change
-- tracking ("-1" on); kept if another block has seeded them already.
INSERT INTO [UserPreferences] ([nUserPreferenceUID], [nUserUID], [cProperty], [cValue]) SELECT 1, 0, N'Decimal Separator', N'.' WHERE NOT EXISTS (SELECT 1 FROM [UserPreferences] WHERE [nUserPreferenceUID] = 1)
GO
INSERT INTO [UserPreferences] ([nUserPreferenceUID], [nUserUID], [cProperty], [cValue]) SELECT 2, 0, N'Change Tracking', N'0' WHERE NOT EXISTS (SELECT 1 FROM [UserPreferences] WHERE [nUserPreferenceUID] = 2)
GO
-- Grid contexts (see the grid block's header; this area's UIDs are 500-599, elements and links <context UID> * 100 + n).
-- FindProcedure: the procedures (Procedure/Find, Procedure/List).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (500, N'FindProcedure')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (50000, N'SQL', N'SELECT pr.nProcedureUID AS [UID], pr.cProcedureName AS [Procedure Name], pr.cProcedureNumber AS [Procedure Number], pr.cProcedureType AS [Procedure Type], pr.cAuthority AS [Authority], pr.cVersion AS [Version], pr.cRevision AS [Revision], pr.lActive AS [Active] FROM Procedures pr WHERE pr.lDeleted = 0 ORDER BY pr.cProcedureName', NULL, NULL),
  (50001, N'Field', N'pr.cProcedureName', N'Procedure Name', 200),
  (50002, N'Field', N'pr.cProcedureNumber', N'Procedure Number', 120),
  (50003, N'Field', N'pr.cProcedureType', N'Procedure Type', 100),
  (50004, N'Field', N'pr.cAuthority', N'Authority', 100),
  (50005, N'Field', N'pr.cVersion', N'Version', 60),
  (50006, N'Field', N'pr.cRevision', N'Revision', 60),
  (50007, N'Field', N'pr.lActive', N'Active', 0),
  (50008, N'Active', N'pr.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (50000, 500, 50000, 0, -1), (50001, 500, 50001, 1, 0), (50002, 500, 50002, 2, 0), (50003, 500, 50003, 3, 0), (50004, 500, 50004, 4, 0),
  (50005, 500, 50005, 5, 0), (50006, 500, 50006, 6, 0), (50007, 500, 50007, 7, -1), (50008, 500, 50008, 8, -1)
GO
-- GetPointReadings: the readings of one point (strReplace1), from udf_GetPointReadings, whose text the point screens
-- read to map each grid column to the table column it edits (PointHelper.GetUDFTableColumnsByContext): one column a
-- line between "select", "from" and "where" lines, and the tables under "from" with their aliases.
CREATE FUNCTION [dbo].[udf_GetPointReadings] (@nPointUID decimal(18,0))
RETURNS TABLE
AS
RETURN
select
  pr.nPointReadingUID,
  pr.nPointUID,
  pr.nReadingOrdinal,
  pr.cReadingLabel,
  pr.nReading,
  pr.cReadingUnit,
  pr.cReadingType
from
  PointReadings pr
where
  pr.nPointUID = @nPointUID and pr.lDeleted = 0 and pr.lActive <> 0
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (501, N'GetPointReadings')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (50100, N'SQL', N'SELECT nPointReadingUID AS [UID], nReadingOrdinal AS [Reading], cReadingLabel AS [Label], nReading AS [Value], cReadingUnit AS [Unit], cReadingType AS [Type] FROM udf_GetPointReadings(strReplace1) WHERE nPointUID = strReplace1 ORDER BY nReadingOrdinal', NULL, NULL),
  (50101, N'Field', N'nReadingOrdinal', N'Reading', 70),
  (50102, N'Field', N'cReadingLabel', N'Label', 150),
  (50103, N'Field', N'nReading', N'Value', 120),
  (50104, N'Field', N'cReadingUnit', N'Unit', 80),
  (50105, N'Field', N'cReadingType', N'Type', 100)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (50100, 501, 50100, 0, -1), (50101, 501, 50101, 1, 0), (50102, 501, 50102, 2, 0), (50103, 501, 50103, 3, 0), (50104, 501, 50104, 4, 0),
  (50105, 501, 50105, 5, 0)
GO
-- The procedure screen's lists (Procedure/Edit), each of one procedure (strReplace1): its standards (by type), its
-- default parts and its attached files.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (502, N'GetProcedureStandards'), (503, N'GetProcedurePartDefaults'), (504, N'GetProcedureFiles')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (50200, N'SQL', N'SELECT ps.nTypeUID AS [UID], ty.cModelNumber AS [Model Number], ty.cDescription AS [Description], ps.lAlternate AS [Alternate] FROM ProcedureStandards ps LEFT JOIN Types ty ON ty.nTypeUID = ps.nTypeUID WHERE ps.nProcedureUID = strReplace1 AND ps.lDeleted = 0 ORDER BY ty.cModelNumber', NULL, NULL),
  (50201, N'Field', N'ty.cModelNumber', N'Model Number', 150),
  (50202, N'Field', N'ty.cDescription', N'Description', 250),
  (50203, N'Field', N'ps.lAlternate', N'Alternate', 70),
  (50300, N'SQL', N'SELECT ppd.nPartUID AS [UID], pa.cPartNumber AS [Part Number], pa.cDescription AS [Description], ppd.nQuantity AS [Quantity] FROM ProcedurePartDefaults ppd LEFT JOIN Parts pa ON pa.nPartUID = ppd.nPartUID WHERE ppd.nProcedureUID = strReplace1 AND ppd.lDeleted = 0 ORDER BY pa.cPartNumber', NULL, NULL),
  (50301, N'Field', N'pa.cPartNumber', N'Part Number', 150),
  (50302, N'Field', N'pa.cDescription', N'Description', 250),
  (50303, N'Field', N'ppd.nQuantity', N'Quantity', 70),
  (50400, N'SQL', N'SELECT pf.nProcedureFileUID AS [UID], fi.cFileName AS [File Name], fi.cFileType AS [File Type], pf.lPrivate AS [Private] FROM ProcedureFiles pf JOIN Files fi ON fi.nFileUID = pf.nFileUID WHERE pf.nProcedureUID = strReplace1 AND pf.lDeleted = 0 ORDER BY fi.cFileName', NULL, NULL),
  (50401, N'Field', N'fi.cFileName', N'File Name', 250),
  (50402, N'Field', N'fi.cFileType', N'File Type', 150),
  (50403, N'Field', N'pf.lPrivate', N'Private', 70)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (50200, 502, 50200, 0, -1), (50201, 502, 50201, 1, 0), (50202, 502, 50202, 2, 0), (50203, 502, 50203, 3, 0),
  (50300, 503, 50300, 0, -1), (50301, 503, 50301, 1, 0), (50302, 503, 50302, 2, 0), (50303, 503, 50303, 3, 0),
  (50400, 504, 50400, 0, -1), (50401, 504, 50401, 1, 0), (50402, 504, 50402, 2, 0), (50403, 504, 50403, 3, 0)
GO
-- The calibration software's find screens (MetCal/FindProcedure, MetCal/FindCallSheet): the active procedures set as
-- defaults of a type (strReplace1), and the work orders of an asset (strReplace1).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (505, N'GetTypeProcedures'), (506, N'GetAssetCallSheets')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (50500, N'SQL', N'SELECT pr.nProcedureUID AS [UID], pr.cProcedureName AS [Procedure Name], pr.cProcedureNumber AS [Procedure Number], pr.cRevision AS [Revision] FROM Procedures pr JOIN TypeProcedureDefaults tp ON tp.nProcedureUID = pr.nProcedureUID WHERE tp.nTypeUID = strReplace1 AND tp.lDeleted = 0 AND pr.lDeleted = 0 AND pr.lActive <> 0 ORDER BY pr.cProcedureName', NULL, NULL),
  (50501, N'Field', N'pr.cProcedureName', N'Procedure Name', 200),
  (50502, N'Field', N'pr.cProcedureNumber', N'Procedure Number', 150),
  (50503, N'Field', N'pr.cRevision', N'Revision', 70),
  (50600, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], cs.cCallSheetType AS [Type], cs.cCallSheetStatus AS [Status], pr.cProcedureName AS [Procedure] FROM CallSheets cs LEFT JOIN Procedures pr ON pr.nProcedureUID = cs.nProcedureUID WHERE cs.nAssetUID = strReplace1 AND cs.lDeleted = 0 ORDER BY cs.cCallSheetNumber', NULL, NULL),
  (50601, N'Field', N'cs.cCallSheetNumber', N'Work Order', 120),
  (50602, N'Field', N'cs.cCallSheetType', N'Type', 120),
  (50603, N'Field', N'cs.cCallSheetStatus', N'Status', 100),
  (50604, N'Field', N'pr.cProcedureName', N'Procedure', 200)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (50500, 505, 50500, 0, -1), (50501, 505, 50501, 1, 0), (50502, 505, 50502, 2, 0), (50503, 505, 50503, 3, 0),
  (50600, 506, 50600, 0, -1), (50601, 506, 50601, 1, 0), (50602, 506, 50602, 2, 0), (50603, 506, 50603, 3, 0), (50604, 506, 50604, 4, 0)
GO
-- The manual templates (ManualMetCal/Test) and the rows of one (ManualMetCal/Test2, strReplace1).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (507, N'FindManualTemplate'), (508, N'GetManualTemplateRows')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (50700, N'SQL', N'SELECT mt.nManualTemplateUID AS [UID], mt.cTemplateName AS [Template Name], mt.lAllowActual AS [Allow Actual], mt.lIsTransducer AS [Transducer], mt.lActive AS [Active] FROM ManualTemplates mt WHERE mt.lDeleted = 0 ORDER BY mt.cTemplateName', NULL, NULL),
  (50701, N'Field', N'mt.cTemplateName', N'Template Name', 250),
  (50702, N'Field', N'mt.lAllowActual', N'Allow Actual', 90),
  (50703, N'Field', N'mt.lIsTransducer', N'Transducer', 90),
  (50704, N'Field', N'mt.lActive', N'Active', 0),
  (50800, N'SQL', N'SELECT mr.nManualTemplateRowUID AS [UID], mr.nOrdinal AS [Row], mr.cLabel AS [Label], mr.cDescription AS [Description], mr.cNominal AS [Nominal], mr.nLowerLimit AS [Lower Limit], mr.nUpperLimit AS [Upper Limit], mr.nResolution AS [Resolution] FROM ManualTemplateRows mr WHERE mr.nManualTemplateUID = strReplace1 AND mr.lDeleted = 0 ORDER BY mr.nOrdinal', NULL, NULL),
  (50801, N'Field', N'mr.nOrdinal', N'Row', 50),
  (50802, N'Field', N'mr.cLabel', N'Label', 100),
  (50803, N'Field', N'mr.cDescription', N'Description', 200),
  (50804, N'Field', N'mr.cNominal', N'Nominal', 90),
  (50805, N'Field', N'mr.nLowerLimit', N'Lower Limit', 90),
  (50806, N'Field', N'mr.nUpperLimit', N'Upper Limit', 90),
  (50807, N'Field', N'mr.nResolution', N'Resolution', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (50700, 507, 50700, 0, -1), (50701, 507, 50701, 1, 0), (50702, 507, 50702, 2, 0), (50703, 507, 50703, 3, 0), (50704, 507, 50704, 4, -1),
  (50800, 508, 50800, 0, -1), (50801, 508, 50801, 1, 0), (50802, 508, 50802, 2, 0), (50803, 508, 50803, 3, 0), (50804, 508, 50804, 4, 0),
  (50805, 508, 50805, 5, 0), (50806, 508, 50806, 6, 0), (50807, 508, 50807, 7, 0)
GO
-- The main menu's entry for the manual templates (Site.Master, under Procedures).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES (500, N'MainMenu', N'mnuManualMetCal', N'Label', N'Manual Templates')
GO
-- Numbers as they are stored (style 1) and flags as check boxes (style 3), rather than as two-decimal figures.
UPDATE [ContextElements] SET [nStyle] = 1 WHERE [nContextElementUID] IN (50101, 50103, 50303, 50801, 50805, 50806, 50807)
GO
UPDATE [ContextElements] SET [nStyle] = 3 WHERE [nContextElementUID] IN (50203, 50403, 50702, 50703)
GO
-- ==== end of Area 5 ====

-- ==== Area 6: Receiving, shipping and commerce ====
-- ---- Receiving, returning, shipments, labels, certificate batches (UIDs 600-649, 6000-6499) ----
-- Grid contexts (UIDs 600-649; elements and links <context UID> * 100 + n, as the grid block describes).
-- FindShipments: the shipments, with the facility they go to (Shipment/List, Shipment/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (600, N'FindShipments')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (60000, N'SQL', N'SELECT sh.nShipmentUID AS [UID], sh.cRequisitionNumber AS [Requisition Number], sh.cShipmentName AS [Shipment Name], sh.cShipmentType AS [Type], sto.cFacilityName AS [Destination], sh.tRequisitionDate AS [Requisition Date], sh.tShippedDate AS [Shipped], sh.tReceivedDate AS [Received], sh.lActive AS [Active] FROM Shipments sh LEFT JOIN Facilities sto ON sto.nFacilityUID = sh.nToUID WHERE sh.lDeleted = 0 ORDER BY sh.cRequisitionNumber', NULL, NULL),
  (60001, N'Field', N'sh.cRequisitionNumber', N'Requisition Number', 120),
  (60002, N'Field', N'sh.cShipmentName', N'Shipment Name', 160),
  (60003, N'Field', N'sh.cShipmentType', N'Type', 100),
  (60005, N'Field', N'sto.cFacilityName', N'Destination', 140),
  (60006, N'Field', N'sh.tRequisitionDate', N'Requisition Date', 100),
  (60007, N'Field', N'sh.tShippedDate', N'Shipped', 90),
  (60008, N'Field', N'sh.tReceivedDate', N'Received', 90),
  (60009, N'Field', N'sh.lActive', N'Active', 0),
  (60010, N'Active', N'sh.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (60000, 600, 60000, 0, -1), (60001, 600, 60001, 1, 0), (60002, 600, 60002, 2, 0), (60003, 600, 60003, 3, 0), (60005, 600, 60005, 5, 0), (60006, 600, 60006, 6, 0), (60007, 600, 60007, 7, 0), (60008, 600, 60008, 8, 0), (60009, 600, 60009, 9, -1), (60010, 600, 60010, 10, -1)
GO
-- FindShipmentItems: the items of every shipment (ShipmentItem/List, ShipmentItem/Find); the hidden Shipment column
-- is the shipment an item opens with. FillgrdShipmentItems: one shipment's items (Shipment/Edit and GetGridData;
-- strReplace1 is the shipment).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (601, N'FindShipmentItems'), (602, N'FillgrdShipmentItems')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (60100, N'SQL', N'SELECT si.nShipmentItemUID AS [UID], si.nShipmentUID AS [Shipment], sh.cRequisitionNumber AS [Requisition Number], si.cBarcode AS [Barcode], si.cNomenclature AS [Nomenclature], si.cModelNumber AS [Model Number], si.cSerialNumber AS [Serial Number], si.nQuantity AS [Quantity], si.nUnitPrice AS [Unit Price], si.nTotalCost AS [Total Cost], si.lActive AS [Active] FROM ShipmentItems si JOIN Shipments sh ON sh.nShipmentUID = si.nShipmentUID WHERE si.lDeleted = 0 AND sh.lDeleted = 0 ORDER BY sh.cRequisitionNumber, si.cBarcode', NULL, NULL),
  (60101, N'Field', N'si.nShipmentUID', N'Shipment', 0),
  (60102, N'Field', N'sh.cRequisitionNumber', N'Requisition Number', 120),
  (60103, N'Field', N'si.cBarcode', N'Barcode', 100),
  (60104, N'Field', N'si.cNomenclature', N'Nomenclature', 160),
  (60105, N'Field', N'si.cModelNumber', N'Model Number', 100),
  (60106, N'Field', N'si.cSerialNumber', N'Serial Number', 100),
  (60107, N'Field', N'si.nQuantity', N'Quantity', 60),
  (60108, N'Field', N'si.nUnitPrice', N'Unit Price', 80),
  (60109, N'Field', N'si.nTotalCost', N'Total Cost', 80),
  (60110, N'Field', N'si.lActive', N'Active', 0),
  (60111, N'Active', N'si.lActive', NULL, NULL),
  (60200, N'SQL', N'SELECT si.nShipmentItemUID AS [UID], si.cBarcode AS [Barcode], si.cNomenclature AS [Nomenclature], si.cModelNumber AS [Model Number], si.cSerialNumber AS [Serial Number], si.cNSN AS [NSN], si.nQuantity AS [Quantity], si.nUnitPrice AS [Unit Price], si.nTotalCost AS [Total Cost] FROM ShipmentItems si WHERE si.lDeleted = 0 AND si.nShipmentUID = ''strReplace1'' ORDER BY si.cBarcode', NULL, NULL),
  (60201, N'Field', N'si.cBarcode', N'Barcode', 100),
  (60202, N'Field', N'si.cNomenclature', N'Nomenclature', 160),
  (60203, N'Field', N'si.cModelNumber', N'Model Number', 100),
  (60204, N'Field', N'si.cSerialNumber', N'Serial Number', 100),
  (60205, N'Field', N'si.cNSN', N'NSN', 80),
  (60206, N'Field', N'si.nQuantity', N'Quantity', 60),
  (60207, N'Field', N'si.nUnitPrice', N'Unit Price', 80),
  (60208, N'Field', N'si.nTotalCost', N'Total Cost', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (60100, 601, 60100, 0, -1), (60101, 601, 60101, 1, 0), (60102, 601, 60102, 2, 0), (60103, 601, 60103, 3, 0), (60104, 601, 60104, 4, 0), (60105, 601, 60105, 5, 0), (60106, 601, 60106, 6, 0), (60107, 601, 60107, 7, 0), (60108, 601, 60108, 8, 0), (60109, 601, 60109, 9, 0), (60110, 601, 60110, 10, -1), (60111, 601, 60111, 11, -1),
  (60200, 602, 60200, 0, -1), (60201, 602, 60201, 1, 0), (60202, 602, 60202, 2, 0), (60203, 602, 60203, 3, 0), (60204, 602, 60204, 4, 0), (60205, 602, 60205, 5, 0), (60206, 602, 60206, 6, 0), (60207, 602, 60207, 7, 0), (60208, 602, 60208, 8, 0)
GO
-- FindReceivings: the assets to receive (Receiving/Find; the screen's Receive opens Receiving/Edit with those chosen).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (603, N'FindReceivings')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (60300, N'SQL', N'SELECT ast.nAssetUID AS [UID], ast.cBarcode AS [Barcode], ast.cID AS [Asset ID], ast.cDescription AS [Description], ast.cSerialNumber AS [Serial Number], ast.cModelNumber AS [Model Number], typ.cDescription AS [Type], fac.cFacilityName AS [Facility], ast.lActive AS [Active] FROM Assets ast LEFT JOIN Types typ ON typ.nTypeUID = ast.nTypeUID LEFT JOIN Facilities fac ON fac.nFacilityUID = ast.nFacilityUID WHERE ast.lDeleted = 0 ORDER BY ast.cBarcode', NULL, NULL),
  (60301, N'Field', N'ast.cBarcode', N'Barcode', 100),
  (60302, N'Field', N'ast.cID', N'Asset ID', 100),
  (60303, N'Field', N'ast.cDescription', N'Description', 180),
  (60304, N'Field', N'ast.cSerialNumber', N'Serial Number', 100),
  (60305, N'Field', N'ast.cModelNumber', N'Model Number', 100),
  (60306, N'Field', N'typ.cDescription', N'Type', 140),
  (60307, N'Field', N'fac.cFacilityName', N'Facility', 140),
  (60308, N'Field', N'ast.lActive', N'Active', 0),
  (60309, N'Active', N'ast.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (60300, 603, 60300, 0, -1), (60301, 603, 60301, 1, 0), (60302, 603, 60302, 2, 0), (60303, 603, 60303, 3, 0), (60304, 603, 60304, 4, 0), (60305, 603, 60305, 5, 0), (60306, 603, 60306, 6, 0), (60307, 603, 60307, 7, 0), (60308, 603, 60308, 8, -1), (60309, 603, 60309, 9, -1)
GO
-- Menu entries (Site.Master) and the fields the shipment and item screens require (UCIData UIDs 600-649).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (600, N'MainMenu', N'mnuReceiving', N'Label', N'Receiving'),
  (601, N'MainMenu', N'mnuReturning', N'Label', N'Returning and Certificates'),
  (610, N'Shipment', N'cRequisitionNumber', N'Required', N'True'),
  (611, N'ShipmentItem', N'nShipmentUID', N'Required', N'True'),
  (612, N'ShipmentItem', N'cNomenclature', N'Required', N'True')
GO
-- What receiving and returning print, in order (nOrder 0 once for the group, else once per work order); the days a
-- receiving priority gives a work order are the lab's own "Receiving - Priority" rows (SystemDefaults UIDs 620-649).
INSERT INTO [SystemDefaults] ([nSystemDefaultUID], [cProperty], [cValue], [nOrder], [lActive]) VALUES
  (620, N'Receiving', N'Worksheet_UID.rpt', 1, -1),
  (621, N'Returning', N'CalCert.rpt', 1, -1)
GO
-- The messages of these screens, in English (Translations UIDs 630-649).
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES
  (630, N'en', N'SUCCESSFULLY_PROCESSED_WORKORDERS_MSG', N'{0} work order(s) were opened.'),
  (631, N'en', N'RECORDS_WERE_PROCESSED_MSG', N'{0} work order(s) were returned.'),
  (632, N'en', N'SHIPMENT_SAVED_MSG', N'The shipment is saved.'),
  (633, N'en', N'SHIPMENTITEM_SAVED_MSG', N'The shipment item is saved.'),
  (634, N'en', N'REVIEW_NOTES_BEFORE_CONTINUING', N'Review the receiving notes of these assets before continuing:')
GO

-- ---- Quotes, estimates, invoices, pricing, labor, parts (UIDs 650-699, 6500-6999) ----
-- A type with its fields under the cTy… names the type views share, and the names of its category, sub-category and
-- manufacturer (the Pricing and quote-default screens show the type of a price or of an estimate item).
CREATE VIEW [vw_Types] AS
SELECT t.[nTypeUID] AS nTyTypeUID, t.[nCategoryUID] AS nTyCategoryUID, t.[nSubCategoryUID] AS nTySubCategoryUID, t.[nImageUID] AS nTyImageUID,
  t.[nManufacturerUID] AS nTyManufacturerUID, t.[nItemCost] AS nTyItemCost, t.[nReplacementCost] AS nTyReplacementCost,
  t.[cModelNumber] AS cTyModelNumber, t.[cDescription] AS cTyDescription, t.[cPartNumber] AS cTyPartNumber, t.[cStockNumber] AS cTyStockNumber,
  t.[cAuthority] AS cTyAuthority, t.[cClass] AS cTyClass, t.[cFamily] AS cTyFamily, t.[cWeight] AS cTyWeight, t.[cWeightUOM] AS cTyWeightUOM,
  t.[cDimension] AS cTyDimension, t.[cArea] AS cTyArea, t.[mAccuracy] AS mTyAccuracy, t.[mUncertaintyNotes] AS mTyUncertaintyNotes,
  t.[mReceivingNotes] AS mTyReceivingNotes, t.[mNotes] AS mTyNotes, t.[lActive] AS lTyActive, t.[lDeleted] AS lTyDeleted,
  t.[lApproved] AS lTyApproved, t.[lAdded] AS lTyAdded, t.[nAddFacilityUID] AS nTyAddFacilityUID, t.[nAddUserUID] AS nTyAddUserUID,
  t.[tAddTime] AS tTyAddTime, t.[nUpdateFacilityUID] AS nTyUpdateFacilityUID, t.[nUpdateUserUID] AS nTyUpdateUserUID, t.[tUpdateTime] AS tTyUpdateTime,
  tc.[cDescription] AS cTyCategory, tsc.[cDescription] AS cTySubCategory, tm.[cFacilityName] AS cTyManufacturer,
  t.[mAccuracy] AS mTyAccuracyText, t.[mUncertaintyNotes] AS mTyUncertaintyNotesText, t.[mReceivingNotes] AS mTyReceivingNotesText, t.[mNotes] AS mTyNotesText
FROM [Types] t
LEFT JOIN [Category] tc ON tc.[nCategoryUID] = t.[nCategoryUID]
LEFT JOIN [SubCategory] tsc ON tsc.[nSubCategoryUID] = t.[nSubCategoryUID]
LEFT JOIN [Facilities] tm ON tm.[nFacilityUID] = t.[nManufacturerUID]
GO
-- Grid contexts (UIDs 650-699; elements and links <context UID> * 100 + n, as the grid block describes).
-- FindQuotes: the quotes, with their customer (Quote/Find, the quote lookups).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (650, N'FindQuotes')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65000, N'SQL', N'SELECT est.nEstimateUID AS [UID], est.cEstimateNumber AS [Estimate Number], fac.cFacilityName AS [Customer], est.cEstimateStatus AS [Status], est.tEstimateDate AS [Estimate Date], est.tExpirationDate AS [Expiration Date], est.nTotal AS [Total], est.lActive AS [Active] FROM Estimates est LEFT JOIN Facilities fac ON fac.nFacilityUID = est.nFacilityUID WHERE est.lDeleted = 0 ORDER BY est.cEstimateNumber', NULL, NULL),
  (65001, N'Field', N'est.cEstimateNumber', N'Estimate Number', 120),
  (65002, N'Field', N'fac.cFacilityName', N'Customer', 180),
  (65003, N'Field', N'est.cEstimateStatus', N'Status', 100),
  (65004, N'Field', N'est.tEstimateDate', N'Estimate Date', 90),
  (65005, N'Field', N'est.tExpirationDate', N'Expiration Date', 90),
  (65006, N'Field', N'est.nTotal', N'Total', 80),
  (65007, N'Field', N'est.lActive', N'Active', 0),
  (65008, N'Active', N'est.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65000, 650, 65000, 0, -1), (65001, 650, 65001, 1, 0), (65002, 650, 65002, 2, 0), (65003, 650, 65003, 3, 0), (65004, 650, 65004, 4, 0),
  (65005, 650, 65005, 5, 0), (65006, 650, 65006, 6, 0), (65007, 650, 65007, 7, -1), (65008, 650, 65008, 8, -1)
GO
-- FindEstimateItems: the estimate items, with their quote (EstimateItem/List, EstimateItem/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (651, N'FindEstimateItems')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65100, N'SQL', N'SELECT ei.nEstimateItemUID AS [UID], est.cEstimateNumber AS [Estimate Number], ei.cReference AS [Reference], ei.cDescription AS [Description], ei.nQuantity AS [Quantity], ei.nCost AS [Cost], ei.nTotal AS [Total], ei.lActive AS [Active] FROM EstimateItems ei LEFT JOIN Estimates est ON est.nEstimateUID = ei.nEstimateUID WHERE ei.lDeleted = 0 ORDER BY est.cEstimateNumber, ei.nEstimateItemUID', NULL, NULL),
  (65101, N'Field', N'est.cEstimateNumber', N'Estimate Number', 120),
  (65102, N'Field', N'ei.cReference', N'Reference', 100),
  (65103, N'Field', N'ei.cDescription', N'Description', 200),
  (65104, N'Field', N'ei.nQuantity', N'Quantity', 70),
  (65105, N'Field', N'ei.nCost', N'Cost', 80),
  (65106, N'Field', N'ei.nTotal', N'Total', 80),
  (65107, N'Field', N'ei.lActive', N'Active', 0),
  (65108, N'Active', N'ei.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65100, 651, 65100, 0, -1), (65101, 651, 65101, 1, 0), (65102, 651, 65102, 2, 0), (65103, 651, 65103, 3, 0), (65104, 651, 65104, 4, 0),
  (65105, 651, 65105, 5, 0), (65106, 651, 65106, 6, 0), (65107, 651, 65107, 7, -1), (65108, 651, 65108, 8, -1)
GO
-- FillgrdEstimateItems: one quote's live items (the quote's screen and Quote/RefreshEstimateItemGrid; strReplace1 is the quote).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (652, N'FillgrdEstimateItems')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65200, N'SQL', N'SELECT ei.nEstimateItemUID AS [UID], ei.cReference AS [Reference], ei.cDescription AS [Description], prt.cPartNumber AS [Part Number], ei.nQuantity AS [Quantity], ei.nCost AS [Cost], ei.nTotal AS [Total], ei.lEstISOCert AS [ISO Cert], ei.nPartUID AS [Part], ei.nTypeUID AS [Type] FROM EstimateItems ei LEFT JOIN Parts prt ON prt.nPartUID = ei.nPartUID WHERE ei.lDeleted = 0 AND ei.lActive <> 0 AND ei.nEstimateUID = ''strReplace1'' ORDER BY ei.nEstimateItemUID', NULL, NULL),
  (65201, N'Field', N'ei.cReference', N'Reference', 100),
  (65202, N'Field', N'ei.cDescription', N'Description', 200),
  (65203, N'Field', N'prt.cPartNumber', N'Part Number', 100),
  (65204, N'Field', N'ei.nQuantity', N'Quantity', 70),
  (65205, N'Field', N'ei.nCost', N'Cost', 80),
  (65206, N'Field', N'ei.nTotal', N'Total', 80),
  (65207, N'Field', N'ei.lEstISOCert', N'ISO Cert', 0),
  (65208, N'Field', N'ei.nPartUID', N'Part', 0),
  (65209, N'Field', N'ei.nTypeUID', N'Type', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65200, 652, 65200, 0, -1), (65201, 652, 65201, 1, 0), (65202, 652, 65202, 2, 0), (65203, 652, 65203, 3, 0), (65204, 652, 65204, 4, 0),
  (65205, 652, 65205, 5, 0), (65206, 652, 65206, 6, 0), (65207, 652, 65207, 7, -1), (65208, 652, 65208, 8, -1), (65209, 652, 65209, 9, -1)
GO
-- FindPricings: the contract prices, with the type, procedure and customer each is for (Pricing/Find, the contract lookups).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (653, N'FindPricings')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65300, N'SQL', N'SELECT pr.nPricingUID AS [UID], ty.cDescription AS [Type], ty.cModelNumber AS [Model Number], prc.cProcedureName AS [Procedure], fac.cFacilityName AS [Customer], pr.nPrice AS [Price], pr.tEffectiveDate AS [Effective Date], pr.tExpireDate AS [Expire Date], pr.lActive AS [Active] FROM Pricing pr LEFT JOIN TypeProcedureDefaults tpd ON tpd.nTypeProcedureDefaultUID = pr.nTypeProcedureDefaultUID LEFT JOIN Types ty ON ty.nTypeUID = tpd.nTypeUID LEFT JOIN Procedures prc ON prc.nProcedureUID = tpd.nProcedureUID LEFT JOIN Facilities fac ON fac.nFacilityUID = pr.nFacilityUID WHERE pr.lDeleted = 0 ORDER BY ty.cDescription, pr.tEffectiveDate', NULL, NULL),
  (65301, N'Field', N'ty.cDescription', N'Type', 160),
  (65302, N'Field', N'ty.cModelNumber', N'Model Number', 100),
  (65303, N'Field', N'prc.cProcedureName', N'Procedure', 140),
  (65304, N'Field', N'fac.cFacilityName', N'Customer', 140),
  (65305, N'Field', N'pr.nPrice', N'Price', 80),
  (65306, N'Field', N'pr.tEffectiveDate', N'Effective Date', 90),
  (65307, N'Field', N'pr.tExpireDate', N'Expire Date', 90),
  (65308, N'Field', N'pr.lActive', N'Active', 0),
  (65309, N'Active', N'pr.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65300, 653, 65300, 0, -1), (65301, 653, 65301, 1, 0), (65302, 653, 65302, 2, 0), (65303, 653, 65303, 3, 0), (65304, 653, 65304, 4, 0),
  (65305, 653, 65305, 5, 0), (65306, 653, 65306, 6, 0), (65307, 653, 65307, 7, 0), (65308, 653, 65308, 8, -1), (65309, 653, 65309, 9, -1)
GO
-- FindLabor: the labor entries, with their work order and technician (Labor/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (654, N'FindLabor')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65400, N'SQL', N'SELECT lb.nLaborUID AS [UID], cs.cCallSheetNumber AS [Work Order], usr.cLastName AS [Last Name], usr.cFirstName AS [First Name], lb.tStartTime AS [Start Time], lb.nDuration AS [Duration], lb.nRate AS [Rate], lb.nCost AS [Cost], lb.cLaborAccount AS [Labor Account], lb.lActive AS [Active] FROM Labor lb LEFT JOIN CallSheets cs ON cs.nCallSheetUID = lb.nCallSheetUID LEFT JOIN Users usr ON usr.nUserUID = lb.nUserUID WHERE lb.lDeleted = 0 ORDER BY lb.tStartTime DESC', NULL, NULL),
  (65401, N'Field', N'cs.cCallSheetNumber', N'Work Order', 110),
  (65402, N'Field', N'usr.cLastName', N'Last Name', 100),
  (65403, N'Field', N'usr.cFirstName', N'First Name', 100),
  (65404, N'Field', N'lb.tStartTime', N'Start Time', 120),
  (65405, N'Field', N'lb.nDuration', N'Duration', 70),
  (65406, N'Field', N'lb.nRate', N'Rate', 70),
  (65407, N'Field', N'lb.nCost', N'Cost', 70),
  (65408, N'Field', N'lb.cLaborAccount', N'Labor Account', 100),
  (65409, N'Field', N'lb.lActive', N'Active', 0),
  (65410, N'Active', N'lb.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65400, 654, 65400, 0, -1), (65401, 654, 65401, 1, 0), (65402, 654, 65402, 2, 0), (65403, 654, 65403, 3, 0), (65404, 654, 65404, 4, 0),
  (65405, 654, 65405, 5, 0), (65406, 654, 65406, 6, 0), (65407, 654, 65407, 7, 0), (65408, 654, 65408, 8, 0), (65409, 654, 65409, 9, -1), (65410, 654, 65410, 10, -1)
GO
-- FindProcedureParts: the parts, with their manufacturer (Part/Find, the part lookups).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (655, N'FindProcedureParts')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65500, N'SQL', N'SELECT prt.nPartUID AS [UID], prt.cPartNumber AS [Part Number], prt.cDescription AS [Description], prt.cStockNumber AS [Stock Number], prt.cSupplier AS [Supplier], mfr.cFacilityName AS [Manufacturer], prt.nQuantityonhand AS [On Hand], prt.nItemPrice AS [Price], prt.lActive AS [Active] FROM Parts prt LEFT JOIN Facilities mfr ON mfr.nFacilityUID = prt.nManufacturerUID WHERE prt.lDeleted = 0 ORDER BY prt.cPartNumber', NULL, NULL),
  (65501, N'Field', N'prt.cPartNumber', N'Part Number', 110),
  (65502, N'Field', N'prt.cDescription', N'Description', 200),
  (65503, N'Field', N'prt.cStockNumber', N'Stock Number', 100),
  (65504, N'Field', N'prt.cSupplier', N'Supplier', 120),
  (65505, N'Field', N'mfr.cFacilityName', N'Manufacturer', 140),
  (65506, N'Field', N'prt.nQuantityonhand', N'On Hand', 70),
  (65507, N'Field', N'prt.nItemPrice', N'Price', 70),
  (65508, N'Field', N'prt.lActive', N'Active', 0),
  (65509, N'Active', N'prt.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65500, 655, 65500, 0, -1), (65501, 655, 65501, 1, 0), (65502, 655, 65502, 2, 0), (65503, 655, 65503, 3, 0), (65504, 655, 65504, 4, 0),
  (65505, 655, 65505, 5, 0), (65506, 655, 65506, 6, 0), (65507, 655, 65507, 7, 0), (65508, 655, 65508, 8, -1), (65509, 655, 65509, 9, -1)
GO
-- PartFilesOfPart: the files attached to one part (the part's screen; strReplace1 is the part).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (656, N'PartFilesOfPart')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65600, N'SQL', N'SELECT pf.nPartFileUID AS [UID], fil.cFileName AS [File Name], fil.cFileType AS [File Type], pf.lPrivate AS [Private], fil.nFileUID AS [File] FROM PartFiles pf JOIN Files fil ON fil.nFileUID = pf.nFileUID WHERE pf.lDeleted = 0 AND pf.nPartUID = ''strReplace1'' ORDER BY fil.cFileName', NULL, NULL),
  (65601, N'Field', N'fil.cFileName', N'File Name', 240),
  (65602, N'Field', N'fil.cFileType', N'File Type', 100),
  (65603, N'Field', N'pf.lPrivate', N'Private', 60),
  (65604, N'Field', N'fil.nFileUID', N'File', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65600, 656, 65600, 0, -1), (65601, 656, 65601, 1, 0), (65602, 656, 65602, 2, 0), (65603, 656, 65603, 3, 0), (65604, 656, 65604, 4, -1)
GO
-- FindInvoices: the invoices, with their customer (the invoice screen lists them to open one).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (657, N'FindInvoices')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (65700, N'SQL', N'SELECT inv.nInvoiceUID AS [UID], inv.cInvoiceNo AS [Invoice No], inv.tInvoiceDate AS [Invoice Date], fac.cFacilityName AS [Customer], inv.cStatus AS [Status], inv.nInvoiceAmount AS [Amount], inv.nBalance AS [Balance] FROM Invoices inv LEFT JOIN Facilities fac ON fac.nFacilityUID = inv.nFacilityUID WHERE inv.lDeleted = 0 ORDER BY inv.nInvoiceUID DESC', NULL, NULL),
  (65701, N'Field', N'inv.cInvoiceNo', N'Invoice No', 110),
  (65702, N'Field', N'inv.tInvoiceDate', N'Invoice Date', 90),
  (65703, N'Field', N'fac.cFacilityName', N'Customer', 180),
  (65704, N'Field', N'inv.cStatus', N'Status', 80),
  (65705, N'Field', N'inv.nInvoiceAmount', N'Amount', 80),
  (65706, N'Field', N'inv.nBalance', N'Balance', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (65700, 657, 65700, 0, -1), (65701, 657, 65701, 1, 0), (65702, 657, 65702, 2, 0), (65703, 657, 65703, 3, 0), (65704, 657, 65704, 4, 0),
  (65705, 657, 65705, 5, 0), (65706, 657, 65706, 6, 0)
GO
-- The fields these screens need filled before saving (UCIData UIDs 650-699), and their menu entries.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (650, N'Estimate', N'cEstimateNumber', N'Required', N'True'),
  (651, N'Estimate', N'nFacilityUID', N'Required', N'True'),
  (652, N'EstimateItem', N'nQuantity', N'Required', N'True'),
  (653, N'EstimateItem', N'nCost', N'Required', N'True'),
  (654, N'Pricing', N'nTypeProcedureDefaultUID', N'Required', N'True'),
  (655, N'Pricing', N'nFacilityUID', N'Required', N'True'),
  (656, N'Pricing', N'nPrice', N'Required', N'True'),
  (657, N'Pricing', N'tEffectiveDate', N'Required', N'True'),
  (658, N'Pricing', N'tExpireDate', N'Required', N'True'),
  (659, N'Labor', N'nUserUID', N'Required', N'True'),
  (660, N'Labor', N'tStartTime', N'Required', N'True'),
  (661, N'Labor', N'nDuration', N'Required', N'True'),
  (662, N'Part', N'cPartNumber', N'Required', N'True'),
  (663, N'Part', N'cDescription', N'Required', N'True'),
  (664, N'Invoice', N'cInvoiceNo', N'Required', N'True'),
  (665, N'Invoice', N'nFacilityUID', N'Required', N'True'),
  (670, N'MainMenu', N'mnuInvoice', N'Label', N'New Invoice'),
  (671, N'MainMenu', N'mnuLabor', N'Label', N'Labor'),
  (672, N'MainMenu', N'mnuLaborCreate', N'Label', N'New Labor Entry')
GO
-- The messages of these screens, in English (Translations UIDs 650-669); the quote screen asks before an item takes a
-- contract price ({0} the price).
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES
  (650, N'en', N'ARE_YOU_SURE_YOU_WANT_TO_UPDATE_PRICE_MSG', N'Update the item to the contract price of {0}?'),
  (651, N'en', N'QUOTE_SAVED_MSG', N'The quote is saved.'),
  (652, N'en', N'ESTIMATEITEM_SAVED_MSG', N'The estimate item is saved.'),
  (653, N'en', N'PRICING_SAVED_MSG', N'The price is saved.'),
  (654, N'en', N'LABOR_SAVED', N'The labor entry is saved.'),
  (655, N'en', N'PART_SAVED_MSG', N'The part is saved.'),
  (656, N'en', N'CANNOT_BE_MORE_THAN_24_HOURS_MSG', N'Cannot be more than 24 hours.'),
  (657, N'en', N'MUST_BE_GREATER_THAN_0_MSG', N'Must be greater than 0.'),
  (658, N'en', N'CANNOT_BE_IN_THE_FUTURE_MSG', N'Cannot be in the future.'),
  (659, N'en', N'ERROR_WHILE_UPDATING_QUANTITY_MSG', N'The quantity on hand was not updated.'),
  (660, N'en', N'COULD_NOT_FIND_INVOICE_PLEASE_TRY_AGAIN', N'The invoice was not found.')
GO

-- ==== end of Area 6 ====

-- ==== Area 7: Reports, import, data tools, files and licences ====
-- Numbered configuration rows of this area (contexts, UCIData, ConfigTables, SystemDefaults): 700-799, elements and
-- links 70000-79999.
-- Main menu entries of this area's screens (Site.Master, area mnuReports).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (700, N'MainMenu', N'mnuReportBrowser', N'Label', N'Report Browser'),
  (701, N'MainMenu', N'mnuBusinessStatus', N'Label', N'Business Status'),
  (702, N'MainMenu', N'mnuImport', N'Label', N'Import'),
  (703, N'MainMenu', N'mnuDataTool', N'Label', N'Data Tool'),
  (704, N'MainMenu', N'mnuDataToolConfig', N'Label', N'Data Tool Configuration'),
  (705, N'MainMenu', N'mnuDataCheckSQL', N'Label', N'Data Check SQL'),
  (706, N'MainMenu', N'mnuFile', N'Label', N'Files'),
  (707, N'MainMenu', N'mnuLicense', N'Label', N'Licences')
GO
-- Screen configuration: the fields each screen's saving needs.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (720, N'ProblemReport', N'cProblemNumber', N'Required', N'True'),
  (721, N'ProblemReport', N'mProblem', N'Required', N'True'),
  (722, N'File', N'cFileName', N'Required', N'True'),
  (723, N'DataCheckSQL', N'cFunctionName', N'Required', N'True'),
  (724, N'DataCheckSQL', N'mSQL', N'Required', N'True'),
  (725, N'ImportSetup', N'cDescription', N'Required', N'True'),
  (726, N'ImportDefinition', N'cDescription', N'Required', N'True'),
  (727, N'DataCheckSQL', N'mSQL', N'ControlType', N'Memo'),
  (728, N'ProblemReport', N'mProblem', N'ControlType', N'Memo'),
  (729, N'ProblemReport', N'mLocalResponse', N'ControlType', N'Memo'),
  (730, N'ProblemReport', N'mTechnicalResponse', N'ControlType', N'Memo')
GO
-- The folders imports read their data files from and keep their files in (absolute paths), and the report files of
-- the business status's printout (the labs' and the technicians' productivity): set by the administrator.
INSERT INTO [SystemDefaults] ([nSystemDefaultUID], [cProperty], [cValue], [nOrder], [lActive]) VALUES
  (700, N'Import - Data Directory', N'', 0, -1),
  (701, N'Import - Files Directory', N'', 0, -1),
  (702, N'BusinessFacilityProd', N'', 0, -1),
  (703, N'BusinessTechProd', N'', 0, -1)
GO
IF OBJECT_ID('AuditTables') IS NULL
CREATE TABLE [AuditTables] ([TableID] int NOT NULL PRIMARY KEY, [TableName] nvarchar(128) NOT NULL)
IF OBJECT_ID('AuditLog') IS NULL
CREATE TABLE [AuditLog] ([AuditLogID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TableID] int NOT NULL, [PostedDateTime] datetime NOT NULL DEFAULT (GETDATE()),
  [nUpdateUserUID] decimal(18,0) NULL, [Reason] nvarchar(max) NULL)
IF OBJECT_ID('AuditColumns') IS NULL
CREATE TABLE [AuditColumns] ([ColumnID] int NOT NULL PRIMARY KEY, [TableID] int NOT NULL, [ColumnName] nvarchar(128) NOT NULL)
IF OBJECT_ID('AuditLogDetail') IS NULL
CREATE TABLE [AuditLogDetail] ([AuditLogDetailID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [AuditLogID] int NOT NULL, [RowKey] nvarchar(512) NOT NULL,
  [ColumnID] int NOT NULL, [OldValue] nvarchar(max) NULL, [NewValue] nvarchar(max) NULL)
-- Above, unless already there: the audit trail's tables (filled by the database's audit triggers; no model maps them):
-- a logged change (AuditLog) of a table (AuditTables) and its changed columns (AuditColumns) in AuditLogDetail.
GO
-- One logged change (AuditLog) holds a detail row per changed column of a record; RowKey names the record as
-- "<key column>=<key>" (AuditingController.ViewLog).
CREATE VIEW [AuditHistory2] AS SELECT DISTINCT d.[AuditLogID], d.[RowKey] FROM [AuditLogDetail] d
GO
CREATE VIEW [AuditHistory] AS
SELECT d.[AuditLogDetailID], d.[AuditLogID], d.[RowKey], c.[ColumnName], d.[OldValue], d.[NewValue], d.[ColumnID]
FROM [AuditLogDetail] d JOIN [AuditColumns] c ON c.[ColumnID] = d.[ColumnID]
GO
-- AuditHistory-Band0: the changes of the records of Auditing/ViewLog (tokens: tables | row keys, each comma separated).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (717, N'AuditHistory-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71700, N'SQL', N'SELECT ah.AuditLogDetailID AS [UID], al.PostedDateTime AS [Date], us.cUsername AS [User], aut.TableName AS [Table], ah.ColumnName AS [Column], ah.OldValue AS [Old Value], ah.NewValue AS [New Value], al.Reason AS [Reason], ah.AuditLogID AS [Log] FROM AuditHistory ah JOIN AuditLog al ON al.AuditLogID = ah.AuditLogID JOIN AuditTables aut ON aut.TableID = al.TableID LEFT JOIN Users us ON us.nUserUID = al.nUpdateUserUID WHERE aut.TableName IN (strReplaceIn1) AND ah.RowKey IN (strReplaceIn2) ORDER BY al.PostedDateTime DESC', NULL, NULL),
  (71701, N'Field', N'al.PostedDateTime', N'Date', 140),
  (71702, N'Field', N'us.cUsername', N'User', 100),
  (71703, N'Field', N'aut.TableName', N'Table', 100),
  (71704, N'Field', N'ah.ColumnName', N'Column', 120),
  (71705, N'Field', N'ah.OldValue', N'Old Value', 150),
  (71706, N'Field', N'ah.NewValue', N'New Value', 150),
  (71707, N'Field', N'al.Reason', N'Reason', 200),
  (71708, N'Field', N'ah.AuditLogID', N'Log', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71700, 717, 71700, 0, -1), (71701, 717, 71701, 1, 0), (71702, 717, 71702, 2, 0), (71703, 717, 71703, 3, 0), (71704, 717, 71704, 4, 0),
  (71705, 717, 71705, 5, 0), (71706, 717, 71706, 6, 0), (71707, 717, 71707, 7, 0), (71708, 717, 71708, 8, -1)
GO

-- ---- Problem reports and files ----
-- FindProblemReport: the problem reports (ProblemReport/List, ProblemReport/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (700, N'FindProblemReport')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70000, N'SQL', N'SELECT prr.nProblemReportsUID AS [UID], prr.cProblemNumber AS [Problem Number], prr.cStatus AS [Status], prr.cCategory AS [Category], prr.cProblemType AS [Problem Type], prr.tIssueDate AS [Issue Date], fac.cFacilityName AS [Facility], prr.lActive AS [Active] FROM ProblemReports prr LEFT JOIN Facilities fac ON fac.nFacilityUID = prr.nFacilityUID WHERE prr.lDeleted = 0 ORDER BY prr.cProblemNumber', NULL, NULL),
  (70001, N'Field', N'prr.cProblemNumber', N'Problem Number', 120),
  (70002, N'Field', N'prr.cStatus', N'Status', 100),
  (70003, N'Field', N'prr.cCategory', N'Category', 100),
  (70004, N'Field', N'prr.cProblemType', N'Problem Type', 100),
  (70005, N'Field', N'prr.tIssueDate', N'Issue Date', 100),
  (70006, N'Field', N'fac.cFacilityName', N'Facility', 150),
  (70007, N'Field', N'prr.lActive', N'Active', 0),
  (70008, N'Active', N'prr.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70000, 700, 70000, 0, -1), (70001, 700, 70001, 1, 0), (70002, 700, 70002, 2, 0), (70003, 700, 70003, 3, 0), (70004, 700, 70004, 4, 0),
  (70005, 700, 70005, 5, 0), (70006, 700, 70006, 6, 0), (70007, 700, 70007, 7, -1), (70008, 700, 70008, 8, -1)
GO
-- FindProblemReportFiles: the files attached to problem reports (ProblemReportFile/List, ProblemReportFile/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (701, N'FindProblemReportFiles')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70100, N'SQL', N'SELECT prf.nProblemReportFileUID AS [UID], prr.cProblemNumber AS [Problem Number], fil.cFileName AS [File Name], fil.cFileType AS [File Type], prf.lPrivate AS [Private], prf.lActive AS [Active] FROM ProblemReportFiles prf LEFT JOIN ProblemReports prr ON prr.nProblemReportsUID = prf.nProblemReportsUID LEFT JOIN Files fil ON fil.nFileUID = prf.nFileUID WHERE prf.lDeleted = 0 ORDER BY prr.cProblemNumber', NULL, NULL),
  (70101, N'Field', N'prr.cProblemNumber', N'Problem Number', 120),
  (70102, N'Field', N'fil.cFileName', N'File Name', 200),
  (70103, N'Field', N'fil.cFileType', N'File Type', 100),
  (70104, N'Field', N'prf.lPrivate', N'Private', 60),
  (70105, N'Field', N'prf.lActive', N'Active', 0),
  (70106, N'Active', N'prf.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70100, 701, 70100, 0, -1), (70101, 701, 70101, 1, 0), (70102, 701, 70102, 2, 0), (70103, 701, 70103, 3, 0), (70104, 701, 70104, 4, 0),
  (70105, 701, 70105, 5, -1), (70106, 701, 70106, 6, -1)
GO
-- ProblemReportFileList: the files of one problem report (strReplace1, its key) on its edit screen.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (704, N'ProblemReportFileList')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70400, N'SQL', N'SELECT prf.nProblemReportFileUID AS [UID], fil.cFileName AS [File Name], fil.cFileType AS [File Type], prf.lPrivate AS [Private], prf.nFileUID AS [File] FROM ProblemReportFiles prf JOIN Files fil ON fil.nFileUID = prf.nFileUID WHERE prf.lDeleted = 0 AND prf.lActive <> 0 AND prf.nProblemReportsUID = strReplace1 ORDER BY fil.cFileName', NULL, NULL),
  (70401, N'Field', N'fil.cFileName', N'File Name', 250),
  (70402, N'Field', N'fil.cFileType', N'File Type', 120),
  (70403, N'Field', N'prf.lPrivate', N'Private', 60),
  (70404, N'Field', N'prf.nFileUID', N'File', 0)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70400, 704, 70400, 0, -1), (70401, 704, 70401, 1, 0), (70402, 704, 70402, 2, 0), (70403, 704, 70403, 3, 0), (70404, 704, 70404, 4, -1)
GO
-- FindFiles: the stored files (File/Find).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (702, N'FindFiles')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70200, N'SQL', N'SELECT fil.nFileUID AS [UID], fil.cFileName AS [File Name], fil.cFileType AS [File Type], fil.cFilePath AS [Path], fil.cAuthority AS [Authority], fil.lActive AS [Active] FROM Files fil WHERE fil.lDeleted = 0 ORDER BY fil.cFileName', NULL, NULL),
  (70201, N'Field', N'fil.cFileName', N'File Name', 200),
  (70202, N'Field', N'fil.cFileType', N'File Type', 120),
  (70203, N'Field', N'fil.cFilePath', N'Path', 200),
  (70204, N'Field', N'fil.cAuthority', N'Authority', 100),
  (70205, N'Field', N'fil.lActive', N'Active', 0),
  (70206, N'Active', N'fil.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70200, 702, 70200, 0, -1), (70201, 702, 70201, 1, 0), (70202, 702, 70202, 2, 0), (70203, 702, 70203, 3, 0), (70204, 702, 70204, 4, 0),
  (70205, 702, 70205, 5, -1), (70206, 702, 70206, 6, -1)
GO
-- FindDataCheckSQLs: the named SQL statements data checks run (DataCheckSQL/List).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (703, N'FindDataCheckSQLs')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70300, N'SQL', N'SELECT dcs.nDataCheckSQLUID AS [UID], dcs.cFunctionName AS [Function Name], dcs.mNotes AS [Notes], dcs.lActive AS [Active] FROM DataCheckSQL dcs WHERE dcs.lDeleted = 0 ORDER BY dcs.cFunctionName', NULL, NULL),
  (70301, N'Field', N'dcs.cFunctionName', N'Function Name', 200),
  (70302, N'Field', N'dcs.mNotes', N'Notes', 300),
  (70303, N'Field', N'dcs.lActive', N'Active', 0),
  (70304, N'Active', N'dcs.lActive', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70300, 703, 70300, 0, -1), (70301, 703, 70301, 1, 0), (70302, 703, 70302, 2, 0), (70303, 703, 70303, 3, -1), (70304, 703, 70304, 4, -1)
GO
-- ImportHistory: the imports run, newest first (Import/EditImport).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (718, N'ImportHistory')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71800, N'SQL', N'SELECT imp.nImportUID AS [UID], imp.cFileName AS [File], ims.cDescription AS [Setup], imp.tAddTime AS [Run], us.cUsername AS [User], imp.lActive AS [Active] FROM Imports imp LEFT JOIN ImportSetups ims ON ims.nImportSetupUID = imp.nImportSetupUID LEFT JOIN Users us ON us.nUserUID = imp.nAddUserUID WHERE imp.lDeleted = 0 ORDER BY imp.nImportUID DESC', NULL, NULL),
  (71801, N'Field', N'imp.cFileName', N'File', 200),
  (71802, N'Field', N'ims.cDescription', N'Setup', 150),
  (71803, N'Field', N'imp.tAddTime', N'Run', 140),
  (71804, N'Field', N'us.cUsername', N'User', 100),
  (71805, N'Field', N'imp.lActive', N'Active', 60)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71800, 718, 71800, 0, -1), (71801, 718, 71801, 1, 0), (71802, 718, 71802, 2, 0), (71803, 718, 71803, 3, 0), (71804, 718, 71804, 4, 0), (71805, 718, 71805, 5, 0)
GO

-- ---- Business status (BusinessStatus/Edit, GenerateGridData, PrintCombinedReport) ----
-- The work orders of the screen's filter (a DataFilter on the cs columns, put into the first WHERE clause): open ones
-- by type and listed, open ones by the month they are due, closed ones by the month they closed, and closed ones by
-- technician.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (705, N'CallSheetTypes')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70500, N'SQL', N'SELECT ISNULL(cs.cCallSheetType, N''None'') AS [UID], ISNULL(cs.cCallSheetType, N''None'') AS [Type], COUNT(*) AS [Count] FROM CallSheets cs WHERE cs.lDeleted = 0 AND ISNULL(cs.lClosed, 0) = 0 AND ISNULL(cs.lCancelled, 0) = 0 GROUP BY cs.cCallSheetType ORDER BY 2', NULL, NULL),
  (70501, N'Field', N'cs.cCallSheetType', N'Type', 150),
  (70502, N'Field', N'cst.nCount', N'Count', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70500, 705, 70500, 0, -1), (70501, 705, 70501, 1, 0), (70502, 705, 70502, 2, 0)
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (706, N'FillgrdWIP-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70600, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], cs.cCallSheetNumber AS [Work Order], cs.cCallSheetType AS [Type], cs.cCallSheetStatus AS [Status], cs.tOpenDate AS [Open Date], cs.tRequiredDate AS [Required Date], fac.cFacilityName AS [Lab] FROM CallSheets cs LEFT JOIN Facilities fac ON fac.nFacilityUID = cs.nWorkingFacilityUID WHERE cs.lDeleted = 0 AND ISNULL(cs.lClosed, 0) = 0 AND ISNULL(cs.lCancelled, 0) = 0 ORDER BY cs.cCallSheetNumber', NULL, NULL),
  (70601, N'Field', N'cs.cCallSheetNumber', N'Work Order', 120),
  (70602, N'Field', N'cs.cCallSheetType', N'Type', 100),
  (70603, N'Field', N'cs.cCallSheetStatus', N'Status', 100),
  (70604, N'Field', N'cs.tOpenDate', N'Open Date', 100),
  (70605, N'Field', N'cs.tRequiredDate', N'Required Date', 100),
  (70606, N'Field', N'fac.cFacilityName', N'Lab', 150)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70600, 706, 70600, 0, -1), (70601, 706, 70601, 1, 0), (70602, 706, 70602, 2, 0), (70603, 706, 70603, 3, 0), (70604, 706, 70604, 4, 0),
  (70605, 706, 70605, 5, 0), (70606, 706, 70606, 6, 0)
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (707, N'FillgrdForecast-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70700, N'SQL', N'SELECT SUBSTRING(CONVERT(nvarchar(30), cs.tRequiredDate, 120), 1, 7) AS [UID], SUBSTRING(CONVERT(nvarchar(30), cs.tRequiredDate, 120), 1, 7) AS [Month], COUNT(*) AS [Due] FROM CallSheets cs WHERE cs.lDeleted = 0 AND ISNULL(cs.lClosed, 0) = 0 AND ISNULL(cs.lCancelled, 0) = 0 AND cs.tRequiredDate IS NOT NULL GROUP BY SUBSTRING(CONVERT(nvarchar(30), cs.tRequiredDate, 120), 1, 7) ORDER BY 1', NULL, NULL),
  (70701, N'Field', N'fc.cMonth', N'Month', 100),
  (70702, N'Field', N'fc.nDue', N'Due', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70700, 707, 70700, 0, -1), (70701, 707, 70701, 1, 0), (70702, 707, 70702, 2, 0)
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (708, N'FillgrdCompleted-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70800, N'SQL', N'SELECT SUBSTRING(CONVERT(nvarchar(30), cs.tClosedDate, 120), 1, 7) AS [UID], SUBSTRING(CONVERT(nvarchar(30), cs.tClosedDate, 120), 1, 7) AS [Month], COUNT(*) AS [Completed] FROM CallSheets cs WHERE cs.lDeleted = 0 AND ISNULL(cs.lClosed, 0) <> 0 AND cs.tClosedDate IS NOT NULL GROUP BY SUBSTRING(CONVERT(nvarchar(30), cs.tClosedDate, 120), 1, 7) ORDER BY 1', NULL, NULL),
  (70801, N'Field', N'cp.cMonth', N'Month', 100),
  (70802, N'Field', N'cp.nCompleted', N'Completed', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70800, 708, 70800, 0, -1), (70801, 708, 70801, 1, 0), (70802, 708, 70802, 2, 0)
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (709, N'FillgrdTechProd-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (70900, N'SQL', N'SELECT tec.nUserUID AS [UID], tec.cUsername AS [Technician], COUNT(*) AS [Completed] FROM CallSheets cs JOIN Users tec ON tec.nUserUID = cs.nTechnicianUID WHERE cs.lDeleted = 0 AND ISNULL(cs.lClosed, 0) <> 0 GROUP BY tec.nUserUID, tec.cUsername ORDER BY 2', NULL, NULL),
  (70901, N'Field', N'tec.cUsername', N'Technician', 150),
  (70902, N'Field', N'tp.nCompleted', N'Completed', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (70900, 709, 70900, 0, -1), (70901, 709, 70901, 1, 0), (70902, 709, 70902, 2, 0)
GO
-- The technician productivity report's second band: each technician's closed work orders.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (710, N'FillgrdTechProd-Band1')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71000, N'SQL', N'SELECT cs.nCallSheetUID AS [UID], tec.cUsername AS [Technician], cs.cCallSheetNumber AS [Work Order], cs.tClosedDate AS [Closed] FROM CallSheets cs JOIN Users tec ON tec.nUserUID = cs.nTechnicianUID WHERE cs.lDeleted = 0 AND ISNULL(cs.lClosed, 0) <> 0 ORDER BY tec.cUsername, cs.tClosedDate', NULL, NULL),
  (71001, N'Field', N'tec.cUsername', N'Technician', 150),
  (71002, N'Field', N'cs.cCallSheetNumber', N'Work Order', 120),
  (71003, N'Field', N'cs.tClosedDate', N'Closed', 100)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71000, 710, 71000, 0, -1), (71001, 710, 71001, 1, 0), (71002, 710, 71002, 2, 0), (71003, 710, 71003, 3, 0)
GO
-- The labs' productivity report (strReplace1 is the screen's filter as arguments of udf_LabProductivity).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (711, N'FillgrdLabProductivity')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71100, N'SQL', N'SELECT lp.* FROM dbo.udf_LabProductivity(strReplace1) lp', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71100, 711, 71100, 0, -1)
GO
-- The work orders each lab closed between @tStart and @tEnd (dates; empty for no bound), of a customer (with its child
-- facilities when @lIncludeChildren is set), a department, an area, a type and a working lab (NULL or empty for any).
CREATE FUNCTION [dbo].[udf_LabProductivity] (@tStart nvarchar(50), @tEnd nvarchar(50), @nFacilityUID decimal(18,0), @lIncludeChildren int,
  @nDepartmentUID decimal(18,0), @cArea nvarchar(50), @nTypeUID decimal(18,0), @nWorkingFacilityUID decimal(18,0))
RETURNS TABLE
AS
RETURN (
  SELECT fac.[nFacilityUID], fac.[cFacilityName] AS [Lab], COUNT(cs.[nCallSheetUID]) AS [Completed], MIN(cs.[tClosedDate]) AS [First], MAX(cs.[tClosedDate]) AS [Last]
  FROM [CallSheets] cs JOIN [Facilities] fac ON fac.[nFacilityUID] = cs.[nWorkingFacilityUID]
  WHERE cs.[lDeleted] = 0 AND ISNULL(cs.[lClosed], 0) <> 0
    AND (ISNULL(@tStart, '') = '' OR cs.[tClosedDate] >= @tStart) AND (ISNULL(@tEnd, '') = '' OR cs.[tClosedDate] <= @tEnd)
    AND (@nWorkingFacilityUID IS NULL OR cs.[nWorkingFacilityUID] = @nWorkingFacilityUID)
    AND (@nDepartmentUID IS NULL OR cs.[nDepartmentUID] = @nDepartmentUID) AND (ISNULL(@cArea, '') = '' OR cs.[cArea] = @cArea)
    AND (@nTypeUID IS NULL OR cs.[nTypeUID] = @nTypeUID)
    AND (@nFacilityUID IS NULL OR cs.[nFacilityUID] = @nFacilityUID
      OR @lIncludeChildren <> 0 AND cs.[nFacilityUID] IN (SELECT ch.[nFacilityUID] FROM [Facilities] ch WHERE ch.[nParentFacilityUID] = @nFacilityUID))
  GROUP BY fac.[nFacilityUID], fac.[cFacilityName]
)
GO

-- ---- Data tool (DataTool/Edit, RecordSelection, Config) ----
-- The tables whose duplicates the tool looks for, with their key, and the columns each offers for comparing (the
-- Config screen adds them to ConfigTableColumns). cFromClause and cWhereClause, when set, join and narrow the rows.
INSERT INTO [ConfigTables] ([nConfigTableUID], [cTableName], [cUIDColumn]) VALUES
  (700, N'Assets', N'nAssetUID'), (701, N'Facilities', N'nFacilityUID'), (702, N'Contacts', N'nContactUID'), (703, N'Types', N'nTypeUID'), (704, N'Users', N'nUserUID')
INSERT INTO [AvailableConfigTableColumns] ([nAvailableConfigTableColumnUID], [nConfigTableUID], [cTableColumnName]) VALUES
  (70000, 700, N'cBarcode'), (70001, 700, N'cID'), (70002, 700, N'cSerialNumber'), (70003, 700, N'cModelNumber'), (70004, 700, N'cDescription'),
  (70100, 701, N'cFacilityName'), (70101, 701, N'cFacilityType'), (70102, 701, N'cFacilityNumber'), (70103, 701, N'cAccountNumber'),
  (70200, 702, N'cFirstName'), (70201, 702, N'cLastName'), (70202, 702, N'cEmail1'), (70203, 702, N'cPhone1'),
  (70300, 703, N'cModelNumber'), (70301, 703, N'cDescription'), (70302, 703, N'cPartNumber'),
  (70400, 704, N'cFirstName'), (70401, 704, N'cLastName'), (70402, 704, N'cEmail1'), (70403, 704, N'cEmployeeNumber')
GO
-- The configured columns with their table and label (the column's UCIData value, else its name).
CREATE VIEW [vw_ConfigTableColumns] AS
SELECT c.[nConfigTableColumnUID], c.[nAvailableConfigTableColumnUID], c.[nOrder], c.[lActive], c.[lDeleted], c.[lApproved], c.[lAdded],
  c.[nAddFacilityUID], c.[nAddUserUID], c.[tAddTime], c.[nUpdateFacilityUID], c.[nUpdateUserUID], c.[tUpdateTime], c.[tMobileTime],
  c.[tSystemUpdateTime], c.[nImportUID], a.[nConfigTableUID], a.[nUCIDataUID], a.[cTableColumnName], u.[cModel], u.[cField], u.[cProperty],
  ISNULL(u.[cValue], a.[cTableColumnName]) AS [cValue]
FROM [ConfigTableColumns] c
JOIN [AvailableConfigTableColumns] a ON a.[nAvailableConfigTableColumnUID] = c.[nAvailableConfigTableColumnUID] AND a.[lDeleted] = 0
LEFT JOIN [UCIData] u ON u.[nUCIDataUID] = a.[nUCIDataUID]
GO
-- The tool's work, found by spl_Find_Duplicates and spl_Find_Deleted (Procedures.ReportsTools.cs) and
-- spl_Find_DataToolLogs: the groups of records of a table whose configured columns hold the same values (MD5 of the
-- values, the first five values, the records' keys, the chosen winner), each group's records field by field, the
-- deleted records of each table, and the logs shown.
CREATE TABLE [DataToolDupsWIP] ([TableName] nvarchar(128) NOT NULL, [MD5] nvarchar(32) NOT NULL, [nCount] int NULL, [Labels] nvarchar(max) NULL,
  [UIDs] nvarchar(max) NULL, [Winner] decimal(18,0) NULL, [Col1] nvarchar(128) NULL, [Col2] nvarchar(128) NULL, [Col3] nvarchar(128) NULL,
  [Col4] nvarchar(128) NULL, [Col5] nvarchar(128) NULL)
GO
CREATE TABLE [DataToolDupsRecords] ([TableName] nvarchar(128) NOT NULL, [MD5] nvarchar(32) NOT NULL, [nField] int NOT NULL, [cLabel] nvarchar(128) NULL,
  [nRecord] int NOT NULL, [cValue] nvarchar(max) NULL)
GO
CREATE TABLE [DataToolDelWIP] ([TableName] nvarchar(128) NOT NULL, [UIDColumn] nvarchar(128) NOT NULL, [nCount] int NULL, [UIDs] nvarchar(max) NULL, [nOrder] int NOT NULL)
GO
CREATE TABLE [DataToolLogWIP] ([nDataToolLogUID] decimal(18,0) NOT NULL)
GO
CREATE VIEW [vw_DataToolDupsWIP] AS
SELECT d.[TableName], d.[MD5], d.[nCount], d.[Labels], d.[UIDs], d.[Winner], d.[Col1], d.[Col2], d.[Col3], d.[Col4], d.[Col5], d.[TableName] AS [TableNameDisplay]
FROM [DataToolDupsWIP] d
GO
CREATE VIEW [vw_DataToolDelWIP] AS
SELECT d.[TableName], d.[UIDColumn], d.[nCount], d.[UIDs], d.[nOrder], d.[TableName] AS [TableNameDisplay] FROM [DataToolDelWIP] d
GO
CREATE PROCEDURE [dbo].[spl_DataToolDeleteTempData]
AS
DELETE FROM [DataToolDupsWIP]
DELETE FROM [DataToolDupsRecords]
DELETE FROM [DataToolDelWIP]
DELETE FROM [DataToolLogWIP]
GO
-- The logs written since @StartDate (all when NULL).
CREATE PROCEDURE [dbo].[spl_Find_DataToolLogs] @StartDate datetime
AS
DELETE FROM [DataToolLogWIP]
INSERT INTO [DataToolLogWIP] ([nDataToolLogUID]) SELECT [nDataToolLogUID] FROM [DataToolLogs] WHERE [lDeleted] = 0 AND (@StartDate IS NULL OR [tAddTime] >= @StartDate)
GO
-- The winner of a duplicate group: the record the others are merged into (one of the group's records).
CREATE PROCEDURE [dbo].[spl_DataTool_SetSelected] @tableName nvarchar(128), @md5 nvarchar(32), @uid decimal(18,0)
AS
IF NOT EXISTS (SELECT 1 FROM [DataToolDupsRecords] WHERE [TableName] = @tableName AND [MD5] = @md5 AND [nField] = 0 AND [cValue] = CAST(@uid AS nvarchar(50)))
  RETURN 1
UPDATE [DataToolDupsWIP] SET [Winner] = @uid WHERE [TableName] = @tableName AND [MD5] = @md5
RETURN 0
GO
-- DupsWIP-Band0: the tables with duplicates; DupsWIP-Band1 (nested, by TableName): a table's groups with their values
-- (cValue1…, as many as the table's configured columns: the FieldList row, set by DataToolHelper.UpdateContext).
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (712, N'DupsWIP-Band0')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71200, N'SQL', N'SELECT dw.TableName AS [UID], dw.TableName AS [TableName], dw.TableNameDisplay AS [Table], COUNT(*) AS [Groups], SUM(dw.nCount) AS [Records] FROM vw_DataToolDupsWIP dw WHERE 1 = 1 GROUP BY dw.TableName, dw.TableNameDisplay ORDER BY dw.TableName', NULL, NULL),
  (71201, N'Field', N'dw.TableName', N'TableName', 0),
  (71202, N'Field', N'dw.TableNameDisplay', N'Table', 200),
  (71203, N'Field', N'dw.nGroups', N'Groups', 80),
  (71204, N'Field', N'dw.nRecords', N'Records', 80)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71200, 712, 71200, 0, -1), (71201, 712, 71201, 1, -1), (71202, 712, 71202, 2, 0), (71203, 712, 71203, 3, 0), (71204, 712, 71204, 4, 0)
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (713, N'DupsWIP-Band1')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71300, N'SQL', N'SELECT dw.MD5 AS [UID], dw.TableName AS [TableName], dw.MD5 AS [MD5], dw.nCount AS [Count], dw.Winner AS [Winner], dw.Col1 AS [Record 1], dw.Col2 AS [Record 2], dw.Col3 AS [Record 3], dw.Col4 AS [Record 4], dw.Col5 AS [Record 5] FROM vw_DataToolDupsWIP dw WHERE 1 = 1 ORDER BY dw.Col1', NULL, NULL),
  (71301, N'Field', N'dw.TableName', N'TableName', 0),
  (71302, N'Field', N'dw.MD5', N'MD5', 0),
  (71303, N'Field', N'dw.nCount', N'Count', 60),
  (71304, N'Field', N'dw.nWinner', N'Winner', 80),
  (71305, N'FieldList', N'0', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71300, 713, 71300, 0, -1), (71301, 713, 71301, 1, -1), (71302, 713, 71302, 2, -1), (71303, 713, 71303, 3, 0), (71304, 713, 71304, 4, 0), (71305, 713, 71305, 5, -1)
GO
-- DupsSelection-Band1: one duplicate group (strReplace2 its table, strReplace3 its MD5) field by field, a column per
-- record (the FieldList row, set by DataToolHelper.UpdateSelectContext); field 0 is the records' keys.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (714, N'DupsSelection-Band1')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71400, N'SQL', N'SELECT dr.nField AS [UID], dr.TableName AS [TableName], MAX(dr.cLabel) AS [Field], MAX(CASE WHEN dr.nRecord = 1 THEN dr.cValue END) AS [Record 1], MAX(CASE WHEN dr.nRecord = 2 THEN dr.cValue END) AS [Record 2], MAX(CASE WHEN dr.nRecord = 3 THEN dr.cValue END) AS [Record 3], MAX(CASE WHEN dr.nRecord = 4 THEN dr.cValue END) AS [Record 4], MAX(CASE WHEN dr.nRecord = 5 THEN dr.cValue END) AS [Record 5], MAX(CASE WHEN dr.nRecord = 6 THEN dr.cValue END) AS [Record 6], MAX(CASE WHEN dr.nRecord = 7 THEN dr.cValue END) AS [Record 7], MAX(CASE WHEN dr.nRecord = 8 THEN dr.cValue END) AS [Record 8], MAX(CASE WHEN dr.nRecord = 9 THEN dr.cValue END) AS [Record 9], MAX(CASE WHEN dr.nRecord = 10 THEN dr.cValue END) AS [Record 10] FROM DataToolDupsRecords dr WHERE dr.TableName = N''strReplace2'' AND dr.MD5 = N''strReplace3'' GROUP BY dr.nField, dr.TableName ORDER BY dr.nField', NULL, NULL),
  (71401, N'Field', N'dr.TableName', N'TableName', 0),
  (71402, N'Field', N'dr.cLabel', N'Field', 150),
  (71403, N'FieldList', N'0', NULL, NULL)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71400, 714, 71400, 0, -1), (71401, 714, 71401, 1, -1), (71402, 714, 71402, 2, 0), (71403, 714, 71403, 3, -1)
GO
-- DataToolDelWIP: the deleted records of each table (spl_Find_Deleted); DataToolLogs: the logs of earlier runs.
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (715, N'DataToolDelWIP')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71500, N'SQL', N'SELECT dd.TableName AS [UID], dd.TableNameDisplay AS [Table], dd.UIDColumn AS [Key], dd.nCount AS [Deleted Records] FROM vw_DataToolDelWIP dd WHERE 1 = 1 ORDER BY dd.nOrder', NULL, NULL),
  (71501, N'Field', N'dd.TableNameDisplay', N'Table', 200),
  (71502, N'Field', N'dd.UIDColumn', N'Key', 150),
  (71503, N'Field', N'dd.nCount', N'Deleted Records', 100)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71500, 715, 71500, 0, -1), (71501, 715, 71501, 1, 0), (71502, 715, 71502, 2, 0), (71503, 715, 71503, 3, 0)
GO
INSERT INTO [Context] ([nContextUID], [cContext]) VALUES (716, N'DataToolLogs')
INSERT INTO [ContextElements] ([nContextElementUID], [cProperty], [cValue], [cDefaultLabel], [nWidth]) VALUES
  (71600, N'SQL', N'SELECT dtl.nDataToolLogUID AS [UID], dtl.cType AS [Type], dtl.tAddTime AS [Date], us.cUsername AS [User] FROM DataToolLogs dtl JOIN DataToolLogWIP lw ON lw.nDataToolLogUID = dtl.nDataToolLogUID LEFT JOIN Users us ON us.nUserUID = dtl.nAddUserUID WHERE dtl.lDeleted = 0 ORDER BY dtl.tAddTime DESC', NULL, NULL),
  (71601, N'Field', N'dtl.cType', N'Type', 120),
  (71602, N'Field', N'dtl.tAddTime', N'Date', 140),
  (71603, N'Field', N'us.cUsername', N'User', 120)
INSERT INTO [ContextElementLink] ([nContextElementLinkUID], [nContextUID], [nContextElementUID], [nOrder], [lHidden]) VALUES
  (71600, 716, 71600, 0, -1), (71601, 716, 71601, 1, 0), (71602, 716, 71602, 2, 0), (71603, 716, 71603, 3, 0)
GO
-- ==== end of Area 7 ====

-- ==== Area 8: Mobile ====
-- The mobile tool's texts (MetTeam_Mobile.Lang, whose defaults they are; MetMobile/RequestExe hands them to the tool in its
-- settings, a key without a translation going as the key itself) and the hand-out's messages, in English.
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES
  (800, N'en', N'ERROR_TITLE', N'Error'),
  (801, N'en', N'ATTENTION_TITLE', N'Attention'),
  (802, N'en', N'SUCCESS', N'Success!'),
  (803, N'en', N'WARNING_TITLE', N'Warning'),
  (804, N'en', N'COMPLETE', N'Complete'),
  (805, N'en', N'CLOSE', N'Close'),
  (806, N'en', N'MOBILE_APP_CHECK_IN_TITLE', N'MET/TEAM™ Mobile Check-In'),
  (807, N'en', N'MOBILE_APP_CHECK_OUT_TITLE', N'MET/TEAM™ Mobile Check-Out'),
  (808, N'en', N'MOBILE_APP_CHECK_IN', N'Check-In'),
  (809, N'en', N'MOBILE_APP_CHECK_OUT', N'Check-Out'),
  (810, N'en', N'MOBILE_APP_SFT_CHECK_OUT_TITLE', N'Software Check-Out'),
  (811, N'en', N'MOBILE_APP_SFT_CHECK_IN_TITLE', N'Software Check-In'),
  (812, N'en', N'MOBILE_ROLL_BACK_MSG', N'Rolling back changes...'),
  (813, N'en', N'MOBILE_SHORTCUT_DESCRIPTION', N'Launch the MET/TEAM™ Mobile Website.'),
  (814, N'en', N'MOBILE_TASK_CLEAN_ENVIRONMENT', N'Clean Environment'),
  (815, N'en', N'MOBILE_TASK_RM_ENVIRONMENT', N'Verify Environment'),
  (816, N'en', N'MOBILE_TASK_CHECKIIS', N'Check IIS Prerequisites'),
  (817, N'en', N'MOBILE_TASK_CHECKSQL', N'Check SQL Prerequisites'),
  (818, N'en', N'MOBILE_TASK_CLEANIIS', N'Clean-Up IIS'),
  (819, N'en', N'MOBILE_TASK_CONFIGUREIIS', N'Configure IIS'),
  (820, N'en', N'MOBILE_TASK_CONFIGURE_TEAM', N'Configure MET/TEAM™'),
  (821, N'en', N'MOBILE_TASK_CONFIGURESQL', N'Configure SQL Server'),
  (822, N'en', N'MOBILE_TASK_CLEANSQL', N'Clean-Up SQL Server'),
  (823, N'en', N'MOBILE_TASK_DOWNLOAD_TEAM', N'Install MET/TEAM™ Mobile'),
  (824, N'en', N'MOBILE_TASK_RM_TEAM', N'Un-Install MET/TEAM™ Mobile'),
  (825, N'en', N'MOBILE_TASK_FINISH_UNINSTALL', N'Finalize Check-In'),
  (826, N'en', N'MOBILE_TASK_FINISH_INSTALL', N'Finalize Check-Out'),
  (827, N'en', N'MOBILE_TASK_TRANSFER_SQL', N'Transfer SQL Data'),
  (828, N'en', N'MOBILE_TASK_UPDATE_CAL', N'Update MET/CAL®'),
  (829, N'en', N'MOBILE_TASK_UPLOAD_DATABASE', N'Upload Database'),
  (830, N'en', N'MOBILE_ERROR_MC1', N'There was an error reserving a MET/CAL® license. Do you still wish to Check-Out?'),
  (831, N'en', N'MOBILE_ERROR_WANT_TO_RESERVE_MC', N'MET/CAL® is installed on this system. Would you like to reserve a license?  NOTE: If you choose ''NO'', you will be unable to run MET/CAL® while Checked-Out.'),
  (832, N'en', N'MOBILE_ERROR_SETTINGS_FILE_GENERIC', N'The MET/TEAM™ Mobile Installer appears to be malformed. Please re-generate thet utility and try again.'),
  (833, N'en', N'MOBILE_ERROR_CHECK_IN_SYS_DEFAULT', N'Couldn''t find Check-In Directory. Please make sure this information is configured in the appropriate System Defaults and try again.'),
  (834, N'en', N'MOBILE_ERROR_CHECK_OUT_SYS_DEFAULT', N'Couldn''t find Check-Out Directory. Please make sure this information is configured in the appropriate System Defaults and try again.'),
  (835, N'en', N'MOBILE_ERROR_ADMIN_PRIV', N'Administrator access cannot be verified. Please contact a local administrator to resolve this problem.'),
  (836, N'en', N'MOBILE_ERROR_CONNECTION', N'Cannot connect to the MET/TEAM™ database. Installation cannot continue.'),
  (837, N'en', N'MOBILE_ERROR_WORKSTATION_CHECKED_OUT', N'This workstation is already checked out. Please contact support to resolve this issue.'),
  (838, N'en', N'MOBILE_ERROR_TIME_NOT_SYNCED', N'The server time couldn''t be determined. Please ensure you have internet connectivity and try again.'),
  (839, N'en', N'MOBILE_ERROR_TIME_NOT_SYNCED_2', N'The difference between server/client is greater than 10 minutes. Please synchronize your clock with the MET/TEAM™ server clock and try again.'),
  (840, N'en', N'MOBILE_ERROR_NO_MVC', N'You must have ASP.NET MVC 4 installed . Please contact a local administrator.'),
  (841, N'en', N'MOBILE_ERROR_NO_DOT_NET_4', N'The .NET Framework 4.0 is not currently installed. Please contact a local administrator to resolve this issue.'),
  (842, N'en', N'MOBILE_ERROR_NO_CRYSTAL', N'You must have Crystal Reports installed prior to installing MET/TEAM™ Mobile. Please contact a local administrator to resolve this issue.'),
  (843, N'en', N'MOBILE_ERROR_FAILURE_RESERVING_LICENSE', N'Failed to reserve Mobile License. Please ensure you have access to the original MET/TEAM™ server.'),
  (844, N'en', N'MOBILE_ERROR_NO_IIS', N'IIS 7.0 or greater cannot be located. Please contact a local administrator to resolve this problem.'),
  (845, N'en', N'MOBILE_ERROR_NO_SQL_2008', N'SQL Server could not be located on this machine. Please contact a local administrator to resolve this problem.'),
  (846, N'en', N'MOBILE_ERROR_SQL_SERVER_VERSION_MISMATCH', N'The version of SQL Server on the server ({0}) does not match the version of SQL Server on this workstation ({1}). Aborting Install.'),
  (847, N'en', N'MOBILE_ERROR_NO_SQL_FOUND', N'Could not find an acceptable version of SQL. Aborting Install.'),
  (848, N'en', N'MOBILE_ERROR_SQL_BROWSER_SERVICE_NOT_STARTED', N'Failed to start SQL Server Browser service. Ensure SQL Server is installed and that the SQL Server Browser service is not disabled.'),
  (849, N'en', N'MOBILE_ERROR_EXISTING_DATABASE', N'You have an existing MET/TEAM™ Mobile database. Would you like to erase this database and continue the installation?'),
  (850, N'en', N'MOBILE_ERROR_COULD_NOT_DELETE_DATABASE', N'Failed to delete MET/TEAM™ Mobile database. Please contact a system administrator.'),
  (851, N'en', N'MOBILE_ERROR_COULDNT_LOCATE_WEBSITE', N'Couldn''t find website location. Was it copied over properly?'),
  (852, N'en', N'MOBILE_ERROR_COULDNT_LOCATE_DATABASE', N'Couldn''t locate new database name. Are you sure it was created successfully?'),
  (853, N'en', N'MOBILE_ERROR_COULDNT_LOCATE_WEB_CONFIG', N'Couldn''t locate Web.Config file. MET/TEAM™ Mobile cannot be configured properly.'),
  (854, N'en', N'MOBILE_ERROR_NO_SAVE_FILE', N'Couldn''t locate saved file. Please try again.'),
  (855, N'en', N'MOBILE_ERROR_NO_WEBSITE_DIRECTORY', N'Error. Cannot find local path to website directory. Cannot update database settings.'),
  (856, N'en', N'MOBILE_ERROR_NO_METTEAM_WEBSITE_RESOURCE', N'Couldn''t load the MET/TEAM™ Website Zip File.'),
  (857, N'en', N'MOBILE_ERROR_FAILED_WORKSTATION', N'Failed to create a PackageHistory record. Aborting install.'),
  (858, N'en', N'MOBILE_ERROR_FAILED_TO_CREATE_SHORTCUT', N'Failed to create shortcut files. Finishing installation...'),
  (859, N'en', N'MOBILE_ERROR_DATABASE_FAILED_GENERATION', N'The database failed to generate.'),
  (860, N'en', N'MOBILE_ERROR_FAILED_TO_FIND_WEBSITE_DIRECTORY', N'Failed to find the local path to the website directory. Please regenerate the application and try again.'),
  (861, N'en', N'MOBILE_ERROR_FAILED_TO_FIND_ROOT_DIRECTORY', N'Root website directory doesn''t exist! Cannot determine a good location for temporary files. Database transfer failed.'),
  (862, N'en', N'MOBILE_ERROR_FAILED_TRANSFER_GENERIC', N'A failure occured while transferring the data.'),
  (863, N'en', N'MOBILE_ERROR_FAILED_TO_UPDATE_METCAL', N'Failed to update MET/CAL®. Please make sure the Mobile - METCAL Shared Files Path information is appropriately configured in the System Defaults and try again.'),
  (864, N'en', N'MOBILE_ERROR_DATA_TRANSFER_FAILED', N'Failed to Check In the Mobile workstation data. You may attempt the Check In again. If failures persist, contact Technical Support for assistance. Reason: {0}'),
  (865, N'en', N'MOBILE_ERROR_DATA_TRANSFER_ISSUES', N'Check In is complete, however there were some issues transferring data to the Check In server. The mobile log files contain more detailed information. Reason: {0}'),
  (866, N'en', N'MOBILE_ERROR_FAILED_TO_ACCESS_SERVER', N'Couldn''t access the Check-In server. Please ensure you have access to the domain you checked out from. The Mobile license for this system may have been released on the server.'),
  (867, N'en', N'MOBILE_ERROR_FAILED_TO_COPY', N'Failed to copy backup file. Aborting Check-In.'),
  (868, N'en', N'MOBILE_ERROR_MET_CAL_LICENSE_ERROR', N'There was a problem releasing the MET/CAL® license. Please try again.'),
  (869, N'en', N'MOBILE_ERROR_CANNOT_USE_EXPRESS', N'The database exceeds the size limit allowed by SQL Server Express. You must either reduce the number of facilities being checked out or upgrade SQL Server on this computer. Check Out will abort.'),
  (870, N'en', N'MOBILE_WARN_NEED_FULL_SQL', N'Warning: The database is approaching the size limit allowed by SQL Server Express. You may need to upgrade SQL Server on this computer soon or consider reducing the number of facilities being checked out. Do you wish to continue with this check out?'),
  (871, N'en', N'MOBILE_WARN_ERR_CREATING_DB', N'Warning: It appears there were some problems selecting the database records to be checked out. These problems may be inconsequential, but should be investigated. Refer to the log file for more information. Do you wish to continue with this check out?'),
  (872, N'en', N'MOBILE_ERROR_FAILED_TRANSFER_SQL', N'Failed to transfer the data because the database size is too large.'),
  (873, N'en', N'MOBILE_ERROR_FAILED_TRANSFER_ERRORS', N'Failed to transfer the data because errors were generated when creating the database.'),
  (874, N'en', N'MOBILE_ERROR_ESTIMATED_TIME', N'This process could take up to {0} minutes to complete, depending on network performance. Do you wish to continue?'),
  (875, N'en', N'MOBILE_APP_START_SQL_BROWSER', N'Unable to start the local SQL Browser service automatically. Use the SQL Server Configuration Manager to start this service now. Click OK to continue or Cancel to abort.'),
  (876, N'en', N'MOBILE_APP_SUCCESSFUL_CHECKOUT', N'Congratulations! You have successfully checked-out MET/TEAM™ Mobile!'),
  (877, N'en', N'MOBILE_APP_SUCCESSFUL_CHECKIN', N'Congratulations! You have successfully checked-in MET/TEAM™ Mobile!'),
  (878, N'en', N'ATTENTION_THE_CHECK_OUT_IN_SYSTEM_DEFAULTS_ARE_NOT_CONFIGURED', N'Attention: the Mobile - Check Out Directory and Mobile - Check In Directory system defaults are not configured, or their folders cannot be found.'),
  (879, N'en', N'ATTENTION_THE_METCAL_SHARED_FILES_UNC_PATH_SYSTEM_DEFAULT_SETTING_IS_NOT_CONFIGURED', N'Attention: the Mobile - METCAL Shared Files Path system default is not configured.'),
  (880, N'en', N'COULD_NOT_CREATE_METTEAMMOBILE_EXE_CHECKOUT_FILE_PLEASE_TRY_AGAIN', N'Could not create the MET/TEAM Mobile check-out file. Please try again.'),
  (881, N'en', N'ERROR_DEFAULT_MOBILE_CHECK_IN_DIRECTORY_INCORRECTLY_CONFIGURED', N'Error: the Mobile - Check In Directory system default is incorrectly configured.'),
  (882, N'en', N'ERROR_DEFAULT_MOBILE_CHECK_OUT_DIRECTORY_INCORRECTLY_CONFIGURED', N'Error: the Mobile - Check Out Directory system default is incorrectly configured.'),
  (883, N'en', N'IT_APPEARS_THIS_LICENSE_MODULE_HAS_EXPIRED', N'It appears this license module has expired.'),
  (884, N'en', N'IT_APPEARS_THIS_MODULE_HAS_NOT_YET_BEEN_LICENSED', N'It appears this module has not yet been licensed.'),
  (885, N'en', N'MOBILE_APPLICATIONS_RUNNING_MSG', N'Please close these applications before you continue:'),
  (886, N'en', N'THERE_ARE_NO_MORE_METTEAM_MOBILE_LICENSES_AVAILABLE', N'There are no more MET/TEAM Mobile licenses available.'),
  (887, N'en', N'YOU_HAVE_ALREADY_RESERVED_MOBILE_ACCOUNT', N'You have already reserved a MET/TEAM Mobile license.'),
  (888, N'en', N'IS_REQUIRED_MSG', N'{0} is required.')
GO
-- The mobile system defaults, for the administrator to set: the check-out and check-in folders (shared with the laptops),
-- the calibration software's shared files, how many closed work orders of an asset a check-out keeps; and the modules a
-- checked-out laptop is licensed for, which the check-out writes into its copy (NorbetraLicense.GenerateMobileLicenseSetting).
INSERT INTO [SystemDefaults] ([nSystemDefaultUID], [cProperty], [cValue]) VALUES
  (800, N'Mobile - Check Out Directory', N''),
  (801, N'Mobile - Check In Directory', N''),
  (802, N'Mobile - METCAL Shared Files Path', N''),
  (803, N'Mobile - Check Out Work Order History', N'999'),
  (804, N'Mobile Licenses', N'')
GO
-- The tables a mobile check-in merges back (MetMobile.CheckInDataSet: transfer type 4, in this order; add action 1 retries
-- a failed insert after the table's other rows, as a row may point at one added after it).
INSERT INTO [PackageTables] ([nPackageTableUID], [nTransferType], [cTableName], [nOrder], [nAddAction]) VALUES
  (800, 4, N'Assets', 1, 1),
  (801, 4, N'CallSheets', 2, 1),
  (802, 4, N'CallSheetResults', 3, 1)
GO
-- sp_checkout @facilities (the chosen facilities' UIDs, comma-separated), @wocount: the statements MetMobile.GenerateDataset
-- runs on its copy of the database before handing it to the laptop. The copy keeps the chosen facilities' assets and work
-- orders (with their results), and of each asset's closed work orders the newest @wocount; it leaves out the server's own
-- record, as the laptop is a server of its own (the tool's Finish step writes its record, SQLHelper.CreateServerRecord).
CREATE PROCEDURE [dbo].[sp_checkout] @facilities nvarchar(max), @wocount int
AS
BEGIN
  SELECT N'DELETE FROM [CallSheetResults] WHERE [nCallSheetUID] IN (SELECT [nCallSheetUID] FROM [CallSheets] WHERE ISNULL([nWorkingFacilityUID], 0) NOT IN (' + @facilities + N'))' AS [cSql]
  UNION ALL SELECT N'DELETE FROM [CallSheets] WHERE ISNULL([nWorkingFacilityUID], 0) NOT IN (' + @facilities + N')'
  UNION ALL SELECT N'DELETE FROM [Assets] WHERE ISNULL([nFacilityUID], 0) NOT IN (' + @facilities + N')'
  UNION ALL SELECT N'DELETE FROM [Servers]'
  UNION ALL SELECT N'DELETE FROM [CallSheets] WHERE [lClosed] <> 0 AND [nCallSheetUID] NOT IN (SELECT [nCallSheetUID] FROM (SELECT [nCallSheetUID], ROW_NUMBER() OVER (PARTITION BY [nAssetUID] ORDER BY [tClosedDate] DESC) AS [nRow] FROM [CallSheets] WHERE [lClosed] <> 0) AS [h] WHERE [nRow] <= ' + CAST(@wocount AS nvarchar(10)) + N')'
END
GO
-- The main menu's entry to the facility find screen, whose toolbar requests the mobile tool (FindCustomization/FindFacilities.ascx).
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES (800, N'MainMenu', N'mnuMobile', N'Label', N'Mobile Check-Out and Check-In')
GO
-- ==== end of Area 8 ====

-- ==== Ambient conditions: the readings file's messages ====
-- The messages of the ambient conditions' readings file (CallSheet/getAmbConditionsGridData, checkForSingleSection), in
-- English (Translations UIDs 2400-2409).
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES
  (2400, N'en', N'RHT_INI_FILE_NOT_FOUND_MSG', N'The temperature and humidity data file was not found. Check the system default Work Order – Temperature and Humidity Data.'),
  (2401, N'en', N'RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA', N'The temperature and humidity data file has an invalid format or holds no data.')
GO
-- ==== end of Ambient conditions ====

-- ==== Help: the Help menu's entries and the help tree's message ====
-- The Help menu (Views/Shared/Site.Master): help for the current screen (Help/GetHelp with its controller and action, which
-- opens Content/help_doc/index.html at the page it chose) and the help tree (Help/EditHelp). The tree's categories and
-- entries are the lab's own Help/HelpNode rows; none are seeded. UCIData and Translations UIDs 2600-2609.
INSERT INTO [UCIData] ([nUCIDataUID], [cModel], [cField], [cProperty], [cValue]) VALUES
  (2600, N'MainMenu', N'mnuHelpScreen', N'Label', N'Help for This Screen'),
  (2601, N'MainMenu', N'mnuEditHelp', N'Label', N'Help Topics')
GO
-- What Help/GetHelpNodeContent answers for an entry that is not there.
INSERT INTO [Translations] ([nTranslationUID], [cLocale], [cKey], [mValue]) VALUES (2600, N'en', N'CONTENT_UNAVAILABLE_MSG', N'This help topic is not available.')
GO
-- ==== end of Help ====
