-- CastleWin.mdb reconstructed for SQLite (read through Mono.Data.Sqlite).
-- Declared types chosen for the .NET type Mono.Data.Sqlite hands back:
--   INT -> Int32, INTEGER -> Int64, BIT -> Boolean, DATETIME -> DateTime,
--   TEXT -> String, BLOB -> Byte[].
-- Access AutoNumber ("counter") -> INTEGER PRIMARY KEY AUTOINCREMENT (Int64;
-- every read of these columns goes through Convert.ToInt32/ToString).
-- Text columns use COLLATE NOCASE because Jet compares text case-insensitively.
-- Numeric/Yes-No columns that the code reads with casts or Convert.* get a
-- DEFAULT, as an Access Number/Yes-No field made in the designer would have.
-- Keys declared by the program's own Access DDL are kept (as UNIQUE when the
-- table also has an AutoNumber); keys that are only inferred are comments.
-- Date strings in DATETIME columns must be ISO ('yyyy-MM-dd',
-- 'yyyy-MM-dd HH:mm[:ss]', 'HH:mm[:ss]'), or Mono.Data.Sqlite throws on read;
-- the data stand-in (stubs/Data) turns a literal the machine's culture wrote
-- ('2024/1/5 13:04:05') into ISO before it is stored.
-- The Jet stand-in runs this file when it opens a database file that does not exist.

-- --------------------------------------------------------------- operators
-- Operators of frmLogin / frmUser / frmChangePwd. OperaRole: 0 administrator (every menu),
-- 1 read-only, 2 operator (no user, database, import or option menus), as frmMain.Startup.cs reads
-- frmLogin.GetOperaRole(). The password is kept as typed; "admin" starts with an empty one.
CREATE TABLE sOperator (
  OperaName TEXT COLLATE NOCASE NOT NULL UNIQUE,
  OperaPwd  TEXT NOT NULL DEFAULT '',
  OperaRole INT  NOT NULL DEFAULT 0
);
INSERT INTO sOperator (OperaName, OperaPwd, OperaRole) VALUES ('admin', '', 0);

-- ---------------------------------------------------------------- settings
CREATE TABLE sSystemPara (
  SuperOpenPwd          TEXT COLLATE NOCASE,
  AutoReceiveTime1      TEXT COLLATE NOCASE,
  AutoReceiveTime2      TEXT COLLATE NOCASE,
  AutoReceiveOffsetTime INT  NOT NULL DEFAULT 0,
  AutoAdjustTime        BIT  NOT NULL DEFAULT 0,
  AutoExitSystem        BIT  NOT NULL DEFAULT 0,
  Extend_WarnFlag       BIT  NOT NULL DEFAULT 0,
  PortNum               INT  DEFAULT 20001,
  AutoGive              BIT  NOT NULL DEFAULT 0,
  EnFirstCard           BIT  NOT NULL DEFAULT 0,
  DeviceJoinType        INT  DEFAULT 500,
  enSnapImage           INT  DEFAULT 0,
  enAutoListen          BIT  NOT NULL DEFAULT 0,
  ccLetMeGo             BIT  NOT NULL DEFAULT 0,
  ccWaitTime            INT  NOT NULL DEFAULT 60,
  ccOpenDoorTime        INT  NOT NULL DEFAULT 30,
  enToDatabase          BIT  NOT NULL DEFAULT 0,
  DatabaseName          TEXT COLLATE NOCASE DEFAULT 'mDataTemp',
  enDeadline            BIT  NOT NULL DEFAULT 0,
  enClearWarrant        BIT  NOT NULL DEFAULT 0,
  enSnapImageToSD       BIT  NOT NULL DEFAULT 0,
  RefreshTime           INT  DEFAULT 30,
  VoiceFlag             BIT  NOT NULL DEFAULT 0,
  PCVersion             TEXT COLLATE NOCASE
);
-- The one row every edition reads (frmMain_Load inserts these values only into an empty table;
-- frmMain6730 and frmMain72x2 never run it): super password Encrypt("FFFFFF"), the program's version
-- (0.0.0.0: no AssemblyVersion is set), so frmMain does not take a new database for an old one.
INSERT INTO sSystemPara (SuperOpenPwd, AutoReceiveTime1, AutoReceiveTime2, PCVersion)
  VALUES ('B1140BFA4AE9B76047710D1FF90358EF', '06:00', '22:00', '0.0.0.0');

