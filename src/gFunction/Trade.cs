using System;

using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Data;
using System.Text;

using System.Data.SqlClient;
using ADODAL;


namespace gFunction
{
    ////对Castle主板的操作函数封装
    public class Trade
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        public Trade()
        {
        }
        //编码
        //编码时对发送的数据用内部存放的hw32.ini中列出的版本为准
        public byte[] EncoderX(int DeviceNum, byte Txcode, int Snr, byte[] DataBuff)
        {
             string InnerVersion = "";
             // InnerVersion comes from the sTerminal row. With no row it stays empty, which
             // Encoder treats as "0".
             System.Data.DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + DeviceNum);
             if (ds.Tables[0].Rows.Count > 0)
             {
                 InnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
             }
             ds.Dispose();
             return Encoder(DeviceNum, Txcode, Snr, DataBuff, InnerVersion);
        }

        public byte[] Encoder(int DeviceNum, byte Txcode, int Snr, byte[] DataBuff, string InnerVersion)
        {
            if (InnerVersion.Length==0) InnerVersion="0";
            string TmpStr;
            TmpStr = DeviceNum.ToString().PadRight(10, '0');
            // DeviceNum is right-padded with zeros to ten digits and its first five digits are
            // kept. Example: 123 gives "1230000000", then 12300 = 0x300C, sent as 0x30 0x0C.
            // Longer numbers keep only their first five digits.
            int Dstnr = Convert.ToInt32(TmpStr.Substring(0, 5));
            int L;
            L = 0;
            // Frame layout is marker, type byte, two address bytes, length, command, payload, two
            // checksum bytes, marker. It is built in a fixed 1024-byte buffer, so the payload plus
            // any escape bytes must fit.
            byte[] abyBuffer = new byte[1024];
            abyBuffer[L++] = 183;
            abyBuffer[L++] = 1;
            //hws32z0208增加多次重发为17h以识别是旧版本还是多次重发
            if (NormalFunction.inTheHW32List(InnerVersion))
            {
                byte[] TXCodes = { 16, 17, 51, 59, 192, 193, 209, 49, 50, 208 };   //控制器主动回传指令
                for (int i = 0; i < TXCodes.Length; i++)
                {
                    if (Txcode.Equals(TXCodes[i])) { abyBuffer[1] = 17; break; }
                }
            }
            
            TmpStr = DeviceNum.ToString("X4");

            abyBuffer[L++] = Convert.ToByte(Dstnr >> 8);
            abyBuffer[L++] = Convert.ToByte(Dstnr % 256);
            //hws32z0208增加多次重发为17h
            switch (Txcode)
            {
                case 16:
                case 17:
                    // This length byte is fixed while DataBuff is copied as is. It matches only
                    // when DataBuff holds 32 bytes for listed versions, or 16 otherwise.
                    abyBuffer[L++] = NormalFunction.inTheHW32List(InnerVersion) ? (byte)33 : (byte)17;
                    break;
                case 1:
                case 5:
                case 8:
                case 209:
                    // The length counts the command byte plus DataBuff and wraps at 256. DataBuff
                    // must not be null for these codes, since it is copied without a check.
                    abyBuffer[L++] = Convert.ToByte((DataBuff.Length + 1) % 256);
                    break;
                case 21:
                    // 33 = command + TimeNum + mask + two zero bytes + 7 slots of 4 bytes.
                    abyBuffer[L++] = 33;
                    break;
                case 149:
                    // 130 = command + TimeNum + 8 groups × 4 slots × 4 bytes.
                    abyBuffer[L++] = 130;
                    break;
                case 9: case 10: case 18: case 20: case 24: case 29: case 30: case 42:
                case 48: case 49: case 55: case 58: case 59: case 60: case 61: case 62:
                case 67: case 96: case 98: case 114: case 116: case 117: case 118: case 148:
                case 150: case 176: case 177: case 178: case 179: case 194: case 231: case 233:
                case 240: case 242:
                    abyBuffer[L++] = 1;
                    break;
                case 35: case 41: case 44: case 47: case 52: case 53: case 54: case 56:
                case 57: case 63: case 64: case 65: case 66: case 81: case 99: case 113:
                case 115: case 132: case 134: case 147: case 227: case 228: case 229: case 230:
                case 235: case 241:
                    abyBuffer[L++] = 2;
                    break;
                case 34: case 38: case 39: case 40: case 43: case 45: case 46: case 195:
                case 224: case 225: case 226: case 232:
                    abyBuffer[L++] = 3;
                    break;
                case 50:
                case 192:
                case 193:
                    // Listed versions get a three-byte Snr, others two. The length byte counts
                    // these plus the command byte.
                    abyBuffer[L++] = NormalFunction.inTheHW32List(InnerVersion) ? (byte)4 : (byte)3;
                    break;
                case 208:
                    // Listed versions get a four-byte Snr, others three.
                    abyBuffer[L++] = NormalFunction.inTheHW32List(InnerVersion) ? (byte)5 : (byte)4;//hws32z0208
                    break;
                case 51:
                    abyBuffer[L++] = 4;
                    break;
                case 25:
                case 36:
                case 37:
                    abyBuffer[L++] = 5;
                    break;
                case 31:
                    abyBuffer[L++] = 7;
                    break;
                case 28:
                    abyBuffer[L++] = 8;
                    break;
                case 97:
                case 234:
                    abyBuffer[L++] = 17;
                    break;
                default:
                    // With a null DataBuff only the command byte is counted and sent.
                    if (DataBuff != null) abyBuffer[L++] = Convert.ToByte((DataBuff.Length + 1) % 256); else abyBuffer[L++] = 1;
                    break;
            }
            abyBuffer[L++] = Txcode;
            System.Data.DataSet ds = new System.Data.DataSet();
            switch (Txcode)
            {
                case 1:
                case 5:
                case 8:
                case 16:
                case 17:
                case 209:
                case 234:
                    for (int j = 0; j < DataBuff.Length; j++) abyBuffer[L++] = DataBuff[j];
                    break;
                case 21:
                    //读取时间
                    ds = dal.GetDataSet("Select * from sTimeArea Where ID = " + Snr);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        abyBuffer[L++] = Convert.ToByte(dr["TimeNum"]);
                        int TempInt;
                        TempInt = Convert.ToInt32(dr["Holiday"]);
                        // The Holiday flag ends up in bit 7, Week7 in bit 6, down to Week1 in bit
                        // 0. Example: Holiday 0 with Week1 and Week7 set gives 0x41. The L += 2
                        // after it leaves two zero bytes.
                        for (int i = 7; i > 0; i--) TempInt = (TempInt << 1) + Convert.ToInt32(dr["Week" + i]);
                        abyBuffer[L++] = Convert.ToByte(TempInt); L += 2;
                        for (int i = 0; i < 7; i++)
                        {
                            if (Convert.ToDateTime(dr["sTime" + (i + 1)]).ToString("HH:mm").Equals("00:00") && Convert.ToDateTime(dr["eTime" + (i + 1)]).ToString("HH:mm").Equals("00:00"))
                            {
                                // The first slot with both times at 00:00 ends the list. L skips
                                // the remaining slots, which stay zero in the new buffer, so the
                                // slot area is always 28 bytes. Example: at i = 2, two slots are
                                // written and 20 bytes are skipped.
                                L = L + 28 - i * 4;
                                break;
                            }
                            else
                            {
                                // Hours and minutes go out as BCD through String2Byte: 9:30 gives
                                // 0x09 0x30.
                                abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["sTime" + (i + 1)]).Hour.ToString());
                                abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["sTime" + (i + 1)]).Minute.ToString());
                                abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["eTime" + (i + 1)]).Hour.ToString());
                                abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["eTime" + (i + 1)]).Minute.ToString());
                            }
                        }
                    }
                    ds.Dispose();
                    break;
                case 149:
                    //读取时间
                    ds = dal.GetDataSet("Select * from sTimeAreaExpand Where ID = " + Snr);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        abyBuffer[L++] = Convert.ToByte(dr["TimeNum"]);
                        for (int weekend = 1; weekend < 9; weekend++)
                        {
                            for (int i = 1; i < 5; i++)
                            {
                                // Each TimeArea column, from TimeArea11 to TimeArea84, is read as
                                // "HH:mm-HH:mm" with its digits parsed as hex, which yields BCD:
                                // "08:30-17:45" gives 08 30 17 45.
                                abyBuffer[L++] = Convert.ToByte(dr["TimeArea" + weekend + i].ToString().Split('-')[0].Split(':')[0], 16);
                                abyBuffer[L++] = Convert.ToByte(dr["TimeArea" + weekend + i].ToString().Split('-')[0].Split(':')[1], 16);
                                abyBuffer[L++] = Convert.ToByte(dr["TimeArea" + weekend + i].ToString().Split('-')[1].Split(':')[0], 16);
                                abyBuffer[L++] = Convert.ToByte(dr["TimeArea" + weekend + i].ToString().Split('-')[1].Split(':')[1], 16);
                            }
                        }
                    }
                    ds.Dispose();
                    break;
                case 25:
                    //读取节假日
                    ds = dal.GetDataSet("Select * from sHoliday Where ID = " + Snr);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["StartDate"]).Month);
                        abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["StartDate"]).Day);
                        abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["EndDate"]).Month);
                        abyBuffer[L++] = String2Byte(Convert.ToDateTime(dr["EndDate"]).Day);
                    }
                    ds.Dispose();
                    break;
                case 28:
                    //设置时间
                    abyBuffer[L++] = String2Byte(DateTime.Now.Year % 100);
                    abyBuffer[L++] = String2Byte(DateTime.Now.Month);
                    abyBuffer[L++] = String2Byte(DateTime.Now.Day);
                    // Sunday is sent as 7; other days use DayOfWeek's values 1 to 6.
                    if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday) abyBuffer[L++] = 7; else abyBuffer[L++] = Convert.ToByte(DateTime.Now.DayOfWeek);
                    abyBuffer[L++] = String2Byte(DateTime.Now.Hour);
                    abyBuffer[L++] = String2Byte(DateTime.Now.Minute);
                    abyBuffer[L++] = String2Byte(DateTime.Now.Second);
                    break;
                case 31:
                    //设置门长开
                    ds = dal.GetDataSet("Select * from mDoorOftenStatus Where ID = " + Snr);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        abyBuffer[L++] = Convert.ToByte(dr["DoorNumCmb"]);
                        // OftenTime holds two HHMM times as one integer. Example: 8001800 (08:00
                        // to 18:00) gives the BCD bytes 08 00 18 00.
                        abyBuffer[L++] = String2Byte(Convert.ToInt32(dr["OftenTime"]) / 10000 / 100);
                        abyBuffer[L++] = String2Byte(Convert.ToInt32(dr["OftenTime"]) / 10000 % 100);
                        abyBuffer[L++] = String2Byte(Convert.ToInt32(dr["OftenTime"]) % 10000 / 100);
                        abyBuffer[L++] = String2Byte(Convert.ToInt32(dr["OftenTime"]) % 10000 % 100);
                        abyBuffer[L++] = Convert.ToByte(dr["WeekHoliday"]);
                    }
                    ds.Dispose();
                    break;
                case 34:
                    abyBuffer[L++] = Convert.ToByte(Snr >> 8);
                    // The low byte is halved. Example: Snr 0x0114 gives 0x01 0x0A. Snr >> 8 must
                    // stay below 256 or Convert.ToByte throws.
                    abyBuffer[L++] = Convert.ToByte((Snr % 256) * 5 / 10);
                    break;
                case 35:
                    // Example: Snr 50 gives 10.
                    abyBuffer[L++] = Convert.ToByte(Snr / 5 % 256);
                    break;
                case 36:
                case 37:
                    abyBuffer[L++] = Convert.ToByte((Snr >> 8 >> 8 >> 8));
                    abyBuffer[L++] = Convert.ToByte((Snr >> 8 >> 8) % 256);
                    abyBuffer[L++] = Convert.ToByte((Snr >> 8) % 256);
                    abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    break;
                case 38: case 39: case 40: case 43: case 46: case 232:
                    abyBuffer[L++] = Convert.ToByte(Snr >> 8);
                    abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    break;
                case 41: case 44: case 47: case 52: case 53: case 54: case 56: case 57:
                case 63: case 64: case 65: case 66: case 81: case 99: case 113: case 115:
                case 132: case 134: case 147: case 227: case 228: case 229: case 230: case 235:
                case 241:
                    abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    break;
                case 45:
                    abyBuffer[L++] = Convert.ToByte(Snr >> 8);
                    // The low byte is multiplied by ten, so it must be 25 or less, or
                    // Convert.ToByte throws.
                    abyBuffer[L++] = Convert.ToByte((Snr % 256) * 10);
                    break;
                case 195: case 224: case 225: case 226:
                    abyBuffer[L++] = Convert.ToByte(Snr >> 8);
                    abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    break;
                case 50:
                case 192:
                case 193:
                    if (NormalFunction.inTheHW32List(InnerVersion))
                    {
                        abyBuffer[L++] = Convert.ToByte((Snr >> 8 >> 8) % 256);
                        abyBuffer[L++] = Convert.ToByte((Snr >> 8) % 256);
                        abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    }
                    else
                    {
                        abyBuffer[L++] = Convert.ToByte(Snr >> 8);
                        abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    }
                    break;
                case 208:
                    if (NormalFunction.inTheHW32List(InnerVersion))
                    {
                        abyBuffer[L++] = Convert.ToByte(Snr >> 8 >> 8 >> 8);
                        abyBuffer[L++] = Convert.ToByte((Snr >> 8 >> 8) % 256);
                        abyBuffer[L++] = Convert.ToByte((Snr >> 8) % 256);
                        abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    }
                    else
                    {
                        abyBuffer[L++] = Convert.ToByte((Snr >> 8 >> 8) % 256);
                        abyBuffer[L++] = Convert.ToByte((Snr >> 8) % 256);
                        abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    }
                    break;
                case 51:
                    abyBuffer[L++] = Convert.ToByte((Snr >> 8 >> 8) % 256);
                    abyBuffer[L++] = Convert.ToByte((Snr >> 8) % 256);
                    abyBuffer[L++] = Convert.ToByte(Snr % 256);
                    break;
                default:
                    if (DataBuff != null)
                    {
                        for (int j = 0; j < DataBuff.Length; j++) abyBuffer[L++] = DataBuff[j];
                    }
                    break;
            }

            // The sum covers bytes 1 through L-1 inclusive, from after the start marker to the
            // last payload byte. It is sent high byte first.
            int sum = CheckSum(abyBuffer, 1, L - 1);

            abyBuffer[L++] = Convert.ToByte((sum >> 8) % 256);
            abyBuffer[L++] = Convert.ToByte(sum % 256);
            abyBuffer[L++] = 183;

            // Stuffing runs after the checksum is added, so the checksum covers the unescaped
            // bytes. Index 0 and the final 183 marker are never escaped. Each inner 183 becomes
            // 190 191 and each inner 190 becomes 190 189; the tail shifts right and L grows. The
            // inserted 191 or 189 is checked on the next pass but never matches, so nothing is
            // escaped twice. Example: 05 B7 09 becomes 05 BE BF 09.
            for (int i = 1; i < L - 1; i++)
            {
                if (abyBuffer[i] == 183)
                {
                    abyBuffer[i] = 190;
                    for (int j = L; j > i; j--) abyBuffer[j] = abyBuffer[j - 1];
                    abyBuffer[i + 1] = 191;
                    L = L + 1;
                }
                else if (abyBuffer[i] == 190)
                {
                    for (int j = L; j > i; j--) abyBuffer[j] = abyBuffer[j - 1];
                    abyBuffer[i + 1] = 189;
                    L = L + 1;
                }
            }

            byte[] Bytes;
            Bytes = new byte[L];
            for (int i = 0; i < L; i++) Bytes[i] = abyBuffer[i];
            return Bytes;
        }
        //校验和算法
        public int CheckSum(byte[] Buffer, int StartP, int EndP)
        {
            int i;
            int sum;
            sum = 0;

            for (i = StartP; i <= EndP; i++) sum = sum + Convert.ToInt32(Buffer[i]);
            // Both ends are inclusive. The total is reduced modulo 65535, so a sum of exactly
            // 65535 gives 0.
            return sum % 65535;
        }
        //数据包传入组件后译码，并返回传出数据区的数据
        public string Decoder(byte[] Buffer, int DeviceNum, ref byte[] DataBuffer)
        {
            try
            {
                if (Buffer.Length == 0) return "Err:设备无应答！";
                if (Buffer.Length < 7) return "Err:非Castle应答包！";
                int i, Length;
                Length = Buffer.Length;

                // This reverses the encoder's stuffing in place, so the caller's array is changed.
                // Length tracks the logical size while Buffer.Length keeps the received size. The
                // loop stops before the last byte so the end marker is never read as an escape.
                for (i = 1; i < Length - 1; i++)
                {
                    if (Buffer[i] == 190 && Buffer[i + 1] == 191)
                    {
                        Buffer[i] = 183;
                        for (int j = i + 1; j < Length - 1; j++) Buffer[j] = Buffer[j + 1];
                        Length = Length - 1;
                    }
                    else if (Buffer[i] == 190 && Buffer[i + 1] == 189)
                    {
                        for (int j = i + 1; j < Length - 1; j++) Buffer[j] = Buffer[j + 1];
                        Length = Length - 1;
                    }
                }
                int tempInt;
                if (Buffer[0] != 183) return "Err:首标记错误！";
                // The reply type byte must be 2 or 18.
                if (Buffer[1] != 2 && Buffer[1] != 18) return "Err:非应答包！";//hws32z0208
                if (Buffer[Length - 1] != 183) return "Err:结束符错误！";
                tempInt = (Buffer[Length - 3] << 8) + Buffer[Length - 2];
                // Either the stored sum or one more than it is accepted.
                if (CheckSum(Buffer, 1, Length - 4) != tempInt && CheckSum(Buffer, 1, Length - 4) != tempInt + 1) return "Err:校验和错误！";

                string TempStr;
                TempStr = "";
                int DataLength;
                DataLength = Buffer[4];
                // The length byte holds only the low 8 bits, so the high part comes from the frame
                // size: 264 bytes or more adds 256, and 520 or more adds 512. A frame is the data
                // plus 8 bytes: marker, type, two address bytes, length, two checksum bytes and
                // marker. Example: 12 data bytes make a 20-byte frame.
                if (Length >= 520) DataLength = DataLength + 512; else if (Length >= 264) DataLength = DataLength + 256;
                if (Length != DataLength + 8) return "Err:应答包长度与应答包中指示的包长度不相符！";

                // DataBuffer receives the DataLength bytes that follow the length byte, and the
                // return value is the same bytes as uppercase two-digit hex. Every failure returns
                // a string starting with "Err:", so callers test for that prefix.
                DataBuffer = new byte[DataLength];
                for (int i1 = 0; i1 < DataLength; i1++)
                {
                    DataBuffer[i1] = Buffer[5 + i1];
                    TempStr = TempStr + Buffer[5 + i1].ToString("X").PadLeft(2, '0');
                }
                return TempStr;
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box and reported as a decoding error.
                // DataBuffer then keeps whatever the caller passed in.
                MessageBox.Show(ex.Message, "译码错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "Err:译码错误！";
            }
        }
        //字符串转化为字节，字符串的长度不应该大于2
        public byte String2Byte(string Str)
        {
            // Digits are read as hex: "23" gives 0x23 and "1F" gives 31. Any character from 'A' up
            // counts as a letter. Convert.ToByte throws once the value passes 255.
            Str = Str.ToUpper();
            int i = 0;
            for (int j = 0; j < Str.Length; j++)
            {
                if (Convert.ToChar(Str.Substring(j, 1)) >= Convert.ToChar("A"))
                {
                    i = (i << 4) + Convert.ToChar(Str.Substring(j, 1)) - Convert.ToChar('A') + 10;
                }
                else
                {
                    i = (i << 4) + Convert.ToChar(Str.Substring(j, 1)) - Convert.ToChar('0');
                }
            }
            return Convert.ToByte(i);
        }
        //整数转化为字节，整数的值不应该大于99
        public byte String2Byte(int Str)
        {
            // Decimal digits are packed as BCD: 59 gives 0x59 (89). Values of 100 or more give
            // 0x100 or higher and throw.
            string tempStr = Str.ToString();
            int i = 0;
            for (int j = 0; j < tempStr.Length; j++)
            {
                if (Convert.ToChar(tempStr.Substring(j, 1)) >= Convert.ToChar("A"))
                {
                    i = (i << 4) + Convert.ToChar(tempStr.Substring(j, 1)) - Convert.ToChar('A') + 10;
                }
                else
                {
                    i = (i << 4) + Convert.ToChar(tempStr.Substring(j, 1)) - Convert.ToChar('0');
                }
            }
            return Convert.ToByte(i);
        }
        //操作代码处理
        public string ParseOperaCode(int OperaCode)
        {
            string strResult = OperaCode.ToString("D2");
            // A match in the lookup table wins; only codes it lacks fall through to the built-in
            // lists.
            DataRow[] drResult = IxroTia.frmMain.dtOperaResult.Select("EventCode = " + OperaCode);
            if (drResult.Length > 0)
            {
                strResult = drResult[0]["EventName"].ToString().Trim();
            }
            else
            {
                NormalFunction normalFun = new NormalFunction();
                // The version prefix selects the booth event list instead of the door list. The
                // code is first formatted as two digits, so each Replace matches whole codes 00 to
                // 99. Codes with no entry stay as digits, and 09 becomes empty in the booth list.
                if (normalFun.GetVersion().StartsWith("78786"))
                {
                    strResult = strResult.Replace("01", "红外闭合");
                    strResult = strResult.Replace("02", "红外断开");
                    strResult = strResult.Replace("03", "防拆开");
                    strResult = strResult.Replace("04", "防拆关");
                    strResult = strResult.Replace("05", "上锁");
                    strResult = strResult.Replace("06", "开锁");
                    strResult = strResult.Replace("07", "闭锁进门按钮");
                    strResult = strResult.Replace("08", "闭锁出门按钮");
                    strResult = strResult.Replace("09", "");
                    strResult = strResult.Replace("10", "紧急按钮");
                    strResult = strResult.Replace("11", "两人同时进仓");
                    strResult = strResult.Replace("12", "两人解锁");
                    strResult = strResult.Replace("13", "外部报警触发");
                    strResult = strResult.Replace("14", "外部报警解除");
                    strResult = strResult.Replace("15", "门锁异常-长时间未关门");
                    strResult = strResult.Replace("16", "舱内有人倒地");
                    strResult = strResult.Replace("17", "人员超时");
                    strResult = strResult.Replace("18", "进门按钮");
                    strResult = strResult.Replace("19", "出门按钮");
                    strResult = strResult.Replace("48", "远程闭锁指令发送");
                    strResult = strResult.Replace("49", "防护舱进入闭锁状态");
                    strResult = strResult.Replace("50", "V13=0");
                    strResult = strResult.Replace("51", "V13=1");
                    strResult = strResult.Replace("52", "V13=2");
                    strResult = strResult.Replace("53", "V13=3");
                    strResult = strResult.Replace("54", "远程复位指令");
                    strResult = strResult.Replace("55", "防护舱解除闭锁");
                }
                else
                {
                    strResult = strResult.Replace("00", "正常通过");
                    strResult = strResult.Replace("01", "超级密码开门");
                    strResult = strResult.Replace("02", "远程开门");
                    strResult = strResult.Replace("03", "组合卡①");
                    strResult = strResult.Replace("04", "组合卡②");
                    strResult = strResult.Replace("05", "胁迫码开门报警");
                    strResult = strResult.Replace("06", "卡过期");
                    strResult = strResult.Replace("07", "读头被拆报警");
                    strResult = strResult.Replace("08", "互锁错");
                    strResult = strResult.Replace("09", "无此卡");
                    strResult = strResult.Replace("10", "防反潜，无法开门");
                    strResult = strResult.Replace("11", "卡无权");
                    strResult = strResult.Replace("12", "门常闭");
                    strResult = strResult.Replace("13", "密码错");
                    strResult = strResult.Replace("14", "开门超时报警");
                    strResult = strResult.Replace("15", "非法开门报警");
                    strResult = strResult.Replace("16", "另一扇门未关");
                    strResult = strResult.Replace("17", "另一扇门未锁");
                    strResult = strResult.Replace("18", "出门按钮开门");
                    strResult = strResult.Replace("24", "出门按钮互锁错");
                    strResult = strResult.Replace("26", "出门按钮防反潜错");
                    strResult = strResult.Replace("27", "等待确认");
                    strResult = strResult.Replace("32", "紧急闭锁事件发生");
                    strResult = strResult.Replace("33", "双开发生");
                    strResult = strResult.Replace("34", "复位按钮发生");
                    strResult = strResult.Replace("35", "紧急闭锁状态下刷卡");
                    strResult = strResult.Replace("36", "双开状态下刷卡");
                    strResult = strResult.Replace("37", "当前锁处于闭锁状态");
                    strResult = strResult.Replace("38", "常开状态");
                    strResult = strResult.Replace("39", "等待确认");
                    strResult = strResult.Replace("40", "确认通过");
                    strResult = strResult.Replace("41", "正常进门");
                    strResult = strResult.Replace("42", "正常出门");
                    strResult = strResult.Replace("43", "胁迫卡报警");
                    strResult = strResult.Replace("44", "组合卡④");
                    strResult = strResult.Replace("45", "组合卡⑤");
                    strResult = strResult.Replace("46", "紧急闭锁无法开门");
                    strResult = strResult.Replace("47", "组合卡③");
                    strResult = strResult.Replace("48", "互锁错");
                    strResult = strResult.Replace("49", "胁迫报警");
                    strResult = strResult.Replace("50", "确认模式打开");
                    strResult = strResult.Replace("51", "确认模式关闭");
                    strResult = strResult.Replace("52", "双开模式打开");
                    strResult = strResult.Replace("53", "双开模式关闭");
                    strResult = strResult.Replace("54", "请求刷卡确认");
                    strResult = strResult.Replace("55", "火警报警，门已全开");
                    strResult = strResult.Replace("56", "请求动态密钥");
                    strResult = strResult.Replace("57", "首卡开门");
                    strResult = strResult.Replace("58", "非法卡刷卡次数超限报警");
                    strResult = strResult.Replace("59", "黑名单卡刷卡报警");
                    strResult = strResult.Replace("60", "超级卡开门");
                    strResult = strResult.Replace("61", "控制器被打开或遭破坏报警");
                }
            }
            return strResult;
        }

        /// <summary>
        /// Unlike the other overload, this one checks only the markers and the checksum, with no
        /// type or length test. It returns the whole unescaped frame, including markers and
        /// checksum bytes.
        /// </summary>
        public string Decoder(byte[] Buffer, ref byte[] DataBuffer)
        {
            try
            {
                if (Buffer.Length == 0) return "Err:设备无应答！";
                if (Buffer.Length < 7) return "Err:非Castle应答包！";
                int i, Length, tempInt;
                Length = Buffer.Length;
                for (i = 1; i < Length - 1; i++)
                {
                    if (Buffer[i] == 190 && Buffer[i + 1] == 191)
                    {
                        Buffer[i] = 183;
                        for (int j = i + 1; j < Length - 1; j++) Buffer[j] = Buffer[j + 1];
                        Length = Length - 1;
                    }
                    else if (Buffer[i] == 190 && Buffer[i + 1] == 189)
                    {
                        for (int j = i + 1; j < Length - 1; j++) Buffer[j] = Buffer[j + 1];
                        Length = Length - 1;
                    }
                }
                string TempStr;
                TempStr = "";
                if (Buffer[0] != 183) return "Err:首标记错误！";
                if (Buffer[Length - 1] != 183) return "Err:结束符错误！";
                tempInt = (Buffer[Length - 3] << 8) + Buffer[Length - 2];

                if (CheckSum(Buffer, 1, Length - 4) != tempInt && CheckSum(Buffer, 1, Length - 4) != tempInt + 1) return "Err:校验和错误！";

                DataBuffer = new byte[Length];
                for (int j = 0; j < Length; j++)
                {
                    DataBuffer[j] = Buffer[j];
                    TempStr = TempStr + Buffer[j].ToString("X").PadLeft(2, '0');
                }

                return TempStr;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "译码错误！_0", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "Err:译码错误！";
            }
        }
    }
}
