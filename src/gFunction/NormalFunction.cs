/*
 * Provides helper routines for the management application. It builds a version label from the
 * executing assembly's name and version, and reads company details and the HW32 device list from
 * Setup.ini in the startup folder. It also queries the database through one ADOFactory instance.
 * Each Have* check selects from an optional table with an always-false WHERE clause and reports
 * false on any exception. The system flags come from the first row of sSystemPara. CheckTxcode
 * calls HaveTxcode first, then looks up the terminal's ModelCode and that model's TxcodeMember
 * list. The static HW32 methods share the HW32/HW32List key in Setup.ini and never touch the
 * database.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ADODAL;
using System.Reflection;

namespace gFunction
{
    public class NormalFunction
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public NormalFunction()
        {
        }
    
        public  string GetVersion()
        {
            string version;
            string[] name;
            // The assembly name must contain at least one space, or name[1] throws
            // IndexOutOfRangeException. For example, the name "Door 7878" gives name[1] = "7878",
            // which selects the matching label below.
            name = Assembly.GetExecutingAssembly().GetName().Name.Split(' ');
            switch (name[1])
            {
                case "0801":
                    version = name[1] + "-嘉兴联动门管理软件";
                    break;
                case "1111":
                    version = name[1] + "-嵌入式一体机管理软件";
                    break;
                case "2009":
                    version = name[1] + "-联动门门禁管理软件";
                    break;
                case "7878":
                    version = name[1] + "-门禁(梯控)管理软件";
                    break;
                case "78781":
                    version = name[1] + "-示例银行分行大楼门禁管理软件";
                    break;
                case "78782":
                    version = name[1] + "-标准门禁管理软件丙方版";
                    break;
                case "78783":
                    version = name[1] + "-示例银行ATM加钞管理软件";
                    break;
                case "78784":
                    version = name[1] + "-门禁管理软件";
                    break;
                case "78785":
                    version = name[1] + "-样本银行身份识别系统";
                    break;
                case "78786":
                    version = name[1] + "-智能仓管理软件";
                    break;
                case "78787":
                    version = name[1] + "-监狱专用门禁管理软件";
                    break;
                case "7373":
                    version = name[1] + "-VIP客户室门禁管理软件";
                    break;
                case "9999":
                    version = name[1] + "-智能小区门禁管理软件";
                    break;
                case "72x2": version = name[1] + "-加钞间门禁管理软件"; break;
                case "SCA6730":
                    version = name[1] + "-智能小区门禁管理软件";
                    break;
                // An unknown code is used bare, with no label text appended.
                default:
                    version = name[1];
                    break;    
            }
            version = version + " V"+  Assembly.GetExecutingAssembly().GetName().Version.ToString(); ;
            return version;
        }

        public int GetIsEncode(string xInnerVersion)
        {
            //根据读到的机器型号来判断是否加密卡片
            //返回1表示加密，返回0表示不加密
            if (xInnerVersion == null) return 0;
            if (xInnerVersion.Equals("")) return 0;

            // Only the second character decides the result, and a one-character string makes
            // Substring throw ArgumentOutOfRangeException. CompareTo is culture-sensitive, so
            // "x7..." gives "7" > "5" and returns 1, while "x3..." returns 0.
            string aa = xInnerVersion.Substring(1, 1);
            int bb = aa.CompareTo("5");
            if (bb < 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        //获取公司名称等信息
        public  string GetCompanyInfo()
        {
            string CompanyInfo="";

            RWini.ClassIniFile ini = null;
            ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            // Each missing key reads as an empty string, so a Setup.ini with no CompanyInfo
            // section still yields "###" with four '#'-separated fields.
            CompanyInfo = ini.GetString("CompanyInfo", "CompanyID", "");
            CompanyInfo = CompanyInfo + "#" + ini.GetString("CompanyInfo", "CompanyName", "");
            CompanyInfo+=   "#" + ini.GetString("CompanyInfo", "Tel", "");
            CompanyInfo+=   "#" + ini.GetString("CompanyInfo", "About", "");
            return CompanyInfo;
        }

        public  bool HaveExpandTimeArea()
        {
            //检查有没有扩展的时间段
            string aa = "Select * from sTimeAreaExpand Where 1<>1";

            // The WHERE 1<>1 clause returns no rows, so this only tests that the query runs. Any
            // exception counts as the table being absent, including failures unrelated to the
            // table.
            try
            {
                dal.GetDataSet(aa);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        //检测是否有开关组
        public bool HaveGroupDoor()
        {
            string aa = "Select * from sGroupDoor Where 1<>1";

            try
            {
                dal.GetDataSet(aa);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //检测是否有胁迫卡
        public bool HaveDuressCard()
        {
            try
            {
                dal.GetDataSet("Select * from mDuressCard Where 1<>1");
                return true;
            }
            catch
            {
                return false;
            }
        }

        //检测是否有消费交易码卡
        public bool HaveTxcode()
        {
            try
            {
                dal.GetDataSet("Select * from sTxcode Where 1<>1");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool enFirstCard()
        {
            //检测是否需要首卡开门
            DataSet aDataset = dal.GetDataSet("Select * from sSystemPara");
            // Only the first row is used. A DBNull in EnFirstCard makes Convert.ToBoolean throw
            // InvalidCastException.
            if (aDataset.Tables[0].Rows.Count > 0)
            {
                bool outCheck = Convert.ToBoolean(aDataset.Tables[0].Rows[0]["EnFirstCard"]);
                aDataset.Dispose();
                return outCheck;
            }
            else
            {
                aDataset.Dispose();
                return false;   
            }
        }

        //检测是否有授权单
        public bool enClearWarrant()
        {
            DataSet aDataset = dal.GetDataSet("Select * from sSystemPara");
            if (aDataset.Tables[0].Rows.Count > 0)
            {
                bool outCheck = Convert.ToBoolean(aDataset.Tables[0].Rows[0]["enClearWarrant"]);
                aDataset.Dispose();
                return outCheck;
            }
            else
            {
                aDataset.Dispose();
                return false;
            }
        }

        //获得从板方式
        public int getDeviceJoinType()
        {
            // Stays 0 when sSystemPara has no rows.
            int outType = 0;
            DataSet aDataset = dal.GetDataSet("Select * from sSystemPara");
            if (aDataset.Tables[0].Rows.Count > 0)
                outType = Convert.ToInt32(aDataset.Tables[0].Rows[0]["DeviceJoinType"]);

            aDataset.Dispose();
            return outType;
        }


        /// <summary>
        /// 检测交易码是否是该终端允许的交易码
        /// </summary>
        /// <param name="xTerminalNum"></param>
        /// <param name="xTxcode"></param>
        /// <returns></returns>
        public  bool CheckTxcode(int xTerminalNum, byte xTxcode)
        {
            bool correct = false;
            //读取交易码模型
            if (!HaveTxcode())
                return true;
            string modelCode = "";
            // The terminal number is an int, so concatenating it cannot inject text. If no row
            // matches, modelCode stays "" and the method accepts the code.
            DataSet aDataset = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
            if (aDataset.Tables[0].Rows.Count > 0)
                modelCode = aDataset.Tables[0].Rows[0]["ModelCode"].ToString();
            aDataset.Dispose();
            if (modelCode.Trim().Length == 0)
                correct = true;
            else
            {
                // Single quotes in the model code are doubled before being placed inside the
                // string literal.
                DataTable xDataTable = dal.GetDataSet("Select * from sTxcodeModel Where ModelCode = '" + modelCode.Replace("'", "''") + "'").Tables[0];
                if (xDataTable.Rows.Count > 0)
                {
                    string[] pxTxcodes = xDataTable.Rows[0]["TxcodeMember"].ToString().Split(',');
                    for (int i = 0; i < pxTxcodes.Length; i++)
                    {
                        // Entries are lowercased but not trimmed. For example, xTxcode = 10
                        // becomes "0x0a", which matches "0x0A" but not " 0x0a". A model row whose
                        // list has no match leaves the result false.
                        if (pxTxcodes[i].ToLower().Equals("0x" + xTxcode.ToString("x2")))
                        {
                            correct = true;
                            break;
                        }
                    }
                }
                else
                    correct = true;
            
            }

            return correct;
        }

        #region 兼容32位长卡号的代码段
        //返回load32位卡的本地机器码，V2.1兼容model，除此之外的后台程序也要兼容
        public static  string GetHW32List()
        {
            //HW32List="XXXX,XXXX,XXXX"  机器代码列表，逗号隔开
            
            RWini.ClassIniFile ini = null;
            ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");

            string HW32List = ini.GetString("HW32", "HW32List", "");

            // An empty or missing key is replaced by the default list, which is then written back
            // to Setup.ini, so later reads find it.
            if (HW32List.Length == 0)
            {
                //默认值
                HW32List = "700B,701B,702B,710B,7201,7202,720D,7214,7216,7218,721A,7226,722A";
                ini.WriteString("HW32", "HW32List", HW32List);
            }
            return HW32List;
        }

        //判断机器是否在设置的32机器列表里
        public static bool inTheHW32List(string xHWCode)
        {
            // Compare is culture-sensitive, case-insensitive and exclusive at both ends, so "7400"
            // is in range but "7300" itself is not. A null code fails both range tests and then
            // throws at xHWCode.Length.
            if (string.Compare(xHWCode, "7300", true) > 0 && string.Compare(xHWCode, "8FFF", true) < 0)
                return true;

            else if (string.Compare(xHWCode, "2300", true) > 0 && string.Compare(xHWCode, "2FFF", true) < 0)
                return true;
            if (xHWCode.Length > 2)
            {
                // Any code longer than two characters whose second character sorts at or after "3"
                // is accepted, for example "1500".
                string ss = xHWCode.Substring(1, 1);

                if (!(string.Compare(ss, "3", true) < 0))
                    return true;
            }


            // Setup.ini is read again on every call. "7201" fails the range and character tests
            // because "2" < "3", but is found in the default list.
            string[] mList = GetHW32List().Split(',');
            bool outValue = false;
            for (int i = 0; i < mList.Length; i++)
            {
                // Equals is exact and case-sensitive, unlike the range tests above, so "701b" does
                // not match "701B".
                if (xHWCode.Equals(mList[i]))
                {
                    outValue = true;
                    break;
                }
            }
            return outValue;
        }

        public static void SetHW32List(string xHW32List)
        {
            RWini.ClassIniFile ini = null;
            ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");

            // Overwrites the whole list without validation. Writing an empty string makes the next
            // GetHW32List restore the default list.
            ini.WriteString("HW32", "HW32List", xHW32List);
        }
        #endregion
    }
}