CREATE TABLE sVersion (
  xVer     TEXT COLLATE NOCASE,
  xRemark  TEXT COLLATE NOCASE,
  xEnabled BIT NOT NULL DEFAULT 0,
  xEnUsed  BIT NOT NULL DEFAULT 0
);

CREATE TABLE sHistory (
  OperaName TEXT COLLATE NOCASE,
  OperaTime DATETIME,
  OperaType TEXT COLLATE NOCASE,
  Remark    TEXT COLLATE NOCASE
);

CREATE TABLE sSignCardDevice (
  SignType INT DEFAULT 0,
  SignPara TEXT COLLATE NOCASE
);

CREATE TABLE sEventCode (
  EventCode INT NOT NULL,
  EventName TEXT COLLATE NOCASE,
  EventType INT NOT NULL,
  PRIMARY KEY (EventCode, EventType)
);

CREATE TABLE mCardType (
  ID           INTEGER PRIMARY KEY AUTOINCREMENT,
  CardType     TEXT COLLATE NOCASE,
  CardTypeName TEXT COLLATE NOCASE
);

-- ------------------------------------------------------ devices (hardware)
CREATE TABLE sTerminal (
  ID              INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum     INT NOT NULL,              -- inferred unique
  TerminalName    TEXT COLLATE NOCASE,
  tComID          TEXT COLLATE NOCASE,
  BaudRate        TEXT COLLATE NOCASE,
  PortNum         INT,
  ListenPortNum   INT,
  InterLock       INT DEFAULT 0,
  ModelCode       TEXT COLLATE NOCASE DEFAULT '',
  InnerVersion    TEXT COLLATE NOCASE DEFAULT '0',
  HardVersion     TEXT COLLATE NOCASE DEFAULT '0',
  TerminalSN      TEXT COLLATE NOCASE,
  GroupID         INT DEFAULT 0,
  UserName        TEXT COLLATE NOCASE,
  UserPwd         TEXT COLLATE NOCASE,
  enFirstCard     INT DEFAULT 0,
  invalidCount    INT DEFAULT 0,
  BatchNumber     TEXT COLLATE NOCASE DEFAULT '00000000000000',
  UPElevatorNum   INT DEFAULT 0,
  DOWNElevatorNum INT DEFAULT 0,
  WarnRecord      INT DEFAULT 0,
  WarnTime        INT DEFAULT 0,
  DssMode         INT DEFAULT 0,
  RelayMode       INT DEFAULT 0,
  DoorLockDivide  INT DEFAULT 0,
  SuperPwdEnabled BIT NOT NULL DEFAULT 0
);

CREATE TABLE sDoor (
  ID                  INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum         INT NOT NULL,          -- inferred unique (TerminalNum, DoorNum)
  DoorNum             INT NOT NULL,
  DoorName            TEXT COLLATE NOCASE,
  DoorDelay           INT DEFAULT 30,
  DoorControl         INT DEFAULT 0,
  AntiBack            INT DEFAULT 0,
  ForcePwd            TEXT COLLATE NOCASE,
  ForceWarnType       INT DEFAULT 0,
  DoorOpenTooLong     INT DEFAULT 0,
  DoorOpenTooLongFlag INT DEFAULT 0,
  DoorInvalidOpen     INT DEFAULT 0,
  BtnOutRecord        INT DEFAULT 0,
  DataToDatabase      BIT NOT NULL DEFAULT 1,
  DataToFile          BIT NOT NULL DEFAULT 0
);

