-- Framework and reference tables. A table's key is named after it (<Table>Id) unless said otherwise.

CREATE TABLE Loc (
  LocId VARCHAR(30) NOT NULL PRIMARY KEY,
  Name VARCHAR(100)
);

CREATE TABLE Section (
  SectionId VARCHAR(30) NOT NULL PRIMARY KEY,
  Name VARCHAR(100),
  LocId VARCHAR(30)
);

-- the locations a user may view
CREATE TABLE UserLoc (
  UserLocId VARCHAR(30) NOT NULL PRIMARY KEY,
  UserId VARCHAR(30),
  LocId VARCHAR(30)
);

CREATE TABLE Unit (
  UnitId VARCHAR(30) NOT NULL PRIMARY KEY,
  UnitName VARCHAR(50),
  ApprovedBy VARCHAR(30),
  Cancelled INT NOT NULL DEFAULT 0,
  Mid VARCHAR(30)
);

-- GL accounts. hassubac 1 = control account with sub-accounts; linksub 1 = takes a sub-account of a control account;
-- AcList = the list the account is offered in (e.g. SHARE: the goods holders).
CREATE TABLE Acmast (
  AcmastId VARCHAR(30) NOT NULL PRIMARY KEY,
  Account VARCHAR(100),
  Pfix VARCHAR(10),
  AcList VARCHAR(20),
  hassubac INT NOT NULL DEFAULT 0,
  linksub INT NOT NULL DEFAULT 0,
  Closed INT NOT NULL DEFAULT 0
);

-- sub-accounts; AcmastId = the control account
CREATE TABLE AcSub (
  AcSubId VARCHAR(30) NOT NULL PRIMARY KEY,
  AcmastId VARCHAR(30),
  AcNo VARCHAR(30),
  Name VARCHAR(100),
  Closed INT NOT NULL DEFAULT 0,
  Disabled INT NOT NULL DEFAULT 0
);

-- numbering. Key NoId. noEntryType 0 = automatic, 1 = manual; pPfix = prefix, sPfix = suffix;
-- LastNo = the last number taken; FromDt/ToDt (may be empty) = the dates it is valid for
CREATE TABLE Nomast (
  NoId VARCHAR(30) NOT NULL PRIMARY KEY,
  Name VARCHAR(100),
  noEntryType INT NOT NULL DEFAULT 0,
  enablePfix INT NOT NULL DEFAULT 0,
  enableSfix INT NOT NULL DEFAULT 0,
  pPfix VARCHAR(10),
  sPfix VARCHAR(10),
  LastNo INT NOT NULL DEFAULT 0,
  FromDt DATETIME NULL,
  ToDt DATETIME NULL
);

-- transaction sub-types. AllParentId = the transaction type (VcTypeId: #AQ386 A-Bill, #AQ387 D-Note);
-- AcmastId = default party account; SecId = default section; AllowAnySec 1 = the section may be changed;
-- IsDirectPrint 1 = print without preview; RepName = report file
CREATE TABLE Allmast (
  AllmastId VARCHAR(30) NOT NULL PRIMARY KEY,
  Name VARCHAR(100),
  Pfix VARCHAR(10),
  AllParentId VARCHAR(30),
  NoId VARCHAR(30),
  AcmastId VARCHAR(30),
  SecId VARCHAR(30),
  AllowAnySec INT NOT NULL DEFAULT 1,
  IsDirectPrint INT NOT NULL DEFAULT 0,
  RepName VARCHAR(100),
  LocId VARCHAR(30)
);

CREATE TABLE ConfigMast (
  ConfigMastId VARCHAR(30) NOT NULL PRIMARY KEY,
  Name VARCHAR(100),
  NValue DECIMAL(18,3)
);

-- menu items. Key Mid. FormName = full type name of the detail screen; InMenu 0 = not in the main menu
CREATE TABLE MenuMast (
  Mid VARCHAR(30) NOT NULL PRIMARY KEY,
  Caption VARCHAR(100),
  EntityID VARCHAR(30),
  FormName VARCHAR(100),
  InMenu INT NOT NULL DEFAULT 1,
  SortNo INT NOT NULL DEFAULT 0
);

CREATE TABLE UserRights (
  UserRightsId VARCHAR(30) NOT NULL PRIMARY KEY,
  UserId VARCHAR(30),
  Mid VARCHAR(30),
  AllowView INT NOT NULL DEFAULT 0,
  AllowAdd INT NOT NULL DEFAULT 0,
  AllowModify INT NOT NULL DEFAULT 0,
  AllowDelete INT NOT NULL DEFAULT 0,
  AllowPrint INT NOT NULL DEFAULT 0,
  AllowAuthenticate INT NOT NULL DEFAULT 0
);

-- records kept instead of saved (entry save mode, post anyway): the screen's DataSet as XML
CREATE TABLE PendingEntry (
  PendingEntryId VARCHAR(30) NOT NULL PRIMARY KEY,
  FactTable VARCHAR(30),
  FactId VARCHAR(30),
  EntryMode INT,
  UserId VARCHAR(30),
  LocId VARCHAR(30),
  EntryDt DATETIME,
  DSXml MEDIUMTEXT
);

-- the counter behind BusinessHelper.NewPrimaryID
CREATE TABLE IdGen (
  IdGenId VARCHAR(30) NOT NULL PRIMARY KEY,
  LastNo BIGINT NOT NULL DEFAULT 0
);
