-- Consignment (godown) tables. Table and column names are those of the typed DataSets in src/Consign/DS.
-- A-Bills (VcTypeId '#AQ386') and D-Notes ('#AQ387') share ConsABillM / ConsABillAdd / ConsRef_F.
-- Each A-Bill item line is a lot: ConsRefM row with ConsRefMId = the line's ConsRef_FId;
-- D-Note lines take goods out of a lot through ConsRef_F.ConsRefMId.
-- EntBy, ApprovedBy, Cancelled: shown and set by the screens' framework (authenticate, cancel, unlock).

CREATE TABLE ConsItem (
  ConsItemId VARCHAR(30) NOT NULL PRIMARY KEY,
  CitCode VARCHAR(30) NULL,
  ItName VARCHAR(100) NULL,
  ItNameK VARCHAR(100) NULL,
  ItAliasName VARCHAR(100) NULL,
  ItParentId VARCHAR(30) NULL,           -- the group, or '#ROOT'
  UnitId VARCHAR(30) NULL,
  TUnitId VARCHAR(30) NULL,
  IsGroup INT NOT NULL DEFAULT 0,        -- 1 = item group
  LocId VARCHAR(30) NULL,
  Mid VARCHAR(30) NULL,
  EntBy VARCHAR(30) NULL,
  ApprovedBy VARCHAR(30) NULL,
  Cancelled INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE ConsRack (
  ConsRackId VARCHAR(30) NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NULL,
  ParentId VARCHAR(30) NULL,
  LocId VARCHAR(30) NULL,
  Mid VARCHAR(30) NULL,
  EntBy VARCHAR(30) NULL,
  ApprovedBy VARCHAR(30) NULL,
  Cancelled INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE ConsABillM (
  ConsABillMId VARCHAR(30) NOT NULL PRIMARY KEY,
  VcTypeId VARCHAR(30) NULL,             -- '#AQ386' A-Bill, '#AQ387' D-Note
  VcTypeSubId VARCHAR(30) NULL,
  LocId VARCHAR(30) NULL,
  PHId VARCHAR(30) NULL,
  Dt DATE NULL,
  TM DATETIME NULL,
  Pfix VARCHAR(30) NULL,
  Vcno INT NULL,
  Sfix VARCHAR(30) NULL,
  BillNo VARCHAR(60) NULL,
  TrackNo VARCHAR(60) NULL,
  RefNo VARCHAR(60) NULL,
  SecId VARCHAR(30) NULL,
  AcmastId VARCHAR(30) NULL,
  AcHeadId VARCHAR(30) NULL,
  AcSubId VARCHAR(30) NULL,
  Mid VARCHAR(30) NULL,
  EntBy VARCHAR(30) NULL,
  ApprovedBy VARCHAR(30) NULL,
  Cancelled INT NOT NULL DEFAULT 0       -- 1 = cancelled: no longer counts in stock and balances
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE ConsABillAdd (
  ConsABillAddId VARCHAR(30) NOT NULL PRIMARY KEY,
  ConsABillMId VARCHAR(30) NULL,
  Name VARCHAR(100) NULL,
  Remark VARCHAR(250) NULL,
  ConsRackId VARCHAR(30) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE ConsRefM (
  ConsRefMId VARCHAR(30) NOT NULL PRIMARY KEY,
  ConsABillMId VARCHAR(30) NULL,         -- the A-Bill
  ConsItemId VARCHAR(30) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE ConsRef_F (
  ConsRef_FId VARCHAR(30) NOT NULL PRIMARY KEY,
  ConsABillMId VARCHAR(30) NULL,
  ConsRefMId VARCHAR(30) NULL,           -- the A-Bill lot
  ConsItemId VARCHAR(30) NULL,
  RefNo VARCHAR(60) NULL,
  Qty DECIMAL(18,3) NULL,
  UnitId VARCHAR(30) NULL,
  TQty DECIMAL(18,3) NULL,
  TUnitId VARCHAR(30) NULL,
  MKRate DECIMAL(18,2) NULL,
  MKAmount DECIMAL(18,2) NULL,
  RatePer VARCHAR(5) NULL,
  Dt DATE NULL,
  ConsRackId VARCHAR(30) NULL,
  ABillNo VARCHAR(60) NULL,              -- D-Note lines: the A-Bill taken from
  ABillDt DATE NULL,
  RentDays INT NULL,
  RentAmt DECIMAL(18,2) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE ConsABills (
  ConsABillsId VARCHAR(30) NOT NULL PRIMARY KEY,
  ConsABillMId VARCHAR(30) NULL,         -- the D-Note
  RefConsABillMId VARCHAR(30) NULL,      -- the A-Bill it draws on
  Flag INT NULL,
  AcmastId VARCHAR(30) NULL,
  AcSubId VARCHAR(30) NULL
) DEFAULT CHARSET=utf8mb4;