CREATE TABLE sReader (
  ID            INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum   INT NOT NULL,                -- inferred unique (TerminalNum, ReaderNum)
  ReaderNum     TEXT COLLATE NOCASE,         -- 'R1-A', 'R1-B', ...
  ReaderName    TEXT COLLATE NOCASE,
  DoorOpenStyle INT DEFAULT 0,
  FirstCard     INT DEFAULT 0,
  BreachWarn    BIT NOT NULL DEFAULT 0,
  SnapImage     INT DEFAULT 0,               -- card*10+channel; upgrade DDL says bit
  VoiceFile     TEXT COLLATE NOCASE DEFAULT '',
  invalidCount  INT DEFAULT 0
);

CREATE TABLE sTxcodeModel (
  ModelCode    TEXT COLLATE NOCASE,
  TxcodeMember TEXT COLLATE NOCASE            -- '0x0a,0x0b,...'
);

-- Optional: only probed with "Where 1<>1"; its presence switches on the
-- transaction-code check. Columns are not known from the code (guess).
CREATE TABLE sTxcode (
  Txcode     TEXT COLLATE NOCASE,
  TxcodeName TEXT COLLATE NOCASE
);

CREATE TABLE mVideoCard (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum INT,
  DeviceID    INT,
  DeviceName  TEXT COLLATE NOCASE,
  PipeName1   TEXT COLLATE NOCASE,
  PipeName2   TEXT COLLATE NOCASE,
  PipeName3   TEXT COLLATE NOCASE,
  PipeName4   TEXT COLLATE NOCASE,
  ComID       INT,
  Baud        INT,
  DevicePara  INT,
  UNIQUE (TerminalNum, DeviceID)
);

CREATE TABLE mLed (
  uID         INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum INT,
  xSnr        INT,
  xContent    TEXT COLLATE NOCASE,
  UNIQUE (TerminalNum, xSnr)
);

CREATE TABLE mIpDevice (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  HostIP      TEXT COLLATE NOCASE,
  TerminalNum INT,
  UNIQUE (HostIP, TerminalNum)
);

CREATE TABLE sNetDVR (
  ID             INTEGER PRIMARY KEY AUTOINCREMENT,
  NetDvrName     TEXT COLLATE NOCASE,
  NetDvrIP       TEXT COLLATE NOCASE UNIQUE,
  NetDvrPortNum  INT,
  NetDvrUserName TEXT COLLATE NOCASE,
  NetDvrUserPwd  TEXT COLLATE NOCASE,
  Remark         TEXT COLLATE NOCASE
);

CREATE TABLE sNetDvrBOM (
  ID            INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum   INT,
  tComID        TEXT COLLATE NOCASE,
  DoorNum       INT,
  NetDvrIP      TEXT COLLATE NOCASE,
  NetDvrChannel INT,
  isUsed        INT,
  UNIQUE (TerminalNum, tComID, DoorNum)
);

CREATE TABLE sLogSMS (
  uID             INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum     INT,
  DoorNum         INT,
  SendTime        TEXT COLLATE NOCASE,
  Sender          TEXT COLLATE NOCASE,
  CardID1         TEXT COLLATE NOCASE,
  ReceiverMobile1 TEXT COLLATE NOCASE,
  Password1       TEXT COLLATE NOCASE,
  Remark1         TEXT COLLATE NOCASE,
  CardID2         TEXT COLLATE NOCASE,
  ReceiverMobile2 TEXT COLLATE NOCASE,
  Password2       TEXT COLLATE NOCASE,
  Remark2         TEXT COLLATE NOCASE,
  BY1             TEXT COLLATE NOCASE,
  BY2             INT
);

