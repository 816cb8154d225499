/*
 * Brings an existing access-control and elevator database up to the current schema, one guarded
 * step after another. Most steps probe first, either with a query that fails when a table or
 * column is missing or by scanning a loaded DataSet's column names, and only then send CREATE,
 * ALTER or UPDATE statements through dal. Where the two engines differ,
 * gFunction.Reg.isNet_DataBase() picks SQL Server or Access syntax. Order matters: the vWarrant
 * view, the default sSystemPara row and the floor conversions all use columns added by earlier
 * steps. The method ends with the merge of 8-digit floor readers, a conversion for version
 * 11.1.2.2020, and unconditional cleanup deletes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain : IxroTia.XCPublic.frmBase
    {
        /// <summary>
        /// Runs every upgrade step in a fixed order and always returns 0. OldPCVerision is read
        /// only near the end, to decide whether the floor-to-door conversion runs. Every other step
        /// decides for itself by probing the current schema, so on an already upgraded database
        /// most steps do nothing. A few statements have no probe and run on each call: the
        /// card-type block driven by the product version, the Extend_WarnFlag update, the OpenPwd
        /// default and the two final deletions.
        /// </summary>
        public int UpgradeDatabase(string OldPCVerision)
        {
            // rdata is shared by every section. Each section loads a DataSet into it, reads its
            // columns or rows, and disposes it before the next section reuses the variable.
            DataSet rdata;
            // NewFlag is reset to true before each column scan and cleared when the column is
            // found. A true value after the scan means the column is missing and must be added.
            bool NewFlag;
            // NorF supplies the product version string that chooses the card-type set below. It is
            // also called once between the sSystemPara and sTerminal steps.
            gFunction.NormalFunction NorF = new gFunction.NormalFunction();
            int trcount;
            #region 数据库版本更新
            #region 门禁系统——梯控系统版本（ 11.1.0.2010）

            #region 增加挂失黑名单表
            // This is the table-existence probe used throughout the method. The WHERE 1<>1 filter
            // returns no rows, but the query still fails when the table does not exist. The catch
            // treats any exception from the probe as "table missing" and creates the table.
            try
            {
                rdata = dal.GetDataSet("Select * from mWarrantRelatedIndex Where 1<>1");
                rdata.Dispose();
            }
            catch
            {
                string SQL = "";
                // Access DDL: counter(1,1) is an autonumber starting at 1 with step 1, and
                // text(50) is a 50-character string. This table has no SQL Server branch, so the
                // same statement is sent whichever engine is in use.
                SQL = "Create table mWarrantRelatedIndex(";
                SQL += "ID counter (1, 1),";
                SQL += "FromTerminalNum int,";
                SQL += "ToTerminalNum int,";
                SQL += "BatchNumber   text(50),";
                SQL += "Remark text(50),";
                SQL += "primary  key(ID))";
                // ExecSQL is called here with a single string. Later steps pass an array of
                // statements that run as one batch.
                dal.ExecSQL(SQL);
            }
            #endregion
            #region 增加硬盘录像机表sNetDVR
            try
            {
                // Same probe as above, applied to the video recorder table.
                rdata = dal.GetDataSet("Select * from sNetDVR Where 1<>1");
                rdata.Dispose();
            }
            catch
            {
                string SQL = "";
                SQL = "Create table sNetDVR(";
                SQL += "ID counter (1, 1),";
                SQL += "NetDvrName text(50),";
                SQL += "NetDvrIP text(50),";
                SQL += "NetDvrPortNum int,";
                SQL += "NetDvrUserName text(50),";
                SQL += "NetDvrUserPwd text(50),";
                SQL += "Remark text(50),";
                // The key is NetDvrIP, so each recorder IP address can appear only once. ID is an
                // autonumber but is not the key.
                SQL += "primary  key(NetDvrIP))";
                dal.ExecSQL(SQL);
            }
            #endregion
            #region 增加录像机BOM表
            try
            {
                // Same probe, applied to the table that maps doors to recorder channels.
                rdata = dal.GetDataSet("Select * from sNetDvrBOM Where 1<>1");
                rdata.Dispose();
            }
            catch
            {
                string SQL = "";
                SQL = "Create table sNetDvrBOM(";
                SQL += "ID counter (1, 1),";
                SQL += "TerminalNum int,";
                SQL += "tComID text(50),";
                SQL += "DoorNum int,";
                SQL += "NetDvrIP text(50),";
                SQL += "NetDvrChannel int,";
                SQL += "isUsed int,";
                // The composite key allows one row per terminal, serial port and door, so each
                // door maps to at most one recorder channel.
                SQL += "primary  key(TerminalNum,tComID,DoorNum))";
                dal.ExecSQL(SQL);
            }
            #endregion

            #region 增加部门编号区分表sDepartment
            // This is the column-check pattern used by most sections below. The whole table is
            // loaded only to read its column list. Names are compared in lower case, so the check
            // ignores the case used when the column was created.
            rdata = dal.GetDataSet("Select * from sDepartment");
            NewFlag = true;
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("idepartmentid"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                // The new iDepartmentID column is filled from DepartmentID in the same batch, so
                // existing departments keep their current number in the new column.
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sdepartment add iDepartmentID int null";
                sqllist[1] = "Update sDepartment Set iDepartmentID= DepartmentID";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加员工卡号区分表sEmployee（8位卡号前面补零变成16位）
            // Only 8-character card numbers are touched. Prefixing eight zeros makes them 16
            // characters, so "1234ABCD" becomes "000000001234ABCD". Padded numbers are no longer
            // matched by Len(CardID)=8, so a second run changes nothing.
            rdata = dal.GetDataSet("Select * from sEmployee where Len(CardID)=8");
            trcount = rdata.Tables[0].Rows.Count;
            if (rdata.Tables[0].Rows.Count > 0)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "update sEmployee set CardID = '00000000'+ CardID where Len(CardID)=8";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加卡类型表mCardType
            rdata = dal.GetDataSet("Select * from mCardType");
            if (rdata.Tables[0].Columns.Count == 2) //数据表中原有来自于门禁系统的两个字段
            {
                string[] cartypes = null;
                if (rdata.Tables[0].Rows.Count > 0)
                {
                    cartypes = new string[rdata.Tables[0].Rows.Count];
                    for (int i = 0; i < cartypes.Length; i++)
                        cartypes[i] = rdata.Tables[0].Rows[i]["ID"] + "," + rdata.Tables[0].Rows[i]["CardType"];
                }
                // The statements must run in this order. The old text in CardType is copied into
                // CardTypeName before CardType is overwritten with the row's ID, so the names
                // survive while the codes become numeric. Five fixed card types with codes 100 to
                // 104 are then appended. The batch runs only while the table still has its two
                // original columns, and the column it adds stops it from running twice.
                string[] sqllist = new string[8];
                sqllist[0] = "ALTER table mCardType add CardTypeName varchar(50) null";
                sqllist[1] = "Update mCardType Set CardTypeName = CardType";
                sqllist[2] = "Update mCardType Set CardType = ID";
                sqllist[3] = "Insert into mCardType(CardType,CardTypeName) Values('100','包年停车卡')";
                sqllist[4] = "Insert into mCardType(CardType,CardTypeName) Values('101','包月停车卡')";
                sqllist[5] = "Insert into mCardType(CardType,CardTypeName) Values('102','计次停车卡')";
                sqllist[6] = "Insert into mCardType(CardType,CardTypeName) Values('103','计时停车卡')";
                sqllist[7] = "Insert into mCardType(CardType,CardTypeName) Values('104','免费停车卡')";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion
            #region 更新卡类型为电梯及其补充卡类型
            // This block has no schema probe, so it runs on every call. When the product version
            // starts with "78785", the table is emptied and refilled with exactly two card types,
            // coded 787851 and 787852. Otherwise, any rows still carrying those two codes are
            // renamed back to codes 1 and 2 with their matching names.
            if (NorF.GetVersion().StartsWith("78785"))
            {
                string[] sqllist = new string[3];
                sqllist[0] = "Delete from mCardType";
                sqllist[1] = "Insert into mCardType(CardType,CardTypeName) Values('787851','分行卡')";
                sqllist[2] = "Insert into mCardType(CardType,CardTypeName) Values('787852','支行卡')";
                this.dal.ExecSQL(sqllist);
            }
            else
            {
                string[] sqllist = new string[2];
                sqllist[0] = "Update mCardType Set CardType = '1',CardTypeName = '正式员工卡' Where CardType = '787851'";
                sqllist[1] = "Update mCardType Set CardType = '2',CardTypeName = '编外员工卡' Where CardType = '787852'";
                this.dal.ExecSQL(sqllist);
            }
            #endregion

            #region 增加首卡开门设置字段sSystemPara
            NewFlag = true;
            // This is the column probe by query: selecting the single column throws when the
            // column is absent, and the catch adds it. Unlike the table probes, this query returns
            // every row of sSystemPara into rdata, which is disposed after the block.
            try
            {
                rdata = dal.GetDataSet("Select enfirstcard from sSystemPara");
            }
            catch
            {
                string[] sqllist = new string[2];
                // Existing configuration rows start with first-card opening switched off (0).
                sqllist[0] = "ALTER table sSystemPara add EnFirstCard bit null";
                sqllist[1] = "Update sSystemPara Set EnFirstCard = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加设备连接类型字段DeviceJoinType sSystemPara
            NewFlag = true;
            try
            {
                rdata = dal.GetDataSet("Select devicejointype from sSystemPara");
            }
            catch
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sSystemPara add DeviceJoinType int null";
                // Existing rows get 500 as their DeviceJoinType. The default row inserted further
                // down uses the same value.
                sqllist[1] = "Update sSystemPara Set DeviceJoinType = 500";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion
            NorF.HaveTxcode();

            #region 增加型号表sTerminal
            NewFlag = true;
            try
            {
                rdata = dal.GetDataSet("Select modelcode from sTerminal");
            }
            catch
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sTerminal add ModelCode varchar(20) null";
                // ModelCode starts as an empty string rather than NULL for every existing
                // terminal.
                sqllist[1] = "Update sTerminal Set ModelCode = ''";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion
            #region 增加设备批次表sTerminal
            NewFlag = true;
            // This check scans the column list instead of using a failing query.
            rdata = dal.GetDataSet("Select * from sterminal");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("batchnumber"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // The column gets a database default of fourteen zeros, and existing rows are also
                // set to that value explicitly. On SQL Server, adding a nullable column with a
                // default leaves existing rows NULL unless WITH VALUES is given.
                sqllist[0] = "ALTER table sterminal add BatchNumber varchar(255) null default '00000000000000'";
                sqllist[1] = "update sterminal set  BatchNumber='00000000000000'";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加控制器版本号、控制器硬件版本号InnerVersion,HardVersion
            NewFlag = true;
            try
            {
                rdata = dal.GetDataSet("Select innerversion from sTerminal");
            }
            catch
            {
                // Both version columns are added in one batch, but only InnerVersion is probed, so
                // a database that already has InnerVersion is assumed to have HardVersion too.
                // Existing controllers start at '0'. InnerVersion is read again by the 11.1.2.2020
                // conversion, which picks controllers whose value begins with '85'.
                string[] sqllist = new string[4];
                sqllist[0] = "ALTER table sTerminal add InnerVersion varchar(20) null";
                sqllist[1] = "Update sTerminal Set InnerVersion = '0'";
                sqllist[2] = "ALTER table sTerminal add HardVersion varchar(20) null";
                sqllist[3] = "Update sTerminal Set HardVersion = '0'";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加抓拍部分控制字段sSystemPara.enSnapImage，sReader.SnapImage
            // Two separate snapshot switches are handled here: a system-wide enSnapImage integer
            // on sSystemPara and a per-reader SnapImage bit on sReader. Both start at 0 for
            // existing rows.
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("ensnapimage"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sSystemPara add enSnapImage int null";
                sqllist[1] = "Update sSystemPara Set enSnapImage = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();

            NewFlag = true;
            // sReader is probed with the same column scan, independent of the sSystemPara result
            // above.
            rdata = dal.GetDataSet("Select * from sReader");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("snapimage"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sReader add SnapImage bit null";
                sqllist[1] = "Update sReader Set SnapImage = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            // sReader is loaded again for the VoiceFile check. Each column gets its own load, scan
            // and dispose cycle.
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sReader");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("voicefile"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sReader add VoiceFile varchar(100) null";
                // VoiceFile starts as an empty string for every existing reader rather than NULL.
                sqllist[1] = "Update sReader Set VoiceFile = ''";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加语音启停控制字段sSystemPara.enAutoListen
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("enautolisten"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // The voice listening switch starts off (0) for existing configuration rows.
                sqllist[0] = "ALTER table sSystemPara add enAutoListen bit null";
                sqllist[1] = "Update sSystemPara Set enAutoListen = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加时限表mDeadline
            // From this table on, most tables get engine-specific DDL. When
            // gFunction.Reg.isNet_DataBase() returns true, SQL Server syntax is used: [dbo] names,
            // IDENTITY, and a separate ALTER TABLE that adds a clustered primary key. Otherwise
            // Access syntax is used, with counter and an inline primary key. The probe's DataSet
            // is not kept, so there is nothing to dispose here.
            try
            {
                dal.GetDataSet("Select * from mDeadline Where 1<>1");
            }
            catch
            {
                string[] sqllist = new string[3];

                if (gFunction.Reg.isNet_DataBase())
                {
                    sqllist[0] = "Create table [dbo].[mDeadline]([ID] [int] IDENTITY (1, 1) NOT NULL ,[Account] [int] NULL ,[CardID] [varchar] (16) NOT NULL ,";
                    sqllist[0] += "[TerminalNum] [int] NOT NULL ,[DoorNum] [int] NOT NULL ,[StartDate] [varchar](10) NOT NULL ,[EndDate] [varchar](10) NULL ,";
                    sqllist[0] += "[TimeArea] [varchar] (50) NULL ) ON [PRIMARY]";

                    // The key is card, terminal, door and start date, so one card may hold several
                    // deadline periods on the same door as long as each starts on a different
                    // date. Dates are stored as 10-character strings.
                    sqllist[1] = "ALTER TABLE [dbo].[mDeadline] ADD CONSTRAINT [PK_mDeadline] PRIMARY KEY  CLUSTERED ([CardID],[TerminalNum],[DoorNum],[StartDate]) ON [PRIMARY]";
                }
                else
                {
                    // This is the Access form of the same table, with text(n) columns and the same
                    // four-column key declared inline.
                    sqllist[0] = "Create table mDeadline(ID counter (1, 1),Account int,CardID text(16),TerminalNum int,DoorNum int,StartDate text(10),EndDate text(10),TimeArea text(50)";
                    sqllist[0] += ",primary  key(CardID,TerminalNum,DoorNum,StartDate))";
                }

                // Only the first two array entries are filled on either branch.
                this.dal.ExecSQL(sqllist);
            }
            #endregion

            #region 增加封位、数据库存储控制字段sSystemPara.ccLetMeGo,sSystemPara.ccWaitTime,sSystemPara.ccOpenDoorTime,sSystemPara.enToDatabase,sSystemPara.DatabaseName
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("ccletmego"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // A single ALTER adds three columns, and only ccLetMeGo is probed, so a database
                // that has it is assumed to have the other two. Existing rows get a wait time of
                // 60 and an open-door time of 30, the same values the default sSystemPara row uses
                // further down.
                sqllist[0] = "ALTER table sSystemPara add ccLetMeGo bit null,ccWaitTime int null,ccOpenDoorTime int null";
                sqllist[1] = "Update sSystemPara Set ccLetMeGo = 0,ccWaitTime = 60,ccOpenDoorTime = 30";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();

            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("entodatabase"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // DatabaseName is set to 'mDataTemp', the name of the table created right after
                // this step.
                sqllist[0] = "ALTER table sSystemPara add enToDatabase bit null,DatabaseName varchar(20) ";
                sqllist[1] = "Update sSystemPara Set enToDatabase = 0,DatabaseName = 'mDataTemp'";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();

            try
            {
                // Same table probe as above. When it fails, mDataTemp is created in the engine's
                // own syntax.
                dal.GetDataSet("Select * from mDataTemp Where 1<>1");
            }
            catch
            {
                string[] sqllist = new string[3];

                if (gFunction.Reg.isNet_DataBase())
                {
                    // Each mDataTemp row stores a card, two timestamps (sDateTime and rDateTime),
                    // terminal, door, reader, account and an operation result and code. Its only
                    // key is the autonumber ID, so identical records are accepted.
                    sqllist[0] = "Create table [dbo].[mDataTemp]([ID] [int] IDENTITY (1, 1) NOT NULL ,[CardID] [varchar] (16),";
                    sqllist[0] += "[sDateTime] [Datetime] ,[rDateTime] [DateTime] ,";
                    sqllist[0] += "[TerminalNum] [int] ,[DoorNum] [int],[ReaderNum] [int],";
                    sqllist[0] += "[OperaResult] [varchar] (50),[OperaCode] [int],[Account] [int]) ON [PRIMARY]";
                    sqllist[1] = "ALTER TABLE [dbo].[mDataTemp] ADD CONSTRAINT [PK_mDataTemp] PRIMARY KEY  CLUSTERED ([ID]) ON [PRIMARY]";
                }
                else
                {
                    sqllist[0] = "Create table mDataTemp(ID counter (1, 1),CardID text(16),sDateTime datetime,rDateTime datetime,TerminalNum int,DoorNum int,ReaderNum int,";
                    sqllist[0] += "OperaResult text(50),OperaCode int,Account int";
                    sqllist[0] += ",primary  key(ID))";
                }

                this.dal.ExecSQL(sqllist);
            }

            try
            {
                // Same table probe, for the host-to-terminal table.
                dal.GetDataSet("Select * from mIpDevice Where 1<>1");
            }
            catch
            {
                string[] sqllist = new string[3];

                if (gFunction.Reg.isNet_DataBase())
                {
                    // mIpDevice pairs a host IP of at most 15 characters, the length of a dotted
                    // IPv4 address, with a terminal number. The pair is the key, so one host can
                    // list many terminals and one terminal can list many hosts.
                    sqllist[0] = "Create table [dbo].[mIpDevice]([ID] [int] IDENTITY (1, 1) NOT NULL ,[HostIP] [varchar] (15) NOT NULL,";
                    sqllist[0] += "[TerminalNum] [int] NOT NULL) ON [PRIMARY]";
                    sqllist[1] = "ALTER TABLE [dbo].[mIpDevice] ADD CONSTRAINT [PK_mIpDevice] PRIMARY KEY  CLUSTERED ([HostIP],[TerminalNum]) ON [PRIMARY]";
                }
                else
                {
                    sqllist[0] = "Create table mIpDevice(ID counter (1, 1),HostIP text(15),TerminalNum int";
                    sqllist[0] += ",primary  key(HostIP,TerminalNum))";
                }

                this.dal.ExecSQL(sqllist);
            }

            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("endeadline"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // enDeadline is the system-wide switch stored beside the mDeadline table created
                // above, and it starts off (0).
                sqllist[0] = "ALTER table sSystemPara add enDeadline bit null";
                sqllist[1] = "Update sSystemPara Set enDeadline = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加挂失功能mWarrant.enDelate，提示信息显示mWarrant.enDelate,增加mWarrant.direction
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from mWarrant");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                // The column looked for is enDelete. Existing warrants start with enDelete set to
                // 0.
                if (col.ColumnName.ToLower().Equals("endelete"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table mWarrant add enDelete bit null";
                sqllist[1] = "Update mWarrant Set enDelete = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            NewFlag = true;
            // Adding Direction changes mWarrant's primary key, so the table is rebuilt instead of
            // altered. All rows are copied into mWarrant_old, mWarrant is dropped, recreated with
            // the new columns and key, and refilled, and then the copy is dropped. The copy must
            // exist before the drop, and the new table before the insert.
            rdata = dal.GetDataSet("Select * from mWarrant");//修改权限表的主健
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("direction"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                // UpdateTS is shown for the duration of the rebuild and hidden once the batch
                // returns. Show does not block, so this method keeps running while the form is
                // visible.
                UpdateTS frmUT = new UpdateTS();
                frmUT.Show();

                if (gFunction.Reg.isNet_DataBase())
                {
                    string[] sqllist = new string[6];
                    sqllist[0] = "select * into mWarrant_old from  mWarrant";
                    sqllist[1] = "drop table mWarrant ";
                    sqllist[2] = "Create table [dbo].[mWarrant]([ID] [int] IDENTITY (1, 1) NOT NULL ,[Account] [int]  NOT NULL  default 0,";
                    sqllist[2] += "[CardID] [varchar] (20) NOT NULL,[TerminalNum] [int]  NOT NULL  default 0, [DoorNum] [int]  NOT NULL  default 0,";
                    sqllist[2] += " [TimeNum] [int]  NOT NULL  default 0,";
                    sqllist[2] += " [Warrant] [bit]  NOT NULL  default 0,";
                    sqllist[2] += " [dFlag] [bit]  NOT NULL  default  0,";
                    sqllist[2] += " [enDelete] [bit]  NOT NULL  default  0,";
                    sqllist[2] += " [FirstCard] [bit]  NOT NULL  default  0,";
                    sqllist[2] += " [Direction] [int]  NOT NULL  default  1) ON [PRIMARY]";

                    // On SQL Server, the key is Account, CardID, TerminalNum, DoorNum and
                    // Direction, so the same card may hold one warrant per direction on a door.
                    // The insert below writes Direction as the literal 1 for every copied row.
                    sqllist[3] = "ALTER TABLE [dbo].[mWarrant] ADD CONSTRAINT [PK_mWarrant] PRIMARY KEY  CLUSTERED ([Account],[CardID],[TerminalNum],[DoorNum],[Direction]) ON [PRIMARY]";
                    sqllist[4] = "insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete,Direction) select  Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete,1 from mWarrant_old";
                    sqllist[5] = "drop table mWarrant_old ";
                    this.dal.ExecSQL(sqllist);
                }
                else
                {
                    string[] sqllist = new string[7];
                    sqllist[0] = "select * into mWarrant_old from  mWarrant";
                    sqllist[1] = "drop table mWarrant ";
                    sqllist[2] = "Create table mWarrant(ID counter(1, 1) ,Account int ,";
                    sqllist[2] += "CardID  varchar(20),TerminalNum int   , DoorNum int  ,";
                    sqllist[2] += " TimeNum int   ,";
                    sqllist[2] += " Warrant int   ,";
                    sqllist[2] += " dFlag Bit   ,";
                    sqllist[2] += " FirstCard Bit    ,";
                    sqllist[2] += " enDelete Bit ,";
                    sqllist[2] += " Direction int default 1)";
                    // On Access, the key leaves out Account. The insert does not list Direction,
                    // so copied rows take the column default of 1.
                    sqllist[3] = "ALTER table mWarrant add Constraint PK PRIMARY KEY(CardID,TerminalNum,DoorNum,Direction)";
                    sqllist[4] = "insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete,FirstCard) select  Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete,FirstCard from mWarrant_old";
                    sqllist[5] = "drop table mWarrant_old ";
                    this.dal.ExecSQL(sqllist);
                }
                frmUT.Hide();
            }
            #endregion



            #region 增加电梯楼层权限字段mWarrant.ElevatorFloorWarrant1,mWarrant.ElevatorFloorWarrant2,
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from mWarrant");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("elevatorfloorwarrant1"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // Two 255-character floor-permission strings are added with no initial value, and
                // only ElevatorFloorWarrant1 is probed. The 701 merge and the 11.1.2.2020
                // conversion further down both rewrite ElevatorFloorWarrant1.
                sqllist[0] = "ALTER table mWarrant add ElevatorFloorWarrant1 varchar(255) null";
                sqllist[1] = "ALTER table mWarrant add ElevatorFloorWarrant2 varchar(255) null";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 增加权限批次mWarrant.BatchNumber
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from mWarrant");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("batchnumber"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // As with sTerminal, the fourteen-zero batch number is set both as the column
                // default and explicitly on existing rows.
                sqllist[0] = "ALTER table mWarrant add BatchNumber varchar(255) null default '00000000000000'";
                sqllist[1] = "update mWarrant set  BatchNumber='00000000000000'";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion


            #region 更新带电梯楼层权限及批次、方向字段权限视图vWarrant
            // vWarrant is never altered: it is dropped and recreated with the wanted column list.
            // This region must run after the mWarrant steps above, because the view selects
            // Direction, both floor columns and BatchNumber. The first two checks produce the same
            // view without BatchNumber, so once the first rebuild runs, the second finds Direction
            // and is skipped. The third check adds BatchNumber.
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from vWarrant");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("elevatorfloorwarrant1"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "drop VIEW vWarrant ";
                sqllist[1] = "create  VIEW vWarrant  as   SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, mWarrant.TerminalNum, mWarrant.DoorNum, mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, sEmployee.EmployeeID, sEmployee.EmployeeName, sEmployee.DepartmentID, sDepartment.DepartmentName, sDoor.DoorName, sTerminal.TerminalName, mWarrant.FirstCard, sEmployee.Remark, sEmployee.OpenPwd, sEmployee.ActiveDate ,mWarrant.Direction,mWarrant.ElevatorFloorWarrant1,mWarrant.ElevatorFloorWarrant2";
                // The view left-joins doors, terminals, employees and departments onto mWarrant.
                // Warrants still appear, with NULLs, when their door or employee is missing. Only
                // rows with Account greater than 0 are kept, and the employee join matches on both
                // CardID and Account.
                sqllist[1] += " FROM ((mWarrant LEFT JOIN sDoor ON (mWarrant.DoorNum = sDoor.DoorNum) AND (mWarrant.TerminalNum = sDoor.TerminalNum)) LEFT JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum) LEFT JOIN (sEmployee LEFT JOIN sDepartment ON sEmployee.DepartmentID = sDepartment.DepartmentID) ON (mWarrant.CardID = sEmployee.CardID) AND (mWarrant.Account = sEmployee.Account) ";
                sqllist[1] += " WHERE (((mWarrant.Account)>0));";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();

            NewFlag = true;
            rdata = dal.GetDataSet("Select * from vWarrant");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("direction"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "drop VIEW vWarrant ";
                sqllist[1] = "create  VIEW vWarrant  as   SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, mWarrant.TerminalNum, mWarrant.DoorNum, mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, sEmployee.EmployeeID, sEmployee.EmployeeName, sEmployee.DepartmentID, sDepartment.DepartmentName, sDoor.DoorName, sTerminal.TerminalName, mWarrant.FirstCard, sEmployee.Remark, sEmployee.OpenPwd, sEmployee.ActiveDate ,mWarrant.Direction,mWarrant.ElevatorFloorWarrant1,mWarrant.ElevatorFloorWarrant2";
                sqllist[1] += " FROM ((mWarrant LEFT JOIN sDoor ON (mWarrant.DoorNum = sDoor.DoorNum) AND (mWarrant.TerminalNum = sDoor.TerminalNum)) LEFT JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum) LEFT JOIN (sEmployee LEFT JOIN sDepartment ON sEmployee.DepartmentID = sDepartment.DepartmentID) ON (mWarrant.CardID = sEmployee.CardID) AND (mWarrant.Account = sEmployee.Account) ";

                sqllist[1] += " WHERE (((mWarrant.Account)>0));";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();

            NewFlag = true;
            rdata = dal.GetDataSet("Select * from vWarrant");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("batchnumber"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "drop VIEW vWarrant ";
                // This is the final form of the view. It differs from the two above only by the
                // trailing mWarrant.BatchNumber column.
                sqllist[1] = "create  VIEW vWarrant  as   SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, mWarrant.TerminalNum, mWarrant.DoorNum, mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, sEmployee.EmployeeID, sEmployee.EmployeeName, sEmployee.DepartmentID, sDepartment.DepartmentName, sDoor.DoorName, sTerminal.TerminalName, mWarrant.FirstCard, sEmployee.Remark, sEmployee.OpenPwd, sEmployee.ActiveDate ,mWarrant.Direction,mWarrant.ElevatorFloorWarrant1,mWarrant.ElevatorFloorWarrant2,mWarrant.BatchNumber";
                sqllist[1] += " FROM ((mWarrant LEFT JOIN sDoor ON (mWarrant.DoorNum = sDoor.DoorNum) AND (mWarrant.TerminalNum = sDoor.TerminalNum)) LEFT JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum) LEFT JOIN (sEmployee LEFT JOIN sDepartment ON sEmployee.DepartmentID = sDepartment.DepartmentID) ON (mWarrant.CardID = sEmployee.CardID) AND (mWarrant.Account = sEmployee.Account) ";
                sqllist[1] += " WHERE (((mWarrant.Account)>0));";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 每日首次控制字段sSystemPara
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("enclearwarrant"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // enClearWarrant starts off (0) for existing configuration rows.
                sqllist[0] = "ALTER table sSystemPara add enClearWarrant bit null";
                sqllist[1] = "Update sSystemPara Set enClearWarrant = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 门禁存储器开关字段sDoor
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sDoor");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("datatofile"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sDoor add DataToFile bit null";
                // Unlike most new switches, DataToFile starts at 1 for every existing door, so
                // storage stays switched on after the upgrade.
                sqllist[1] = "Update sDoor Set DataToFile = 1";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 门组表sGroupDoor中创建父组ID列ParentGroupID
            // Here the try covers both the table load and the column check. If loading sGroupDoor
            // throws, the table is treated as missing and created with ParentGroupID already
            // included, so no separate column step is needed. All rows of this table are deleted
            // at the end of the method.
            NewFlag = true;
            try
            {
                rdata = dal.GetDataSet("Select * from sGroupDoor");
                foreach (DataColumn col in rdata.Tables[0].Columns)
                {
                    if (col.ColumnName.ToLower().Equals("parentgroupid"))
                    {
                        NewFlag = false;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (NewFlag)
                {
                    string[] sqllist = new string[2];
                    sqllist[0] = "ALTER table sGroupDoor add ParentGroupID int null";
                    sqllist[1] = "Update sGroupDoor Set ParentGroupID = 0";
                    this.dal.ExecSQL(sqllist);
                }
                if (rdata != null) rdata.Dispose();
            }
            catch
            {
                string[] sqllist = new string[2];
                if (gFunction.Reg.isNet_DataBase())
                {
                    sqllist[0] = "Create table [dbo].[sGroupDoor]([DoorGroupID] [int] IDENTITY (1, 1) NOT NULL ,";
                    sqllist[0] += "[DoorGroupName] [varchar](50) NULL ,[DoorGroupMember] [varchar](5000) NULL ,";
                    sqllist[0] += "[ParentGroupID] [int] NOT NULL) ON [PRIMARY]";
                    sqllist[1] = "ALTER TABLE [dbo].[sGroupDoor] ADD CONSTRAINT [PK_sGroupDoor] PRIMARY KEY  CLUSTERED ([DoorGroupID]) ON [PRIMARY]";
                }
                else
                {
                    // DoorGroupMember is a Memo on Access and varchar(5000) on SQL Server. The SQL
                    // Server version declares ParentGroupID NOT NULL, while the Access version
                    // does not.
                    sqllist[0] = "Create table sGroupDoor(DoorGroupID counter (1, 1),";
                    sqllist[0] += "DoorGroupName text(50),DoorGroupMember Memo,ParentGroupID int";
                    sqllist[0] += ",primary  key(DoorGroupID))";
                }
                this.dal.ExecSQL(sqllist);
            }
            #endregion
            #region 抓拍图存储到SD卡控制字段sSystemPara
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("ensnapimagetosd"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sSystemPara add enSnapImageToSD bit null";
                // The SD-card snapshot switch starts off (0).
                sqllist[1] = "Update sSystemPara Set enSnapImageToSD = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion
            #region 文件虚拟卡视频服务器配置表mVideoCard
            try
            {
                dal.GetDataSet("Select * from mVideoCard Where 1<>1");
            }
            catch
            {
                string[] sqllist = new string[3];

                if (gFunction.Reg.isNet_DataBase())
                {
                    // The key is terminal plus DeviceID. Each row holds four PipeName entries and
                    // the serial settings ComID, Baud and DevicePara.
                    sqllist[0] = "Create table [dbo].[mVideoCard]([ID] [int] IDENTITY (1, 1) NOT NULL ,[TerminalNum] [int] NOT NULL ,[DeviceID] [int] NOT NULL ,[DeviceName] [varchar] (50) NULL ,";
                    sqllist[0] += "[PipeName1] [varchar](50) NULL ,[PipeName2] [varchar](50) NULL ,[PipeName3] [varchar](50) NULL ,[PipeName4] [varchar](50) NULL ,";
                    sqllist[0] += "[ComID] [int] NOT NULL , [Baud] [int] NOT NULL ,[DevicePara][int] NOT NULL) ON [PRIMARY]";

                    sqllist[1] = "ALTER TABLE [dbo].[mVideoCard] ADD CONSTRAINT [PK_mVideoCard] PRIMARY KEY  CLUSTERED ([TerminalNum],[DeviceID]) ON [PRIMARY]";
                }
                else
                {
                    sqllist[0] = "Create table mVideoCard(ID counter (1, 1),TerminalNum int,DeviceID int,DeviceName text(50),PipeName1 text(50),";
                    sqllist[0] += "PipeName2 text(50),PipeName3 text(50),PipeName4 text(50),ComID int,Baud int,DevicePara int";
                    sqllist[0] += ",primary  key(TerminalNum,DeviceID))";
                }

                this.dal.ExecSQL(sqllist);
            }
            #endregion

            #region 增加部门列sDepartment
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sDepartment");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("tnote"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                // tNote starts as an empty string for every existing department.
                sqllist[0] = "ALTER table sDepartment add tNote varchar(200) null";
                sqllist[1] = "Update sDepartment Set tNote = ''";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();

            #endregion

            #region 增加LED提示内容表mLED
            try
            {
                dal.GetDataSet("Select * from mLed Where 1<>1");
            }
            catch
            {
                string[] sqllist = new string[3];

                if (gFunction.Reg.isNet_DataBase())
                {
                    // mLed holds numbered text entries per terminal. The key is terminal plus
                    // xSnr, and each entry holds up to 255 characters of content.
                    sqllist[0] = "Create table [dbo].[mLed]([uID] [int] IDENTITY (1, 1) NOT NULL ,[TerminalNum] [int] NOT NULL ,[xSnr] [int] NOT NULL,";
                    sqllist[0] += "[xContent] [varchar](255) NULL) ON [PRIMARY]";
                    sqllist[1] = "ALTER TABLE [dbo].[mLed] ADD CONSTRAINT [PK_mLed] PRIMARY KEY  CLUSTERED ([TerminalNum],[xSnr]) ON [PRIMARY]";
                }
                else
                {
                    sqllist[0] = "Create table mLed(uID counter (1, 1),TerminalNum int,xSnr int,xContent text(255),";
                    sqllist[0] += "primary  key(TerminalNum,xSnr))";
                }

                this.dal.ExecSQL(sqllist);
            }
            #endregion

            #region 数据库更新卡类型为char(50)
            try
            {
                // The column's .NET type is read from the loaded DataTable. If CardType comes back
                // as Int32, it is changed to a 50-character string column. Errors from ALTER
                // COLUMN are swallowed by the inner catch so the upgrade continues. Any other
                // error in this block is shown in a message box, and the method then moves on.
                bool isChange = false;
                rdata = dal.GetDataSet("Select * from sEmployee");
                foreach (DataColumn col in rdata.Tables[0].Columns)
                {
                    if (col.ColumnName.ToLower().Equals("cardtype"))
                    {
                        if (col.DataType.Name.EndsWith("Int32")) isChange = true;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (rdata != null) rdata.Dispose();
                if (isChange)
                {
                    try
                    {
                        // The target type is written per engine: varchar(50) on SQL Server and
                        // Text(50) on Access.
                        if (gFunction.Reg.isNet_DataBase()) this.dal.ExecSQL("ALTER TABLE sEmployee ALTER COLUMN CardType varchar(50)");
                        else this.dal.ExecSQL("ALTER TABLE sEmployee ALTER COLUMN CardType Text(50)");
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion

            #region 电梯版本添加版本禁用xEnused字段，门禁版本禁用教育现金流版本
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sVersion");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("xenused"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sVersion add xEnUsed bit null";
                // xEnUsed is seeded from xEnabled, so each version row keeps its current enabled
                // state in the new column.
                sqllist[1] = "Update sVersion Set xEnUsed = xEnabled";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 网络断开自动刷新状态
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sSystemPara");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("refreshtime"))
                {
                    NewFlag = false;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (NewFlag)
            {
                string[] sqllist = new string[2];
                sqllist[0] = "ALTER table sSystemPara add RefreshTime bit null";
                // Existing configuration rows start with RefreshTime set to 0.
                sqllist[1] = "Update sSystemPara Set RefreshTime = 0";
                this.dal.ExecSQL(sqllist);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region SQLServer数据库问题(需添加普通初始值数据)
            // This step must run after every sSystemPara column above exists, because the insert
            // names them all. It fires only when the table has no rows. The values for
            // DeviceJoinType (500), ccWaitTime (60), ccOpenDoorTime (30) and DatabaseName
            // ('mDataTemp') match those set when the columns were added. PortNum is 20001, and the
            // two receive times are '06:00' and '22:00'.
            rdata = dal.GetDataSet("Select * from sSystemPara");
            if (rdata.Tables[0].Rows.Count == 0)
            {
                string sql = "Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem,PortNum,AutoGive,";
                sql += "EnFirstCard,RefreshTime,DeviceJoinType,enSnapImage,enAutoListen,ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,";
                sql += "enDeadline,enClearWarrant,enSnapImageToSD) Values(";
                // The super password is stored encrypted through gFunction.EncryptDecrypt.Encrypt.
                // The same call with the same input supplies the default employee password below.
                sql += "'" + gFunction.EncryptDecrypt.Encrypt("FFFFFF") + "','06:00','22:00',0,0,20001,0,0,30,500,0,0,0,60,30,0,'mDataTemp',0,0,0)";
                this.dal.ExecSQL(sql);
            }
            if (rdata != null) rdata.Dispose();
            // This runs on every call, whether or not a row was just inserted, and sets
            // Extend_WarnFlag to 1 on all configuration rows. The column is not added in this
            // method.
            this.dal.ExecSQL("Update sSystemPara Set Extend_WarnFlag = 1");
            #endregion

            #region 增加Empolyee表的Mobile字段
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sEmployee");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("mobile"))
                {
                    NewFlag = false;
                    break;
                }
            }
            if (NewFlag)//没有就添加，有就不管
            {
                string[] sqlList = new string[2];
                // Mobile is varchar(50) on SQL Server and text(50) on Access. On both engines,
                // existing employees get an empty string.
                if (gFunction.Reg.isNet_DataBase()) sqlList[0] = "ALTER table sEmployee add Mobile varchar(50) null";
                else sqlList[0] = "ALTER table sEmployee add Mobile text(50) null";
                sqlList[1] = "Update sEmployee Set Mobile = ''";
                this.dal.ExecSQL(sqlList);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 创建短信日志表
            try
            {
                dal.GetDataSet("Select * from sLogSMS Where 1<>1");
            }
            catch
            {
                string[] sqlList = new string[3];
                if (gFunction.Reg.isNet_DataBase())
                {
                    // Each log row holds two groups of card, receiver mobile, password and remark.
                    // SendTime is stored as text, and BY1 and BY2 are plain extra columns.
                    sqlList[0] = "CREATE TABLE [dbo].[sLogSMS](";
                    sqlList[0] += "[uID] [int] IDENTITY(1,1) NOT NULL,";
                    sqlList[0] += "[TerminalNum] [int] NULL,";
                    sqlList[0] += "[DoorNum] [int] NULL,";
                    sqlList[0] += "[SendTime] [varchar](50) NULL,";
                    sqlList[0] += "[Sender] [varchar](50) NULL,";
                    sqlList[0] += "[CardID1] [varchar](50) NULL,";
                    sqlList[0] += "[ReceiverMobile1] [varchar](50) NULL,";
                    sqlList[0] += "[Password1] [varchar](50) NULL,";
                    sqlList[0] += "[Remark1] [varchar](50) NULL,";
                    sqlList[0] += "[CardID2] [varchar](50) NULL,";
                    sqlList[0] += "[ReceiverMobile2] [varchar](50) NULL,";
                    sqlList[0] += "[Password2] [varchar](50) NULL,";
                    sqlList[0] += "[Remark2] [varchar](50) NULL,";
                    sqlList[0] += "[BY1] [varchar](50) NULL,";
                    sqlList[0] += "[BY2] [int] NULL) ON [PRIMARY]";

                    sqlList[1] = "ALTER TABLE [dbo].[sLogSMS] ADD CONSTRAINT [PK_sLogSMS] PRIMARY KEY  CLUSTERED ([uID]) ON [PRIMARY]";
                }
                else
                {
                    sqlList[0] = "CREATE TABLE sLogSMS(";
                    sqlList[0] += "uID counter(1,1),";
                    sqlList[0] += "TerminalNum int,";
                    sqlList[0] += "DoorNum int,";
                    sqlList[0] += "SendTime text(50),";
                    sqlList[0] += "Sender text(50),";
                    sqlList[0] += "CardID1 text(50),";
                    sqlList[0] += "ReceiverMobile1 text(50),";
                    sqlList[0] += "Password1 text(50),";
                    sqlList[0] += "Remark1 text(50),";
                    sqlList[0] += "CardID2 text(50),";
                    sqlList[0] += "ReceiverMobile2 text(50),";
                    sqlList[0] += "Password2 text(50),";
                    sqlList[0] += "Remark2 text(50),";
                    sqlList[0] += "BY1 text(50),";
                    sqlList[0] += "BY2 int,";
                    sqlList[0] += "primary key(uID))";
                }
                this.dal.ExecSQL(sqlList);
            }
            #endregion


            // This has no probe and runs on every call. Employees whose OpenPwd is NULL get the
            // encrypted default, and existing passwords are left untouched.
            this.dal.ExecSQL("Update sEmployee Set OpenPwd = '" + gFunction.EncryptDecrypt.Encrypt("FFFFFF") + "' Where OpenPwd is NULL");

            #region 添加控制器登陆名密码字段F7679有
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sTerminal");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("username"))
                {
                    NewFlag = false;
                    break;
                }
            }
            if (NewFlag) //默认用户名admin，密码为空
            {
                string[] sqlList = new string[3];
                sqlList[0] = "ALTER table sTerminal add UserName varchar(50) null";
                sqlList[1] = "ALTER table sTerminal add UserPwd varchar(50) null";
                // UserPwd receives two encrypted blocks joined together: the name and an empty
                // password. Each is padded with NUL characters to 8 characters before encryption,
                // using gFunction.EncryptDecryptNew rather than the EncryptDecrypt used for the
                // other default passwords.
                sqlList[2] = "Update sTerminal Set UserName = 'admin',UserPwd = '" + gFunction.EncryptDecryptNew.Encrypt("admin".PadRight(8, '\0')) + gFunction.EncryptDecryptNew.Encrypt("".PadRight(8, '\0')) + "'";
                this.dal.ExecSQL(sqlList);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 添加控制器首卡开关状态，解决“按数据库配置状态页面显示”F7881有
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sTerminal");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("enfirstcard"))
                {
                    NewFlag = false;
                    break;
                }
            }
            if (NewFlag)
            {
                // This per-terminal enFirstCard is separate from the system-wide EnFirstCard on
                // sSystemPara. Only enFirstCard is probed, and invalidCount is added in the same
                // batch.
                string[] sqlList = new string[3];
                sqlList[0] = "ALTER table sTerminal add enFirstCard int null";
                sqlList[1] = "ALTER table sTerminal add invalidCount int null";
                sqlList[2] = "Update sTerminal Set enFirstCard = 0,invalidCount = 0";
                this.dal.ExecSQL(sqlList);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 解决门磁动作后重新关门警报模式下会出现报障问题F7879今天有
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sReader");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("invalidcount"))
                {
                    NewFlag = false;
                    break;
                }
            }
            if (NewFlag)
            {
                string[] sqlList = new string[2];
                // Readers get their own invalidCount, starting at 0, separate from the one added
                // to sTerminal above.
                sqlList[0] = "ALTER table sReader add invalidCount int null";
                sqlList[1] = "Update sReader Set invalidCount = 0";
                this.dal.ExecSQL(sqlList);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 添加Empolyee表的身份证字段
            NewFlag = true;
            rdata = dal.GetDataSet("Select * from sEmployee");
            foreach (DataColumn col in rdata.Tables[0].Columns)
            {
                if (col.ColumnName.ToLower().Equals("identityid"))
                {
                    NewFlag = false;
                    break;
                }
            }
            if (NewFlag)//没有就添加，有就不管
            {
                string[] sqlList = new string[2];
                // IdentityID is varchar(50) on both engines, and existing employees start with an
                // empty string.
                sqlList[0] = "ALTER table sEmployee add IdentityID varchar(50) null";
                sqlList[1] = "Update sEmployee Set IdentityID = ''";
                this.dal.ExecSQL(sqlList);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 创建非门禁事件操作码表sEventCode
            try
            {
                dal.GetDataSet("Select * from sEventCode Where 1<>1");
            }
            catch
            {
                string[] sqllist = new string[3];

                if (gFunction.Reg.isNet_DataBase())
                {
                    // The key is code plus type, so the same event code may appear once per event
                    // type.
                    sqllist[0] = "Create table [dbo].[sEventCode]([EventCode] [int] NOT NULL ,[EventName] [varchar] (50) NULL,";
                    sqllist[0] += "[EventType][int] NOT NULL) ON [PRIMARY]";

                    sqllist[1] = "ALTER TABLE [dbo].[sEventCode] ADD CONSTRAINT [PK_sEventCode] PRIMARY KEY  CLUSTERED ([EventCode],[EventType]) ON [PRIMARY]";
                }
                else
                {
                    sqllist[0] = "Create table sEventCode(EventCode int,EventName text(50),EventType int";
                    sqllist[0] += ",primary  key(EventCode,EventType))";
                }
                this.dal.ExecSQL(sqllist);
            }
            #endregion

            /*逻辑楼层转换物理楼层*/
            rdata = dal.GetDataSet("Select * from sTerminal where len(TerminalNum)=8");

            // Each 8-digit terminal is treated as a floor reader of a five-digit controller.
            // TerNum / 1000 drops the last three digits to give the controller, and the reader
            // ending in 701 collects the merged permissions.
            if (rdata.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in rdata.Tables[0].Rows)
                {
                    int TerNum = 0;
                    // The TerminalNum value is converted to an int and then back to text, so the
                    // Substring calls below assume all 8 digits are present.
                    TerNum = Convert.ToInt32(dr["TerminalNum"]);
                    string TerName = dr["TerminalName"].ToString();
                    // For each reader, every warrant row at that reader number is loaded. Each
                    // card's floor code is appended onto the same card's row at the controller's
                    // 701 reader.
                    DataSet tdata = dal.GetDataSet("Select * from mwarrant where TerminalNum =" + TerNum.ToString());
                    foreach (DataRow rows in tdata.Tables[0].Rows)
                    {
                        string[] sql = new string[2];
                        String bytetemp = "";
                        String cardid = "";
                        // Single quotes in the card number are doubled so the value can be
                        // embedded in the SQL string literals below.
                        cardid = rows["CardID"].ToString().Replace("'", "''");
                        // Floor code: when the sixth digit is 7, the last two digits are used;
                        // otherwise the code is "B" plus the last digit. For example, 12345705
                        // gives "05" and 12345802 gives "B2". Both are appended to
                        // ElevatorFloorWarrant1 of the card's row at 12345701, since 12345705 /
                        // 1000 is 12345 and "701" is appended as text. In Access SQL, &
                        // concatenates strings.
                        if (TerNum.ToString().Substring(5, 1).Equals("7"))
                            bytetemp = TerNum.ToString().Substring(6, 2);
                        else
                            bytetemp = "B" + TerNum.ToString().Substring(7, 1);
                        sql[0] = "update mwarrant set ElevatorFloorWarrant1=ElevatorFloorWarrant1&'" + bytetemp + "' where CardID='" + cardid + "' and TerminalNum=" + (TerNum / 1000).ToString() + "701";
                        // For readers other than 701, the card's row is deleted once its floor has
                        // been appended. For the 701 reader, sql[1] is left unset.
                        if (!TerNum.ToString().Substring(5, 3).Equals("701"))
                            sql[1] = "delete  from mwarrant  where CardID ='" + cardid + "' and TerminalNum=" + TerNum.ToString();
                        else
                            /*
                             * 逻辑楼层转物理楼层后  发现有701的编号  而且此控制器和卡号在权限表是存在记录的 只是顺序是1层的权限放在701的前面
                             * 如果在逻辑转物理的时候 直接删除701的记录就会造成前面执行update1层权限的时候 701已经删除   导致show了701的权限被顺序更新没了
                             * ATM的磁条卡读取区域和取钱区域对应的楼层原来是1层 就会造成变3层的情况其他楼层也类似 所以此处不删除701
                            */ { }

                        // Both statements run per card in this order, so the append is done before
                        // the row it came from is deleted.
                        dal.ExecSQL(sql);
                    }
                    tdata.Dispose();
                    TerName = TerName.Split(' ')[0];
                }
                // The second pass starts only after every reader of every controller has been
                // merged, so no reader still needs to append to its 701 row when those rows are
                // renumbered.
                foreach (DataRow dr in rdata.Tables[0].Rows)
                {
                    int TerNum = Convert.ToInt32(dr["TerminalNum"]);
                    string cmd = "";
                    // Once every floor reader is merged, the 701 records move onto
                    // the five-digit controller number. For example, 12345701 becomes 12345.
                    cmd = "update   mwarrant set TerminalNum =" + (TerNum / 1000).ToString() + " where  TerminalNum=" + (TerNum / 1000).ToString() + "701";
                    dal.ExecSQL(cmd);
                }
            }
            // rdata is disposed whether or not any 8-digit terminal was found.
            rdata.Dispose();

            #region sTerimal表建立那个两个字段F7035有
            try
            {
                // This uses the query probe again. When either column is missing, both are added
                // with a default of 0. The 11.1.2.2020 conversion below writes the up and down
                // floor counts into them.
                rdata = dal.GetDataSet("Select  UPElevatorNum,DOWNElevatorNum from sTerminal");
            }
            catch
            {
                string[] sqlList = new string[2];
                sqlList[0] = "ALTER table sTerminal add UPElevatorNum  int default 0";
                sqlList[1] = "ALTER table sTerminal add DOWNElevatorNum  int default 0";
                this.dal.ExecSQL(sqlList);
            }
            if (rdata != null) rdata.Dispose();
            #endregion

            #region 需要单独处理的特殊代码(从11.1.2.2020起开始只做特殊更变)
            // Trows stays null unless the version matches, which is why its Dispose below is
            // guarded.
            DataSet Trows = null;

            // The conversion runs only when the previous program version string equals
            // "11.1.2.2020" exactly. Any other value skips the floor-to-door conversion.
            if (OldPCVerision.Equals("11.1.2.2020"))
            {
                #region 梯控设备楼层转换为门

                // This selects five-digit controllers whose InnerVersion starts with '85'. Each
                // one has its floor readers replaced by numbered doors.
                Trows = dal.GetDataSet("select * from sterminal where len(TerminalNum)=5 and left(InnerVersion,2)='85'");
                foreach (DataRow dr in Trows.Tables[0].Rows)
                {
                    int UPElevatorNum = 0;
                    int DOWNElevatorNum = 0;
                    // This counts the 8-digit readers in the range X701 to X856 by group.
                    // fix(TerminalNum/100) drops the last two digits, so for controller 12345,
                    // reader 12345703 falls in group 123457 and reader 12345802 in group 123458.
                    // Groups ending in 7 count as up floors, and groups ending in 8 as down
                    // floors.
                    string sql = "SELECT fix(TerminalNum/100) AS floorType,count(*) as floorCount FROM sTerminal ";
                    sql += "WHERE (TerminalNum Between " + dr["TerminalNum"] + "701 And " + dr["TerminalNum"] + "856) GROUP BY fix(TerminalNum/100)";
                    DataSet td = dal.GetDataSet(sql);
                    foreach (DataRow rt in td.Tables[0].Rows)
                    {
                        // Convert.ToByte throws OverflowException when a count exceeds 255.
                        if (rt["floorType"].ToString().EndsWith("7"))
                            UPElevatorNum = Convert.ToByte(rt["floorCount"]);
                        else if (rt["floorType"].ToString().EndsWith("8"))
                            DOWNElevatorNum = Convert.ToByte(rt["floorCount"]);
                    }
                    td.Dispose();
                    // The counts are stored on the controller row before the readers they came
                    // from are deleted.
                    dal.UpdateRecordset("update sTerminal set UPElevatorNum =" + UPElevatorNum + ", DOWNElevatorNum =" + DOWNElevatorNum + " where TerminalNum=" + dr["TerminalNum"]);

                    // The controller's 8-digit readers are deleted from sTerminal. Then all doors
                    // and readers whose terminal number starts with the same five digits are
                    // deleted, which also removes the controller's own doors before the new ones
                    // are inserted.
                    dal.UpdateRecordset("delete from sTerminal  where  left(TerminalNum,5)= " + dr["TerminalNum"] + " and  len(TerminalNum) = 8");
                    dal.UpdateRecordset("delete from sDoor  where  left(TerminalNum,5)= " + dr["TerminalNum"]);
                    dal.UpdateRecordset("delete from sReader  where  left(TerminalNum,5)= " + dr["TerminalNum"]);

                    // One door is created per floor, numbered from 1, with basement floors first
                    // and then floors above ground. With 2 down and 3 up floors, doors 1 and 2 are
                    // named as basement floors 1 and 2, and doors 3 to 5 as floors 1 to 3. Each
                    // door gets a DoorDelay of 30.
                    for (int i = 1; i <= (UPElevatorNum + DOWNElevatorNum); i++)
                    {
                        int TerminalNum = Convert.ToInt32(dr["TerminalNum"].ToString());
                        string TerminalName = "";
                        if (i <= DOWNElevatorNum)
                            TerminalName = "地下" + i + "层";
                        else
                            TerminalName = (i - DOWNElevatorNum) + "层";
                        string[] sqllist = new string[5];
                        sqllist[0] = "Insert into sDoor(TerminalNum,DoorNum,DoorName,DoorDelay) Values(" + dr["TerminalNum"] + "," + i + ",'" + TerminalName + "',30)";
                        dal.ExecSQL(sqllist);
                    }
                    // Only warrants at the controller with a non-empty ElevatorFloorWarrant1 are
                    // rewritten. These include the rows moved from the 701 reader earlier in this
                    // method.
                    sql = "SELECT *  FROM mwarrant where TerminalNum=" + dr["TerminalNum"] + " and ElevatorFloorWarrant1<>''";

                    DataSet tt = dal.GetDataSet(sql);
                    foreach (DataRow rr in tt.Tables[0].Rows)
                    {
                        string strWarrant1 = rr["ElevatorFloorWarrant1"].ToString();
                        string strW = "";
                        // The permission string is read in two-character codes and rewritten as
                        // two-digit door numbers that match the doors just inserted. "Bn" becomes
                        // door n, and a numeric floor f becomes door f + DOWNElevatorNum. With 2
                        // basement floors, "B2" gives "02" and "03" gives "05", so "B203" becomes
                        // "0205". A trailing odd character is ignored.
                        for (int i = 0; i < strWarrant1.Length / 2; i++)
                        {
                            string Wb = strWarrant1.Substring(i * 2, 2);
                            if (Wb.Substring(0, 1).Equals("B"))
                                strW += Convert.ToInt32(Wb.Substring(1, 1)).ToString().PadLeft(2, '0');
                            else
                                strW += (Convert.ToInt32(Wb) + DOWNElevatorNum).ToString().PadLeft(2, '0');
                        }

                        // The rewritten string is written back to the row matched by terminal,
                        // card and door, with the card's quotes doubled as before.
                        dal.UpdateRecordset("update mwarrant set ElevatorFloorWarrant1='" + strW + "' where TerminalNum=" + dr["TerminalNum"] + " and CardID='" + rr["CardID"].ToString().Replace("'", "''") + "' and DoorNum=" + rr["DoorNum"]);
                    }
                }

                #endregion
            }
            if (Trows != null) Trows.Dispose();

            // These two deletions run on every call, regardless of version. All door groups are
            // removed, and so are warrants whose terminal number starts with 99999.
            dal.UpdateRecordset("delete from sGroupDoor");
            dal.UpdateRecordset("delete from mwarrant  where  left(TerminalNum,5)= 99999");

            #endregion

            #endregion
            #endregion

            // The return value is always 0, so callers cannot tell from it which steps ran.
            return 0;
        }
    }
}
