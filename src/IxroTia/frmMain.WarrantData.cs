/*
 * Prepares card, employee and permission data from the database for terminals, and pushes per-door
 * settings to them. GetDownloadCardID and its elevator variant gather distinct card IDs from
 * direct grants, a linked or fixed source terminal, and group membership. GetData and
 * GetDataSyncElevator build full permission rows in the same way, filling inherited rows from the
 * form's dtEmployee table. SetDataBuff and SetDataBuffSyncElevator pack one card into a byte
 * buffer, asking GetCardType for the type byte based on the terminal's inner version.
 * DownloadDoorInfo sends door and reader settings one SendTrans call at a time, logging into
 * txtResult and stopping at the first failure.
 */
using System;
using System.Windows.Forms;
using System.Data;
using AxSB100PCLib;
using Excel = NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Microsoft.Win32;
using IxroTia.XCPublic;
using System.IO.Ports;

namespace IxroTia
{
    /// <summary>
    /// 主界面窗体
    /// </summary>
    public partial class frmMain : frmBase
    {
        #region 和设备之间的辅助函数

        /// <summary>
        /// 从数据集中提取每个卡片的卡类信息
        /// </summary>
        /// <param name="xDataBuff"></param>
        /// <param name="xCardID"></param>
        /// <param name="dtEmployee"></param>
        private void SetDataBuff(ref byte[] xDataBuff, string xCardID, DataTable dtEmployee, string xInnerVersion)
        {
            #region 拷贝卡类数据
            // Fills a caller-supplied buffer with one card's record, and the layout depends only
            // on the buffer length. A 32-byte buffer gets seven card-number bytes and a
            // status/mobile block. Any other length gets three card-number bytes and one zero
            // byte, with the date ending at index 9, so that buffer must hold at least 10 bytes.
            // If the card has no dtEmployee row, the record stops after the default type byte.
            gFunction.Trade Trade = new gFunction.Trade();
            int j = 0;
            DataRow[] drTemp;
            // Clears the whole buffer first because later steps skip positions (reserved bytes, an
            // unset status byte, a non-numeric mobile), and those must read as zero rather than as
            // the previous card's data.
            for (int i = 0; i < xDataBuff.Length; i++) xDataBuff[i] = 0;
            j = 0;
            // The fixed Substring offsets below reach character 15, so the padded ID must be at
            // least 16 characters or Substring throws. The padded form is also what the dtEmployee
            // lookup matches, so stored CardID values must be padded the same way.
            xCardID = xCardID.PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0');
            // The 32-byte layout takes characters 2 to 15 as seven two-character pairs. The short
            // layout keeps only characters 10 to 15. Characters 0 and 1 are never written.
            if (xDataBuff.Length == 32)
            {
                xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(2, 2)); xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(4, 2));
                xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(6, 2)); xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(8, 2));
            }
            xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(10, 2)); xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(12, 2));
            xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(14, 2));

            // This is the default type byte, kept when the lookup finds nothing. j now points past
            // it (index 7 or 3), which is why the real type is written through j - 1.
            xDataBuff[j++] = 1;
            // Only the first matching row is used when several rows share the card ID.
            drTemp = dtEmployee.Select("CardID = '" + xCardID + "'");
            if (drTemp.Length != 0)
            {
                string _Status = drTemp[0]["Status"].ToString().ToUpper();
                xDataBuff[j - 1] = GetCardType(xInnerVersion.ToUpper(), _Status, drTemp[0]["CardType"]);
                // The decrypted password is left-padded to six characters and split into three
                // pairs. For example, "1234" becomes "001234", giving "00", "12" and "34". A
                // longer value contributes only its first six characters.
                string cPsw = gFunction.EncryptDecrypt.Decrypt(drTemp[0]["OpenPwd"].ToString()).PadLeft(6, '0');
                xDataBuff[j++] = Trade.String2Byte(cPsw.Substring(0, 2));
                xDataBuff[j++] = Trade.String2Byte(cPsw.Substring(2, 2));
                xDataBuff[j++] = Trade.String2Byte(cPsw.Substring(4, 2));
                // Here j is 11, so the status byte lands at index 15 and the mobile digits at 16
                // to 21, leaving 11 to 14 zero. j += 13 then moves to 24 for the date. B maps to
                // 1, S to 2, and any other status leaves 0.
                if (xDataBuff.Length == 32) //新卡类 MOBILE,VIP标志
                {
                    if (_Status.Equals("B")) xDataBuff[j + 4] = 1;
                    if (_Status.Equals("S")) xDataBuff[j + 4] = 2;
                    string tmp = drTemp[0]["Mobile"].ToString().Trim();
                    // A numeric mobile is left-padded to 12 digits, and each pair is read as a
                    // hexadecimal byte. So "13800001111" becomes "013800001111" and the bytes
                    // 0x01, 0x38, 0x00, 0x00, 0x11, 0x11. A non-numeric value leaves the six bytes
                    // zero.
                    if (gFunction.Match.IsNumeric(tmp))
                    {
                        tmp = tmp.PadLeft(12, '0');
                        for (int t = 0; t < 12; t += 2)
                            xDataBuff[j + 5 + t / 2] = Convert.ToByte(tmp.Substring(t, 2), 16);
                    }

                    j += 13;
                }
                else xDataBuff[j++] = 0;
                // The date is written as year modulo 100, month and day, each through String2Byte.
                // A DBNull or unparsable ActiveDate makes Convert.ToDateTime throw.
                DateTime dt1 = Convert.ToDateTime(drTemp[0]["ActiveDate"]);
                xDataBuff[j++] = Trade.String2Byte(dt1.Year % 100);
                xDataBuff[j++] = Trade.String2Byte(dt1.Month);
                xDataBuff[j++] = Trade.String2Byte(dt1.Day);
            }
            #endregion
        }

        /// <summary>
        /// 提取电梯版的持卡信息（比一体机少了组别和VIP的内容）
        /// </summary>
        /// <param name="xDataBuff"></param>
        /// <param name="xCardID"></param>
        /// <param name="dtEmployee"></param>
        /// <param name="xInnerVersion"></param>
        private void SetDataBuffSyncElevator(ref byte[] xDataBuff, string xCardID, DataTable dtEmployee, string xInnerVersion)
        {
            #region 拷贝卡类数据
            // Uses one fixed layout regardless of buffer length: card number at 0 to 6, type at 7,
            // password at 8 to 10, status at 11, mobile at 12 to 17 and date at 18 to 20. The
            // buffer must therefore hold at least 21 bytes. There is no reserved gap between
            // password and status, unlike the 32-byte layout of SetDataBuff.
            gFunction.Trade Trade = new gFunction.Trade();
            int j = 0;
            DataRow[] drTemp;
            for (int i = 0; i < xDataBuff.Length; i++) xDataBuff[i] = 0;
            j = 0;
            // All seven pairs from characters 2 to 15 are read below without a length check, so
            // the padded ID must reach 16 characters.
            xCardID = xCardID.PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0');


            xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(2, 2)); xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(4, 2));
            xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(6, 2)); xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(8, 2));
            xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(10, 2)); xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(12, 2));
            xDataBuff[j++] = Trade.String2Byte(xCardID.Substring(14, 2));

            xDataBuff[j++] = 1;
            drTemp = dtEmployee.Select("CardID = '" + xCardID + "'");
            if (drTemp.Length != 0)
            {
                string _Status = drTemp[0]["Status"].ToString().ToUpper();
                xDataBuff[j - 1] = GetCardType(xInnerVersion.ToUpper(), _Status, drTemp[0]["CardType"]);
                string cPsw = gFunction.EncryptDecrypt.Decrypt(drTemp[0]["OpenPwd"].ToString()).PadLeft(6, '0');
                xDataBuff[j++] = Trade.String2Byte(cPsw.Substring(0, 2));//密码1
                xDataBuff[j++] = Trade.String2Byte(cPsw.Substring(2, 2));//密码2
                xDataBuff[j++] = Trade.String2Byte(cPsw.Substring(4, 2));//密码3

                // The status byte sits right after the password. j is advanced separately, so the
                // mobile block starts at 12 whether or not a status byte was written.
                if (_Status.Equals("B")) xDataBuff[j] = 1;
                if (_Status.Equals("S")) xDataBuff[j] = 2;

                j++;
                // Mobile packing is the same as in SetDataBuff but starts at index 12. j += 6
                // skips the block even for a non-numeric value, which keeps the date at 18 to 20.
                string tmp = drTemp[0]["Mobile"].ToString().Trim();
                if (gFunction.Match.IsNumeric(tmp))
                {
                    tmp = tmp.PadLeft(12, '0');
                    for (int t = 0; t < 12; t += 2)
                        xDataBuff[j + t / 2] = Convert.ToByte(tmp.Substring(t, 2), 16);
                }

                j += 6;


                DateTime dt1 = Convert.ToDateTime(drTemp[0]["ActiveDate"]);
                xDataBuff[j++] = Trade.String2Byte(dt1.Year % 100);
                xDataBuff[j++] = Trade.String2Byte(dt1.Month);
                xDataBuff[j++] = Trade.String2Byte(dt1.Day);
            }
            #endregion
        }

        /// <summary>
        /// Parses the version as hexadecimal before any prefix check, so an empty or
        /// non-hexadecimal version makes the conversion throw. Versions starting with 7219 or 722D,
        /// or whose whole value lies in 0x7419..0x74FF, use the stored card type. The range test
        /// uses the whole value: "7420" (0x7420) falls inside it, while "742000" does not.
        /// </summary>
        private byte GetCardType(string xInnerVersion, string xAccountStatus, object xCardType)
        {
            int xInnerVersionNum = Convert.ToInt32(xInnerVersion, 16);
            xInnerVersion = xInnerVersion.ToUpper();
            if (xInnerVersion.StartsWith("7219") || xInnerVersion.StartsWith("722D") ||
               (xInnerVersionNum >= Convert.ToInt32("7419", 16) && xInnerVersionNum <= Convert.ToInt32("74FF", 16)))
            {
                // Status G or X yields 0 ahead of any card type, and a DBNull card type yields 1.
                // Otherwise the stored type is reduced modulo 256, so 300 becomes 44.
                if (xAccountStatus.Equals("G") || xAccountStatus.Equals("X")) return 0;
                else if (xCardType is DBNull) return 1;
                else
                {
                    if (xAccountStatus.Equals("N") && xAccountStatus.Equals("0")) return 1;
                    else return Convert.ToByte(Convert.ToInt32(xCardType) % 256);
                }
            }
            else
            {
                // Other versions ignore the card type: G or X gives 0, and every other status
                // gives 1.
                if (xAccountStatus.Equals("G") || xAccountStatus.Equals("X")) return 0;
                else return 1;
            }
        }

        /// <summary>
        /// Returns a one-column CardID table merged from three sources in order: direct vWarrant
        /// grants for the flag, newer mWarrant rows of the linked source terminal, and members of
        /// groups granted here. Later sources add only IDs not already present, so each ID appears
        /// at most once.
        /// </summary>
        private DataTable GetDownloadCardID(int xTerminalNum, int xFlag)
        {
            // The stored batch number bounds which source rows count as new. Without an sTerminal
            // row, the fourteen-zero default lets every row with a greater batch value through.
            // BatchNumber is compared against a quoted literal.
            string sBatchNumber = "00000000000000";
            string query = "";
            query = "Select BatchNumber from sTerminal Where  TerminalNum = " + xTerminalNum;
            DataSet ds = dal.GetDataSet(query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                sBatchNumber = ds.Tables[0].Rows[0]["BatchNumber"].ToString();
            }
            ds.Dispose();
            #region 找到事中的所有卡


            // The first mWarrantRelatedIndex row gives the terminal whose grants this one
            // inherits. "00000" stays when there is none.
            string fromTerminalNum = "00000";
            query = "Select FromTerminalNum from mWarrantRelatedIndex  Where  ToTerminalNum = " + xTerminalNum;
            ds = dal.GetDataSet(query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                fromTerminalNum = ds.Tables[0].Rows[0]["FromTerminalNum"].ToString();
            }
            ds.Dispose();

            query = "Select Distinct(CardID) from vWarrant Where Account > 0 and dFlag = " + xFlag + " and TerminalNum = " + xTerminalNum;
            ds = dal.GetDataSet(query);

            query = "Select Distinct(CardID) from mWarrant Where  TerminalNum =" + fromTerminalNum + " and BatchNumber >'" + sBatchNumber + "'";
            if (gFunction.Reg.isNet_DataBase()) query = query.Replace("cstr", "dbo.cstr");
            DataSet dsLatest = dal.GetDataSet(query);
            // Each source card is looked up in a view of the result sorted by CardID, and imported
            // only when Find returns -1. ImportRow copies by column name, so the result keeps its
            // single CardID column.
            for (int i = 0; i < dsLatest.Tables[0].Rows.Count; i++)
            {
                int idx = -1;
                string cardId = dsLatest.Tables[0].Rows[i]["CardID"].ToString();
                DataTable dt = ds.Tables[0];
                DataView dv = dt.DefaultView;
                dv.Sort = "CardID";
                idx = dv.Find(cardId);
                if (idx < 0) ds.Tables[0].ImportRow(dsLatest.Tables[0].Rows[i]);
            }
            dsLatest.Dispose();
            #endregion
            #region 找到组权限中的所有卡
            // Grants with Account = 0 carry a group ID in their CardID field. The inner query
            // selects those IDs, and the outer one reads each group's GroupMember list.
            query = "Select Distinct(CardID) from mWarrant Where Account = 0 and TerminalNum = " + xTerminalNum + " and dFlag = " + xFlag;
            query = "Select GroupMember from sGroup where cstr(GroupID) in (" + query + ")";
            // The query text uses cstr. When isNet_DataBase is true, the function is called
            // through the dbo schema instead.
            if (gFunction.Reg.isNet_DataBase()) query = query.Replace("cstr", "dbo.cstr");
            dsLatest = dal.GetDataSet(query);
            if (dsLatest.Tables[0].Rows.Count > 0)//必须有组权限
            {
                string _sGroupMember = "";
                // The member lists are joined with commas and the trailing comma is dropped to
                // form an IN list over Account; for example, "12,15" and "20" give "12,15,20".
                // Each GroupMember must already be a comma-separated list of account values.
                for (int j = 0; j < dsLatest.Tables[0].Rows.Count; j++) _sGroupMember += dsLatest.Tables[0].Rows[j]["GroupMember"] + ",";
                _sGroupMember = _sGroupMember.Substring(0, _sGroupMember.Length - 1);
                dsLatest.Dispose();
                query = "Select CardID from sEmployee Where cstr(Account) in (" + _sGroupMember + ")";
                if (gFunction.Reg.isNet_DataBase()) query = query.Replace("cstr", "dbo.cstr");
                dsLatest = dal.GetDataSet(query);
                // A linear scan over the result catches duplicates. It also sees IDs imported
                // earlier in this loop, so a member of two groups is added only once.
                for (int j = 0; j < dsLatest.Tables[0].Rows.Count; j++)
                {
                    bool isExist = false;
                    string sTemp = dsLatest.Tables[0].Rows[j]["CardID"].ToString();
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        if (ds.Tables[0].Rows[k]["CardID"].ToString().Equals(sTemp))
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist) ds.Tables[0].ImportRow(dsLatest.Tables[0].Rows[j]);
                }
            }
            #endregion
            dsLatest.Dispose();

            return ds.Tables[0];
        }

        /// <summary>
        /// Works like GetDownloadCardID but without the batch filter or the mWarrantRelatedIndex
        /// lookup. The source-terminal step uses the fixed "00000" value and merges all of its rows
        /// by linear string comparison before the same group expansion.
        /// </summary>
        private DataTable GetDownloadCardIDSyncElevator(int xTerminalNum, int xFlag)
        {
            string query = "";
            string fromTerminalNum = "00000";

            #region 找到事中的所有卡
            query = "Select Distinct(CardID) from vWarrant Where Account > 0 and dFlag = " + xFlag + " and TerminalNum = " + xTerminalNum;
            DataSet ds = dal.GetDataSet(query);

            // fromTerminalNum is never reassigned in this method, so this reads every mWarrant row
            // for that fixed value.
            query = "Select Distinct(CardID) from mWarrant Where  TerminalNum = " + fromTerminalNum;
            if (gFunction.Reg.isNet_DataBase()) query = query.Replace("cstr", "dbo.cstr");
            DataSet dsLatest = dal.GetDataSet(query);
            if (dsLatest.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsLatest.Tables[0].Rows.Count; i++)
                {
                    bool isExist = false;
                    string sTemp = dsLatest.Tables[0].Rows[i]["CardID"].ToString();
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        if (ds.Tables[0].Rows[j]["CardID"].ToString().Equals(sTemp))
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist) ds.Tables[0].ImportRow(dsLatest.Tables[0].Rows[i]);
                }
            }
            dsLatest.Dispose();
            #endregion
            #region 找到组权限中的所有卡
            // Group expansion as in GetDownloadCardID: group IDs from Account = 0 grants, joined
            // GroupMember lists, then sEmployee card IDs not already in the result.
            query = "Select Distinct(CardID) from mWarrant Where Account = 0 and TerminalNum = " + xTerminalNum + " and dFlag = " + xFlag;
            query = "Select GroupMember from sGroup where cstr(GroupID) in (" + query + ")";
            if (gFunction.Reg.isNet_DataBase()) query = query.Replace("cstr", "dbo.cstr");
            dsLatest = dal.GetDataSet(query);
            if (dsLatest.Tables[0].Rows.Count > 0)//必须有组权限
            {
                string _sGroupMember = "";
                for (int j = 0; j < dsLatest.Tables[0].Rows.Count; j++) _sGroupMember += dsLatest.Tables[0].Rows[j]["GroupMember"] + ",";
                _sGroupMember = _sGroupMember.Substring(0, _sGroupMember.Length - 1);
                dsLatest.Dispose();
                query = "Select CardID from sEmployee Where cstr(Account) in (" + _sGroupMember + ")";
                if (gFunction.Reg.isNet_DataBase()) query = query.Replace("cstr", "dbo.cstr");
                dsLatest = dal.GetDataSet(query);
                for (int j = 0; j < dsLatest.Tables[0].Rows.Count; j++)
                {
                    bool isExist = false;
                    string sTemp = dsLatest.Tables[0].Rows[j]["CardID"].ToString();
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        if (ds.Tables[0].Rows[k]["CardID"].ToString().Equals(sTemp))
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist) ds.Tables[0].ImportRow(dsLatest.Tables[0].Rows[j]);
                }
            }
            #endregion
            dsLatest.Dispose();

            return ds.Tables[0];
        }

        /// <summary>
        /// Builds the permission rows for one terminal from a copy of its direct vWarrant rows,
        /// adds source-terminal rows, and adds group grants when the type is MJ. A non-empty CardID
        /// is inserted verbatim into an IN list, so the caller supplies ready values; empty means
        /// all cards. Inherited rows take employee data from the form's dtEmployee, which must be
        /// filled before this runs.
        /// </summary>
        private DataTable GetData(int xTerminalNum, string CardID, string Type)
        {
            // An empty type counts as MJ, so the group step runs unless the caller passes another
            // type such as DT.
            if (Type.Equals("")) Type = "MJ";
            string query = "";
            if (Type.Equals("DT")) query += "Select * from vWarrant Where  Account > 0 and TerminalNum = " + xTerminalNum;
            else query += "Select * from vWarrant Where  Account > 0 and TerminalNum = " + xTerminalNum;
            if (CardID.Length != 0) query += " and CardID in (" + CardID + ")";
            DataSet ds = dal.GetDataSet(query);
            // The copy becomes the result so the original DataSet can be disposed. All later
            // additions and edits go to dsReturn.
            DataSet dsReturn = ds.Copy();
            if (ds != null) ds.Dispose();//该备份数据匹配了遍历每个人的信息，所以门在终端中所有的卡片都在这里存在

            #region 找到事中的所有卡
            string fromTerminalNum = "00000";
            query = "Select FromTerminalNum from mWarrantRelatedIndex  Where  ToTerminalNum = " + xTerminalNum;
            ds = dal.GetDataSet(query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                fromTerminalNum = ds.Tables[0].Rows[0]["FromTerminalNum"].ToString();
            }
            ds.Dispose();

            // All rows of the source terminal, narrowed by the same card filter, are merged into
            // the result one by one.
            query = "select * from mWarrant where TerminalNum=" + fromTerminalNum;
            if (CardID.Length != 0) query += " and CardID in (" + CardID + ")";
            ds = dal.GetDataSet(query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string cardId = dr["CardID"].ToString();
                    string doorNum = dr["DoorNum"].ToString();
                    string direction = dr["Direction"].ToString();
                    // A match on card, door and direction means the card already has this door
                    // here. Otherwise the card is added only if dtEmployee knows it, so source
                    // rows for unknown cards are dropped.
                    DataRow[] drtemp = dsReturn.Tables[0].Select("CardID='" + cardId + "' and DoorNum=" + doorNum + "and Direction = " + direction, "");

                    bool goon = true;
                    if (drtemp.Length != 0) goon = false;//如果当前卡片和门权限都有就不用了作对比了
                    if (goon)
                    {
                        DataRow[] drTemp = dtEmployee.Select("CardID='" + cardId + "'", "");
                        if (drTemp.Length != 0)//如果当前卡片有权限下，那么下面组成相应的数据结构添加到备份相应的集合当中
                        {
                            DataRow drNew = dsReturn.Tables[0].NewRow();
                            drNew["Account"] = drTemp[0]["Account"];
                            drNew["CardID"] = drTemp[0]["CardID"];
                            drNew["EmployeeID"] = drTemp[0]["EmployeeID"];
                            drNew["EmployeeName"] = drTemp[0]["EmployeeName"];
                            drNew["DepartmentID"] = drTemp[0]["DepartmentID"];
                            drNew["DepartmentName"] = "";//不能进行赋值，如果修改其内容的话就直接修改了集合当中的内容了。

                            // An eight-digit terminal number gets its last three digits replaced
                            // by 701; for example, 12345678 becomes 12345000 + 701 = 12345701.
                            // Shorter numbers are kept unchanged.
                            if (xTerminalNum.ToString().Length == 8)
                            {
                                drNew["TerminalNum"] = (xTerminalNum / 1000) * 1000 + 701;
                            }
                            else drNew["TerminalNum"] = xTerminalNum;
                            drNew["TerminalName"] = "";//同上,因为是定义的一列并不相应的赋值任何东西，不是取自于备份的集合

                            drNew["DoorNum"] = dr["DoorNum"];
                            drNew["DoorName"] = "";//门名称 同上
                            drNew["TimeNum"] = dr["TimeNum"];
                            drNew["Warrant"] = dr["Warrant"];
                            drNew["FirstCard"] = dr["FirstCard"];
                            drNew["dFlag"] = dr["dFlag"];
                            drNew["Direction"] = dr["Direction"];
                            drNew["ElevatorFloorWarrant1"] = dr["ElevatorFloorWarrant1"];
                            drNew["ElevatorFloorWarrant2"] = dr["ElevatorFloorWarrant2"];

                            dsReturn.Tables[0].Rows.Add(drNew);//添加到数据集当中
                        }
                    }
                    else
                    {
                        // When the door already exists here, Warrant "0" changes nothing. Any
                        // other value copies the source ElevatorFloorWarrant1 into
                        // ElevatorFloorWarrant2 of the first matching row only.
                        if (dr["Warrant"].ToString().Equals("0"))
                            continue;
                        else
                        {
                            drtemp[0]["ElevatorFloorWarrant2"] = dr["ElevatorFloorWarrant1"];
                        }
                    }
                }
            }
            ds.Dispose();
            #endregion
            if (Type.Equals("MJ"))
            {
                #region 找到组权限中的所有卡
                // Reads group grants through a parameterized query. Each grant's CardID is treated
                // as a group ID and skipped when it is not an integer. A group missing from sGroup
                // adds nothing.
                foreach (DataRow drGroupWarrant in ParaSQL.GetTable("Select * from vGroupWarrant Where TerminalNum = @P0", xTerminalNum).Rows)
                {
                    if (!gFunction.Match.IsInt(drGroupWarrant["CardID"].ToString())) continue;
                    DataSet dsGroup = dal.GetDataSet("Select * from sGroup Where GroupID = " + drGroupWarrant["CardID"]);
                    if (dsGroup.Tables[0].Rows.Count > 0)
                    {
                        string tmp = dsGroup.Tables[0].Rows[0]["GroupMember"].ToString();
                        // The group's GroupMember text is inserted verbatim as the IN list over
                        // Account.
                        DataSet dsEmployee = dal.GetDataSet("Select Account,CardID,EmployeeID,EmployeeName,DepartmentID from sEmployee Where Account in (" + tmp + ")");
                        if (dsEmployee.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drEmployee in dsEmployee.Tables[0].Rows)
                            {
                                bool goon = true;
                                foreach (DataRow drWarrant in dsReturn.Tables[0].Rows)
                                {
                                    // The match is on Account and door against every row already
                                    // returned. An employee who already has this door here is not
                                    // added again for the group's door.
                                    if (drWarrant["Account"].Equals(drEmployee["Account"]) && drWarrant["DoorNum"].ToString().Equals(drGroupWarrant["DoorNum"].ToString()))
                                    {
                                        goon = false; break;
                                    }
                                }
                                if (goon)
                                {
                                    // Group rows take terminal, door, time and flag values from
                                    // the grant and the person fields from sEmployee. The elevator
                                    // floor columns are left unset here.
                                    DataRow drNew = dsReturn.Tables[0].NewRow();
                                    drNew["Account"] = drEmployee["Account"];
                                    drNew["CardID"] = drEmployee["CardID"];
                                    drNew["EmployeeID"] = drEmployee["EmployeeID"];
                                    drNew["EmployeeName"] = drEmployee["EmployeeName"];
                                    drNew["DepartmentID"] = drEmployee["DepartmentID"];
                                    drNew["DepartmentName"] = "";
                                    drNew["TerminalNum"] = drGroupWarrant["TerminalNum"];
                                    drNew["TerminalName"] = drGroupWarrant["TerminalName"];
                                    drNew["DoorNum"] = drGroupWarrant["DoorNum"];
                                    drNew["DoorName"] = drGroupWarrant["DoorName"];
                                    drNew["TimeNum"] = drGroupWarrant["TimeNum"];
                                    drNew["Warrant"] = drGroupWarrant["Warrant"];
                                    drNew["FirstCard"] = drGroupWarrant["FirstCard"];
                                    drNew["dFlag"] = drGroupWarrant["dFlag"];
                                    drNew["Direction"] = drGroupWarrant["Direction"];
                                    dsReturn.Tables[0].Rows.Add(drNew);
                                }
                            }
                        }
                        dsEmployee.Dispose();
                    }
                    dsGroup.Dispose();
                }
                #endregion
            }
            // Rows are removed from the last index down so that RemoveAt does not shift rows still
            // to be visited. A DBNull CardID also reads as empty, so people without a card are
            // dropped here.
            for (int i = dsReturn.Tables[0].Rows.Count - 1; i >= 0; i--)
                if (dsReturn.Tables[0].Rows[i]["CardID"].ToString().Length == 0)
                    dsReturn.Tables[0].Rows.RemoveAt(i);
            return (dsReturn.Tables[0]);
        }

        /// <summary>
        /// 用于获取用户权限的函数
        /// </summary>
        /// <param name="xTerminalNum"></param>
        /// <param name="CardID"></param>
        /// <returns></returns>
        private DataTable GetDataSyncElevator(int xTerminalNum, string CardID)
        {
            // Elevator counterpart of GetData, with no group step and no mWarrantRelatedIndex
            // lookup. Source rows come from the fixed terminal number in the query, and matching
            // uses card and door only, ignoring direction. Existing rows are located by position
            // so the same index can update them.
            string query = "";

            query += "Select * from vWarrant Where  Account > 0 and TerminalNum = " + xTerminalNum;
            if (CardID.Length != 0) query += " and CardID in (" + CardID + ")";
            DataSet ds = dal.GetDataSet(query);
            DataSet dsReturn = ds.Copy();
            if (ds != null) ds.Dispose();
            #region 找到事中的所有卡
            query = "select * from mWarrant where TerminalNum=99999701";
            if (CardID.Length != 0) query += " and CardID in (" + CardID + ")";
            ds = dal.GetDataSet(query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    int index = 0;
                    // Counts rows until both card and door match. With no match, index ends equal
                    // to the row count, which the test below reads as not found. For example, 5
                    // rows and no match give 5; a match in the third row gives 2.
                    foreach (DataRow drtemp in dsReturn.Tables[0].Rows)
                    {
                        string cardid1 = drtemp["CardID"].ToString();
                        string cardid2 = dr["CardID"].ToString();
                        string door1 = drtemp["DoorNum"].ToString();
                        string door2 = dr["DoorNum"].ToString();
                        if (cardid1.Equals(cardid2) && door1.Equals(door2))
                        {
                            break;
                        }
                        index++;
                    }
                    bool goon = true;
                    if (index < dsReturn.Tables[0].Rows.Count) goon = false;;
                    if (goon)
                    {
                        int id1 = 0;
                        // The same counting search runs over dtEmployee. An id1 below the row
                        // count names the row to copy from; unknown cards are skipped.
                        foreach (DataRow drtemp in dtEmployee.Rows)
                        {
                            string cardid1 = dr["CardID"].ToString();
                            string cardid2 = drtemp["CardID"].ToString();
                            if (cardid1.Equals(cardid2))
                            {
                                break;
                            }
                            id1++;
                        }
                        if (id1 < dtEmployee.Rows.Count)
                        {
                            DataRow drNew = dsReturn.Tables[0].NewRow();
                            drNew["Account"] = dtEmployee.Rows[id1]["Account"];
                            drNew["CardID"] = dtEmployee.Rows[id1]["CardID"];
                            drNew["EmployeeID"] = dtEmployee.Rows[id1]["EmployeeID"];
                            drNew["EmployeeName"] = dtEmployee.Rows[id1]["EmployeeName"];
                            drNew["DepartmentID"] = dtEmployee.Rows[id1]["DepartmentID"];
                            drNew["DepartmentName"] = "";
                            if (xTerminalNum.ToString().Length == 8)
                            {
                                drNew["TerminalNum"] = (xTerminalNum / 1000) * 1000 + 701;
                            }
                            else drNew["TerminalNum"] = xTerminalNum;
                            drNew["TerminalName"] = "";
                            drNew["DoorNum"] = dr["DoorNum"];
                            drNew["DoorName"] = "";
                            drNew["TimeNum"] = dr["TimeNum"];
                            drNew["Warrant"] = dr["Warrant"];
                            drNew["FirstCard"] = dr["FirstCard"];
                            drNew["dFlag"] = dr["dFlag"];
                            drNew["Direction"] = dr["Direction"];
                            drNew["ElevatorFloorWarrant1"] = dr["ElevatorFloorWarrant1"];
                            drNew["ElevatorFloorWarrant2"] = dr["ElevatorFloorWarrant2"];
                            dsReturn.Tables[0].Rows.Add(drNew);
                        }
                    }
                    else
                    {
                        // As in GetData, Warrant "0" leaves the matched row untouched. Otherwise
                        // the row at index gets the source ElevatorFloorWarrant1 as its
                        // ElevatorFloorWarrant2.
                        if (dr["Warrant"].ToString().Equals("0"))
                            continue;
                        else
                            dsReturn.Tables[0].Rows[index]["ElevatorFloorWarrant2"] = dr["ElevatorFloorWarrant1"];
                    }
                }
            }
            ds.Dispose();
            #endregion

            // Rows without a card ID are removed backwards, as in GetData.
            for (int i = dsReturn.Tables[0].Rows.Count - 1; i >= 0; i--)
                if (dsReturn.Tables[0].Rows[i]["CardID"].ToString().Length == 0)
                    dsReturn.Tables[0].Rows.RemoveAt(i);
            return (dsReturn.Tables[0]);
        }

        /// <summary>
        /// Sends each door's settings as separate SendTrans calls, logging every step into
        /// txtResult. Returns false as soon as one call fails, leaving later settings and doors
        /// unsent, and true once all doors are done. Most values carry the zero-based door or
        /// reader index above the low byte and the setting in the low byte.
        /// </summary>
        private bool DownloadDoorInfo(int xTerminalNum, bool IsTcp)
        {
            gFunction.Trade Trade = new gFunction.Trade();

            txtResult.SelectedText = "".PadLeft(25, '-') + "【同步门信息】" + "".PadLeft(25, '-') + "\r\n";

            #region
            // The switch comes from the first sSystemPara row. When there is no row it stays
            // false, and the three door-alarm commands at the end are not sent.
            bool isEnableWarrant = false;//是否启用报警模块
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count > 0) isEnableWarrant = (bool)ds.Tables[0].Rows[0]["Extend_WarnFlag"];
            ds.Dispose();
            #endregion

            // Over TCP, the port comes from the terminal's sTerminal row; otherwise, or without
            // that row, it stays 1001.
            int xPortNum = 1001;
            string xInnerVersion = "";
            if (IsTcp)
            {
                DataSet _ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
                if (_ds.Tables[0].Rows.Count > 0)
                {
                    xPortNum = Convert.ToInt32(_ds.Tables[0].Rows[0]["PortNum"]);
                    xInnerVersion = _ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                }
                _ds.Dispose();
            }

            gFunction.NormalFunction fun = new gFunction.NormalFunction();
            DataSet dsDoor;
            dsDoor = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + xTerminalNum + " Order by DoorNum");
            for (int i = 0; i < dsDoor.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dsDoor.Tables[0].Rows[i];
                // j is the zero-based door index, so door 1 gives j = 0.
                int j = (int)dr["DoorNum"] - 1;

                txtResult.SelectedText = "> 同步开门延时：";
                // For example, door 2 with a delay of 5 sends (2 - 1) * 256 + 5 = 261. The setting
                // must fit in the low byte to stay clear of the index.
                if (!SendTrans(IsTcp, xTerminalNum, 34, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorDelay"]), null, xPortNum)) return false;
                txtResult.SelectedText = "> 同步出门按钮记录开关：";
                if (!SendTrans(IsTcp, xTerminalNum, 43, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["BtnOutRecord"]), null, xPortNum)) return false;

                // When the program version starts with 1111 or 9999, only the two settings above
                // are sent for each door; the code, reader and alarm steps are skipped.
                if (!fun.GetVersion().StartsWith("1111") && !fun.GetVersion().StartsWith("9999"))
                {
                    // The decrypted code is padded to eight characters and its first two are
                    // dropped. The next six become three bytes; for example, "1234" becomes
                    // "00001234" and then "001234".
                    string xTempKey = gFunction.EncryptDecrypt.Decrypt(dr["ForcePwd"].ToString()).PadLeft(8, '0').Substring(2);
                    // Terminals whose number starts with 4 put the door index above three code
                    // bytes: ((j * 256 + b0) * 256 + b1) * 256 + b2.
                    if (xTerminalNum.ToString().Substring(0, 1).Equals("4"))
                    {
                        int k = j;
                        for (int t = 0; t < 3; t++) k = k * 256 + Trade.String2Byte(xTempKey.Substring(t * 2, 2));
                        txtResult.SelectedText = "> 同步胁迫码：";
                        if (!SendTrans(IsTcp, xTerminalNum, 37, k, null, xPortNum)) return false;
                        txtResult.SelectedText = "> 同步胁迫码工作模式：";
                        if (!SendTrans(IsTcp, xTerminalNum, 46, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["ForceWarnType"]), null, xPortNum)) return false;
                    }
                    else
                    {
                        // Other terminals address two readers per door. The index is the
                        // terminal's first digit times j plus k, so first digit 2 and door 2 (j =
                        // 1) give indexes 2 and 3, each packed with the same three code bytes.
                        for (int k = 0; k <= 1; k++)
                        {
                            txtResult.SelectedText += "> 同步" + (k + 1) + "号读头：\r\n";

                            int xTempOpenWarrant = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) * j + k;
                            for (int t = 0; t < 3; t++) xTempOpenWarrant = xTempOpenWarrant * 256 + Trade.String2Byte(xTempKey.Substring(t * 2, 2));
                            txtResult.SelectedText = "·胁迫码：";
                            if (!SendTrans(IsTcp, xTerminalNum, 37, xTempOpenWarrant, null, xPortNum)) return false;
                            txtResult.SelectedText = "·胁迫码工作模式：";
                            if (!SendTrans(IsTcp, xTerminalNum, 46, (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) * j + k) * 256 + Convert.ToInt32(dr["ForceWarnType"]), null, xPortNum)) return false;
                        }
                    }
                    txtResult.SelectedText = "> 同步防反潜启用开关：";
                    if (!SendTrans(IsTcp, xTerminalNum, 40, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["AntiBack"]), null, xPortNum)) return false;

                    // Readers are found by the R{door}- prefix. The log label says 1 for a name
                    // ending in A and 2 otherwise, but the packed index uses k, the row position
                    // in this ordered result.
                    string query = "Select * from sReader Where TerminalNum = " + xTerminalNum + " and ReaderNum Like 'R" + (j + 1) + "-%' Order by ReaderNum";
                    DataSet dsReader = dal.GetDataSet(query);
                    for (int k = 0; k < dsReader.Tables[0].Rows.Count; k++)
                    {
                        txtResult.SelectedText = "> 同步" + (dsReader.Tables[0].Rows[k]["ReaderNum"].ToString().EndsWith("A") ? "1" : "2") + "号读头 防拆报警启用开关：";
                        int tmp = ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[k]["BreachWarn"]);
                        // Terminals starting with 4 send the door index. Others send (door - 1) *
                        // 2 + k; for example, the second reader of door 2 gives (1 * 2 + 1) * 256
                        // + flag = 768 + flag.
                        if (xTerminalNum.ToString().Substring(0, 1).Equals("4"))
                        {

                            if (!SendTrans(IsTcp, xTerminalNum, 39, tmp, null, xPortNum)) return false;
                        }
                        else
                        {
                            tmp = (((int)dr["DoorNum"] - 1) * 2 + k) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[k]["BreachWarn"]);
                            if (!SendTrans(IsTcp, xTerminalNum, 39, tmp, null, xPortNum)) return false;
                        }

                        #region 读头工作模式。
                        //3780-PC2518以前的版本，0-读头正常工作(只能读卡上传一次号码); 1-  开门   2-常开
                        //3780-PC2518以后的版本(K-PC2518)，0-读头正常工作(只能读卡上传一次号码);  1-  开门  2-常开  3-不上传 4-上传号  5-上传号+输入PIN
                        //ZY-04面板读头工作模式：0-  正常工作(只能读卡上传一次号码);  1-常开 2-开门
                        //所有版本都只能读卡上传一次号码。

                        //PC2402 PC2504
                        //1-读头正常工作；2-开门；3-强行闯入有警；4-常开；5-上传卡片数码，等待按键密码
                        txtResult.SelectedText = "> 同步" + (dsReader.Tables[0].Rows[k]["ReaderNum"].ToString().EndsWith("A") ? "1" : "2") + "号读头 工作模式：";
                        // Uses the same addressing choice as the previous setting, with
                        // DoorOpenStyle in the low byte.
                        if (xTerminalNum.ToString().Substring(0, 1).Equals("4"))
                        {
                            tmp = ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[k]["DoorOpenStyle"]);
                            if (!SendTrans(IsTcp, xTerminalNum, 38, tmp, null, xPortNum)) return false;
                        }
                        else
                        {
                            tmp = (((int)dr["DoorNum"] - 1) * 2 + k) * 256 + Convert.ToInt32(dsReader.Tables[0].Rows[k]["DoorOpenStyle"]);
                            if (!SendTrans(IsTcp, xTerminalNum, 38, tmp, null, xPortNum)) return false;
                        }
                        #endregion

                        if (fun.enFirstCard())
                        {
                        }
                    }
                    dsReader.Dispose();

                    #region 门状态监视报警
                    // Sends three door-alarm settings with the door index above the low byte. The
                    // log line shows the flag and timeout values being sent.
                    if (isEnableWarrant)
                    {
                        txtResult.SelectedText = "> 同步开门超时报警：" + Convert.ToInt32(dr["DoorOpenTooLongFlag"]);
                        if (!SendTrans(IsTcp, xTerminalNum, 224, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorOpenTooLongFlag"]), null, xPortNum)) return false;
                        txtResult.SelectedText = "> 同步开门超时时间：" + Convert.ToInt32(dr["DoorOpenTooLong"]);
                        if (!SendTrans(IsTcp, xTerminalNum, 225, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorOpenTooLong"]), null, xPortNum)) return false;
                        txtResult.SelectedText = "> 同步非法开门报警：";
                        if (!SendTrans(IsTcp, xTerminalNum, 226, ((int)dr["DoorNum"] - 1) * 256 + Convert.ToInt32(dr["DoorInvalidOpen"]), null, xPortNum)) return false;
                    }
                    #endregion
                }
                // The per-door trailer is written only after every call for that door succeeded,
                // since a failure has already returned.
                txtResult.SelectedText = "-------------> № " + xTerminalNum + " - " + dr["DoorNum"] + "号门 -----\r\n";
                txtResult.SelectedText = "\r\n";
            }
            if (dsDoor != null) dsDoor.Dispose();
            return true;
        }

        #endregion
    }
}