-- ------------------------------------------------------- time / schedules
CREATE TABLE sTimeArea (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum INT,
  TimeNum     INT,
  Week1 BIT NOT NULL DEFAULT 0, Week2 BIT NOT NULL DEFAULT 0,
  Week3 BIT NOT NULL DEFAULT 0, Week4 BIT NOT NULL DEFAULT 0,
  Week5 BIT NOT NULL DEFAULT 0, Week6 BIT NOT NULL DEFAULT 0,
  Week7 BIT NOT NULL DEFAULT 0, Holiday BIT NOT NULL DEFAULT 0,
  sTime1 DATETIME, eTime1 DATETIME, sTime2 DATETIME, eTime2 DATETIME,
  sTime3 DATETIME, eTime3 DATETIME, sTime4 DATETIME, eTime4 DATETIME,
  sTime5 DATETIME, eTime5 DATETIME, sTime6 DATETIME, eTime6 DATETIME,
  sTime7 DATETIME, eTime7 DATETIME
);

-- Optional: presence switches on the "expanded time zone" menu.
CREATE TABLE sTimeAreaExpand (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum INT,
  TimeNum     INT,
  TimeArea11 TEXT DEFAULT '00:00-00:00', TimeArea12 TEXT DEFAULT '00:00-00:00',
  TimeArea13 TEXT DEFAULT '00:00-00:00', TimeArea14 TEXT DEFAULT '00:00-00:00',
  TimeArea21 TEXT DEFAULT '00:00-00:00', TimeArea22 TEXT DEFAULT '00:00-00:00',
  TimeArea23 TEXT DEFAULT '00:00-00:00', TimeArea24 TEXT DEFAULT '00:00-00:00',
  TimeArea31 TEXT DEFAULT '00:00-00:00', TimeArea32 TEXT DEFAULT '00:00-00:00',
  TimeArea33 TEXT DEFAULT '00:00-00:00', TimeArea34 TEXT DEFAULT '00:00-00:00',
  TimeArea41 TEXT DEFAULT '00:00-00:00', TimeArea42 TEXT DEFAULT '00:00-00:00',
  TimeArea43 TEXT DEFAULT '00:00-00:00', TimeArea44 TEXT DEFAULT '00:00-00:00',
  TimeArea51 TEXT DEFAULT '00:00-00:00', TimeArea52 TEXT DEFAULT '00:00-00:00',
  TimeArea53 TEXT DEFAULT '00:00-00:00', TimeArea54 TEXT DEFAULT '00:00-00:00',
  TimeArea61 TEXT DEFAULT '00:00-00:00', TimeArea62 TEXT DEFAULT '00:00-00:00',
  TimeArea63 TEXT DEFAULT '00:00-00:00', TimeArea64 TEXT DEFAULT '00:00-00:00',
  TimeArea71 TEXT DEFAULT '00:00-00:00', TimeArea72 TEXT DEFAULT '00:00-00:00',
  TimeArea73 TEXT DEFAULT '00:00-00:00', TimeArea74 TEXT DEFAULT '00:00-00:00',
  TimeArea81 TEXT DEFAULT '00:00-00:00', TimeArea82 TEXT DEFAULT '00:00-00:00',
  TimeArea83 TEXT DEFAULT '00:00-00:00', TimeArea84 TEXT DEFAULT '00:00-00:00'
);

CREATE TABLE sHoliday (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum INT,                            -- only used in a DELETE filter
  StartDate   TEXT COLLATE NOCASE,            -- 'MM-dd' (not a DATETIME: Mono cannot parse it)
  EndDate     TEXT COLLATE NOCASE
);

CREATE TABLE mDoorOftenStatus (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum INT,
  OftenTime   INT,                            -- HHmmHHmm packed, e.g. 8001800
  WeekHoliday INT,
  DoorNumCmb  INT,
  dFlag       INT DEFAULT 0
);

CREATE TABLE mDoorSuperPwd (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  SuperPwd    TEXT COLLATE NOCASE,
  TerminalNum INT,
  DoorNumCmb  INT,
  dFlag       INT DEFAULT 0
);

-- Optional: presence switches on the duress-card menus.
CREATE TABLE mDuressCard (
  CardID      TEXT COLLATE NOCASE,            -- inferred unique
  MemberValue TEXT COLLATE NOCASE,
  dFlag       INT DEFAULT 0
);

CREATE TABLE mCCSet (
  SpecMark TEXT COLLATE NOCASE
);

-- --------------------------------------------------------- people / cards
CREATE TABLE sDepartment (
  DepartmentID   TEXT COLLATE NOCASE,         -- inferred key, '001'
  DepartmentName TEXT COLLATE NOCASE,
  ParentID       TEXT COLLATE NOCASE,         -- '000' = root
  iDepartmentID  INTEGER PRIMARY KEY AUTOINCREMENT,   -- frmMain6730 takes the newest row by it
  tNote          TEXT COLLATE NOCASE DEFAULT '',
  ReaderID       INT DEFAULT 0,
  ForGate        INT DEFAULT 0,
  ForAttend      INT DEFAULT 0
);
-- The root the trees and frmXQInit (SCA6730) rename rather than create, as frmInitDatabase leaves it.
INSERT INTO sDepartment (DepartmentID, DepartmentName, ParentID) VALUES ('001', '总部', '000');

CREATE TABLE sEmployee (
  Account      INT NOT NULL,                  -- inferred key; allocated as max+1
  EmployeeID   TEXT COLLATE NOCASE,
  EmployeeName TEXT COLLATE NOCASE,
  DepartmentID TEXT COLLATE NOCASE,
  Sex          TEXT COLLATE NOCASE,
  CardID       TEXT COLLATE NOCASE,
  CardType     TEXT COLLATE NOCASE,
  ActiveDate   DATETIME,
  OpenDate     DATETIME,
  OpenPwd      TEXT COLLATE NOCASE,
  Remark       TEXT COLLATE NOCASE,
  Status       TEXT COLLATE NOCASE,
  Mobile       TEXT COLLATE NOCASE,
  IdentityID   TEXT COLLATE NOCASE,
  Photo        BLOB
);

CREATE TABLE sGroup (
  GroupID     INTEGER PRIMARY KEY AUTOINCREMENT,
  GroupName   TEXT COLLATE NOCASE,
  GroupMember TEXT COLLATE NOCASE             -- comma list of Account
);

CREATE TABLE sGroupDoor (
  DoorGroupID     INTEGER PRIMARY KEY AUTOINCREMENT,
  DoorGroupName   TEXT COLLATE NOCASE,
  DoorGroupMember TEXT COLLATE NOCASE,        -- 'TerminalNum-DoorNum,...'
  ParentGroupID   INT DEFAULT 0
);

CREATE TABLE zEnrollSerial (
  EnrollSerial INT
);

CREATE TABLE zEnrollNumber (
  Account      INT,
  EnrollNumber INT,
  isXP         BIT NOT NULL DEFAULT 0
);

CREATE TABLE zFinger (
  EnrollNumber INT,
  DataLength   INT,
  BackupNumber INT,
  FingerName   TEXT COLLATE NOCASE,
  EnrollData   BLOB
);

CREATE TABLE mAffirmData2014 (
  ID      INTEGER PRIMARY KEY AUTOINCREMENT,
  Account INT,
  CardID  TEXT COLLATE NOCASE,
  Sec1Data  TEXT, Sec2Data  TEXT, Sec3Data  TEXT, Sec4Data  TEXT, Sec5Data  TEXT,
  Sec6Data  TEXT, Sec7Data  TEXT, Sec8Data  TEXT, Sec9Data  TEXT, Sec10Data TEXT,
  Sec11Data TEXT, Sec12Data TEXT, Sec13Data TEXT, Sec14Data TEXT, Sec15Data TEXT,
  UNIQUE (Account)
);

-- ------------------------------------------------------------- permissions
CREATE TABLE mWarrant (
  ID                    INTEGER PRIMARY KEY AUTOINCREMENT,
  Account               INT DEFAULT 0,        -- 0 = group row, CardID then holds GroupID
  CardID                TEXT COLLATE NOCASE,
  TerminalNum           INT,
  DoorNum               INT,
  TimeNum               INT DEFAULT 0,
  Warrant               INT DEFAULT 0,        -- 0 deny, 1 free, 2 by time zone
  dFlag                 BIT NOT NULL DEFAULT 0,
  FirstCard             BIT NOT NULL DEFAULT 0,
  enDelete              BIT NOT NULL DEFAULT 0,
  Direction             INT DEFAULT 1,
  ElevatorFloorWarrant1 TEXT COLLATE NOCASE,
  ElevatorFloorWarrant2 TEXT COLLATE NOCASE,
  BatchNumber           TEXT COLLATE NOCASE DEFAULT '00000000000000',
  UNIQUE (CardID, TerminalNum, DoorNum, Direction)
);

CREATE TABLE mWarrantRelatedIndex (
  ID              INTEGER PRIMARY KEY AUTOINCREMENT,
  FromTerminalNum INT,
  ToTerminalNum   INT,
  BatchNumber     TEXT COLLATE NOCASE,
  Remark          TEXT COLLATE NOCASE
);

CREATE TABLE mDeadline (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  Account     INT,
  CardID      TEXT COLLATE NOCASE,
  TerminalNum INT,
  DoorNum     INT,
  StartDate   TEXT COLLATE NOCASE,            -- 'yyyy-MM-dd' text(10) in the program's DDL
  EndDate     TEXT COLLATE NOCASE,
  TimeArea    TEXT COLLATE NOCASE,
  UNIQUE (CardID, TerminalNum, DoorNum, StartDate)
);

CREATE TABLE mInnerWarrant2013 (
  uID           INTEGER PRIMARY KEY AUTOINCREMENT,
  TerminalNum   INT,
  CardID        TEXT COLLATE NOCASE,
  AccountStatus TEXT COLLATE NOCASE,
  OpenPwd       TEXT COLLATE NOCASE,
  ActiveDate    TEXT COLLATE NOCASE,          -- text(10) in the program's DDL
  DoorNum       INT DEFAULT 0,
  Warrant       INT DEFAULT 0,
  xTxcode       INT DEFAULT 0
);

-- Column order matters: frmMain.WarrantRead.cs:749 does INSERT ... SELECT without a column list.
CREATE TABLE mOpenDoorTeam2014 (
  TeamID      INT NOT NULL,
  TerminalNum INT NOT NULL,
  Account1    TEXT COLLATE NOCASE,
  CardID1     TEXT COLLATE NOCASE,
  Account2    TEXT COLLATE NOCASE,
  CardID2     TEXT COLLATE NOCASE,
  sTime       TEXT COLLATE NOCASE,            -- 'yyyy-MM-dd HH:mm', text(20) in the program's DDL
  eTime       TEXT COLLATE NOCASE,
  isCopy      INT DEFAULT 0,
  dFlag       INT DEFAULT 0,
  PRIMARY KEY (TeamID, TerminalNum)
);

-- ------------------------------------------------------------ event logs
CREATE TABLE mData (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  CardID      TEXT COLLATE NOCASE,
  sDateTime   DATETIME,
  rDateTime   DATETIME,
  TerminalNum INT,
  DoorNum     INT,
  ReaderNum   INT,
  OperaResult TEXT COLLATE NOCASE,
  OperaCode   INT,
  Account     INT DEFAULT 0
);

CREATE TABLE mDataTemp (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  CardID      TEXT COLLATE NOCASE,
  sDateTime   DATETIME,
  rDateTime   DATETIME,
  TerminalNum INT,
  DoorNum     INT,
  ReaderNum   INT,
  OperaResult TEXT COLLATE NOCASE,
  OperaCode   INT,
  Account     INT DEFAULT 0
);

-- ------------------------------------------------------------ e-map
CREATE TABLE mMap (
  MapName   TEXT COLLATE NOCASE,
  ImageData BLOB
);

CREATE TABLE mMapDot (
  MapName      TEXT COLLATE NOCASE,
  TerminalNum  INT,
  TerminalName TEXT COLLATE NOCASE,
  DoorNum      INT,
  DoorName     TEXT COLLATE NOCASE,
  X            INT,
  Y            INT,
  HaveLabel    BIT NOT NULL DEFAULT 0
);

-- ------------------------------------------------------------ views
-- vWarrant: the program's own third definition (frmMain.DatabaseUpgrade.cs:754), joins unchanged.
CREATE VIEW vWarrant AS
SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, mWarrant.TerminalNum, mWarrant.DoorNum,
       mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, sEmployee.EmployeeID, sEmployee.EmployeeName,
       sEmployee.DepartmentID, sDepartment.DepartmentName, sDoor.DoorName, sTerminal.TerminalName,
       mWarrant.FirstCard, sEmployee.Remark, sEmployee.OpenPwd, sEmployee.ActiveDate, mWarrant.Direction,
       mWarrant.ElevatorFloorWarrant1, mWarrant.ElevatorFloorWarrant2, mWarrant.BatchNumber
FROM ((mWarrant LEFT JOIN sDoor ON (mWarrant.DoorNum = sDoor.DoorNum) AND (mWarrant.TerminalNum = sDoor.TerminalNum))
      LEFT JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum)
     LEFT JOIN (sEmployee LEFT JOIN sDepartment ON sEmployee.DepartmentID = sDepartment.DepartmentID)
       ON (mWarrant.CardID = sEmployee.CardID) AND (mWarrant.Account = sEmployee.Account)
WHERE (((mWarrant.Account) > 0));

-- vGroupWarrant: used but never created by the code (assumed saved query). Reconstructed:
-- group rows of mWarrant (Account = 0, CardID = GroupID) with the same column names as vWarrant.
CREATE VIEW vGroupWarrant AS
SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, mWarrant.TerminalNum, mWarrant.DoorNum,
       mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, sGroup.GroupID AS EmployeeID,
       sGroup.GroupName AS EmployeeName, '' AS DepartmentID, sGroup.GroupName AS DepartmentName,
       sDoor.DoorName, sTerminal.TerminalName, mWarrant.FirstCard, mWarrant.Direction,
       mWarrant.ElevatorFloorWarrant1, mWarrant.ElevatorFloorWarrant2, mWarrant.BatchNumber
FROM ((mWarrant LEFT JOIN sDoor ON (mWarrant.DoorNum = sDoor.DoorNum) AND (mWarrant.TerminalNum = sDoor.TerminalNum))
      LEFT JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum)
     LEFT JOIN sGroup ON mWarrant.CardID = CAST(sGroup.GroupID AS TEXT)
WHERE mWarrant.Account = 0;

-- vInnerWarrant2013: created only on the SQL Server path (frmMain.WarrantRead.cs:240); read by the
-- missing frmCompareWarrant. SQLite form of the same statement.
CREATE VIEW vInnerWarrant2013 AS
SELECT mWarrant.*, IFNULL(mInnerWarrant2013.Warrant, 0) AS xWarrant,
       IFNULL(mInnerWarrant2013.xTxcode, 0) AS xTxcode, sEmployee.EmployeeName,
       sDepartment.DepartmentName, sDoor.DoorName
FROM mWarrant INNER JOIN sEmployee ON mWarrant.CardID = sEmployee.CardID
     INNER JOIN sDepartment ON sEmployee.DepartmentID = sDepartment.DepartmentID
     INNER JOIN sDoor ON mWarrant.TerminalNum = sDoor.TerminalNum AND mWarrant.DoorNum = sDoor.DoorNum
     LEFT OUTER JOIN mInnerWarrant2013 ON mWarrant.TerminalNum = mInnerWarrant2013.TerminalNum
          AND mWarrant.DoorNum = mInnerWarrant2013.DoorNum AND mWarrant.CardID = mInnerWarrant2013.CardID;
