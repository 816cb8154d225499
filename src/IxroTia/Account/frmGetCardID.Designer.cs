using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


using ADODAL;

namespace IxroTia.Account
{
    public class frmGetCardID : System.Windows.Forms.Form
    {		//********************************************************************************
        #region Private domains

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTerminalNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDoorNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstCardID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSetDevice;
        private string _CardID;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnReceiveData;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel tsCount;
        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timer2;

        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        public string CardID
        {
            get { return _CardID; }
        }
        private string xInnerVersion = "0";

        #endregion

        private System.ComponentModel.IContainer components = null;

        //********************************************************************************
        public frmGetCardID()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        //********************************************************************************
        private void frmGetCardID_Load(object sender, System.EventArgs e)
        {
        }
        void GetData(int TerminalNum, int DoorNum)
        {
            lstCardID.Items.Clear();
            string strSql = "Select * from mData Where TerminalNum = " + TerminalNum + " and DoorNum = " + DoorNum + " and Account = 0 ";
            strSql += " and rDateTime >= cdate('" + System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00") + "') Order by sDateTime DESC";
            if (gFunction.Reg.isNet_DataBase())
            {
                strSql = strSql.Replace("cdate", "dbo.cdate");
            }
            DataSet ds1 = dal.GetDataSet(strSql);
            for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
            {
                try
                {
                    string xCardID = Convert.ToInt32(ds1.Tables[0].Rows[i]["CardID"].ToString(), 16).ToString().PadLeft(10, '0');
                    bool flag = false;
                    if (xCardID.Equals("".PadLeft(10, '0'))) flag = true;
                    else
                    {
                        for (int j = 0; j < lstCardID.Items.Count; j++)
                        {
                            if (lstCardID.Items[j].ToString().StartsWith(xCardID))
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag) lstCardID.Items.Add(xCardID + "\t" + ds1.Tables[0].Rows[i]["sDateTime"]);
                }
                catch
                {
                }
            }
            ds1.Dispose();
        }
        //********************************************************************************
        private void cmbTerminalNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DataSet ds1 = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + cmbTerminalNum.SelectedValue + " Order by DoorNum");
            cmbDoorNum.ValueMember = "DoorNum";
            cmbDoorNum.DisplayMember = "DoorName";
            cmbDoorNum.DataSource = ds1.Tables[0];
            ds1.Dispose();

        }

        //********************************************************************************
        private void btnSetDevice_Click(object sender, System.EventArgs e)
        {
            frmSetDevice frm = new frmSetDevice();
            frm.ShowDialog();
            this.Close();
            DataSet ds1 = dal.GetDataSet("Select * from sSignCardDevice");
            if (ds1.Tables[0].Rows.Count > 0)
            {
                int iType = Convert.ToInt32(ds1.Tables[0].Rows[0]["SignType"]);
                if (iType == 10)
                {
                    frmGetCardID frm1 = new frmGetCardID();
                    frm1.ShowDialog();
                    _CardID = frm1.CardID;

                }
                else
                {
                    frmReadCardID frm1 = new frmReadCardID();

                    frm1.DeviceType = iType;
                    if (frm1.ShowDialog() == DialogResult.OK) _CardID = frm1.CardID;
                }
            }
            ds1.Dispose();
        }


        //********************************************************************************
        private void lstCardID_DoubleClick(object sender, System.EventArgs e)
        {

            if (lstCardID.SelectedItem != null)
            {
                _CardID = Convert.ToString(Convert.ToInt32(lstCardID.SelectedItem.ToString().Split(new char[] { '\t' })[0]), 16).PadLeft(8, '0').ToUpper();
                frmEmployee frm = new frmEmployee();

                frm.xCardID = _CardID;
                frm.ShowDialog();
                GetData(Convert.ToInt32(cmbTerminalNum.SelectedValue), Convert.ToInt32(cmbDoorNum.SelectedValue));
            }
            else
                _CardID = "";
        }


        //********************************************************************************
        private void cmbDoorNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            GetData(Convert.ToInt32(cmbTerminalNum.SelectedValue), Convert.ToInt32(cmbDoorNum.SelectedValue));
            Cursor.Current = Cursors.Default;
        }


        //********************************************************************************
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            if (lstCardID.SelectedItem != null)
                _CardID = Convert.ToString(Convert.ToInt32(lstCardID.SelectedItem.ToString().Split(new char[] { '\t' })[0]), 16).PadLeft(8, '0').ToUpper();
            else
            {
                MessageBox.Show("请选择卡号信息！", "数据操作", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.Close();
        }

        private void btnReceiveData_Click(object sender, EventArgs e)
        {
            int xTerminalNum = Convert.ToInt32(cmbTerminalNum.SelectedValue);
            string tComID = "";
            int PortNum = 1001;
            string xSetting = "9600,n,8,1";
            DataSet ds_id = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
            if (ds_id.Tables[0].Rows.Count > 0)
            {
                tComID = ds_id.Tables[0].Rows[0]["tComID"].ToString();
                if (ds_id.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
                    PortNum = Convert.ToInt32(ds_id.Tables[0].Rows[0]["PortNum"]);
                xSetting = ds_id.Tables[0].Rows[0]["BaudRate"].ToString();
                xInnerVersion = ds_id.Tables[0].Rows[0]["innerVersion"].ToString();
            }
            ds_id.Dispose();
            if (tComID.Length == 0)
            {
                MessageBox.Show("编号为“" + xTerminalNum + "”的控制器不存在！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            DialogResult ret = MessageBox.Show("要开始采集数据喽？", "采集数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret != DialogResult.Yes) return;
            //执行通讯（采集数据）
            Cursor.Current = Cursors.WaitCursor;
            gbContent.Enabled = false;
            btnCancel.Visible = true;
            tsInfo.Text = "通讯正在进行中……";

            byte[] RetBuf = null;
            bool IsTcp = false;
            gFunction.Trade xTrade = new gFunction.Trade();
            int xTermNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
            if (gFunction.Match.IsValidIP(tComID))
            {
                IsTcp = true;
                MyTrans2013.ToSocket tcpCom = new MyTrans2013.ToSocket();
                if (tcpCom.csjConnectSocket(tComID, PortNum, xTermNum))
                {
                    RetBuf = tcpCom.csjSendTrans(xTermNum, xTrade.Encoder(xTerminalNum, 0x93, 0, null, tcpCom.xInnerVersion),3);
                    RetBuf = tcpCom.csjSendTrans(xTermNum, xTrade.Encoder(xTerminalNum, 0x31, 0, null, tcpCom.xInnerVersion),3);
                    tcpCom.csjDisConnectSocket();
                }
            }
            else
            {
                lblCount.Text = "5";
                timer1.Enabled = true;
                MyTrans2013.ToCom comCom = new MyTrans2013.ToCom();
                if (comCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 5000))
                {
                    comCom.SendMsg(xTrade.Encoder(xTerminalNum, 0x93, 0, null, xInnerVersion), 5);
                    System.Threading.Thread.Sleep(1000);
                    RetBuf = comCom.SendMsg(xTrade.Encoder(xTerminalNum, 0x31, 0, null, xInnerVersion), 5);
                }
                timer1.Enabled = false;
            }

            if (RetBuf == null)
                MessageBox.Show("通讯失败！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else
                ParseData(0x31, xTerminalNum, IsTcp, RetBuf, tComID, PortNum, xSetting,xInnerVersion);
            tsInfo.Text = "";
            lblCount.Text = "";
            tsCount.Text = "";
            gbContent.Enabled = true;
            btnCancel.Visible = false;
            Cursor.Current = Cursors.Default;
        }
        string ParseData(byte xTxcode, int xTerminalNum, bool IsTcp, byte[] RetBuff, string tComID, int PortNum, string xSetting,string xInnerVersion)
        {
            /**********************************
             * Success & Failure Return
             **********************************/
            gFunction.Trade xTrade = new gFunction.Trade();
            byte[] RetBuf = null;
            string str_len = xTrade.Decoder(RetBuff, xTerminalNum, ref RetBuf);
            if (RetBuf == null)
            {
                MessageBox.Show("通讯失败！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return "";
            }
            string[] strSql = null;
            switch (xTxcode)
            {
                case 0x31:
                    /*取得EPROM操作记录总数
                     * 
                     */
                    int Num_count = 0;
                    for (int j = 0; j < RetBuf.Length; j++) Num_count = (Num_count << 8) + RetBuf[j];
                    strSql = new string[Num_count];
                    gFunction.Trade xyTrade = new gFunction.Trade();
                    int xTermNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
                    for (int i = 1; i <= Num_count; i++)
                    {
                        if(!this.btnCancel.Visible){
                            break;
                        }
                        tsCount.Text = (Num_count - i).ToString() + "/" + i.ToString();
                        byte[] Req = new byte[RetBuf.Length];
                        for (int j = 0; j < Req.Length; j++)
                            Req[j] = Convert.ToByte((Num_count >> (Req.Length - 1 - j) * 8) % 256);
                        Req = xyTrade.Encoder(xTerminalNum, 0x32, i, null, xInnerVersion);
                        if (IsTcp)
                        {
                            MyTrans2013.ToSocket tcpCom = new MyTrans2013.ToSocket();
                            if (tcpCom.csjConnectSocket(tComID, PortNum, xTermNum))
                            {
                                Req = tcpCom.csjSendTrans(xTermNum, Req,3);
                                tcpCom.csjDisConnectSocket();
                            }
                        }
                        else
                        {
                            MyTrans2013.ToCom comCom = new MyTrans2013.ToCom();
                            if (comCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 1000))
                                Req = comCom.SendMsg(Req,3);
                        }
                        if (Req != null) strSql[i - 1] = ParseData(0x32, xTerminalNum, IsTcp, Req, tComID, PortNum, xSetting, xInnerVersion);
                    }
                    if (Num_count > 0)
                    {
                        if (!this.btnCancel.Visible && MessageBox.Show("停止采集数据，已采集的数据需要保存吗？", "采集数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            break;
                        }
                        int z = dal.ExecSQL(strSql);
                        MessageBox.Show(z + "条数据被保存！", "采集数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (Num_count == z)
                        {
                            //采集完毕全部数据后删除EPROM中操作记录（清零）
                            if (IsTcp)
                            {
                                MyTrans2013.ToSocket tcpCom = new MyTrans2013.ToSocket();
                                if (tcpCom.csjConnectSocket(tComID, PortNum, xTermNum))
                                {
                                    tcpCom.csjSendTrans(xTermNum, xyTrade.Encoder(xTerminalNum, 0x1D, 0, null, xInnerVersion),3);
                                    tcpCom.csjDisConnectSocket();
                                }
                            }
                            else
                            {
                                MyTrans2013.ToCom comCom = new MyTrans2013.ToCom();
                                if (comCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 1000))
                                    comCom.SendMsg(xyTrade.Encoder(xTerminalNum, 0x1D, 0, null, xInnerVersion),3);
                            }
                        }
                        GetData(xTerminalNum, Convert.ToInt32(cmbDoorNum.SelectedValue));
                    }
                    else
                        MessageBox.Show("无记录可采集！", "采集数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 0x32:
                    try
                    {
                        int rX = (RetBuf[0] << 8) + RetBuf[1];
                        int R1 = 8, xR = 2;
                        if (gFunction.NormalFunction.inTheHW32List(xInnerVersion))
                        {
                            rX = ((RetBuf[0] << 8) + RetBuf[1] << 8) + RetBuf[2];
                            R1 = 16;
                            xR = 3;
                        }
                        string cardid = "";
                        while (xR <= ((R1 == 8) ? 4 : 9)) cardid += RetBuf[xR++].ToString("X2");
                        cardid = cardid.PadLeft(16, '0');
                        if (R1 == 16) xR += 4;
                        int iTmp = 0;
                        for (int i = 0; i < 4; i++) iTmp = (iTmp << 8) + RetBuf[xR++];
                        int seco = iTmp & 0x3F;
                        int mini = (iTmp >> 6) & 0x3F;
                        int hour = (iTmp >> 12) & 0x1F;
                        int day = (iTmp >> 17) & 0x1F;
                        int mont = (iTmp >> 22) & 0xF;
                        int year = (iTmp >> 26) & 0x3F;
                        string sDateTime = "2001-01-01 01:01:01";
                        try
                        {
                            sDateTime = Convert.ToDateTime(year + "-" + mont + "-" + day + " " + hour + ":" + mini + ":" + seco).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch { }
                        int doorNum = (RetBuf[xR] >> 6) & 0x03;
                        int opCode = RetBuf[xR] & 0x3F;
                        //消防卡（IC卡）门锁控制器占1个门编号；双向门锁控制器占2个门编号；单向及卡钟控制器占4个门编号
                        int readerNum = ((Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 4) ? doorNum : ((Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 2) ? doorNum / 2 : 0)) + 1;
                        int xAccount = 0;
                        DataSet xds = dal.GetDataSet("Select Account from sEmployee Where CardID = '" + cardid + "'");
                        if (xds.Tables[0].Rows.Count > 0) xAccount = Convert.ToInt32(xds.Tables[0].Rows[0]["Account"]);
                        xds.Dispose();
                        string sOpCode = xTrade.ParseOperaCode(opCode);
                        string strss = "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) Values(";
                        strss = strss + "'" + cardid + "','" + sDateTime + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + xTerminalNum;
                        strss = strss + "," + readerNum + "," + doorNum + ",'" + sOpCode + "'," + opCode + "," + xAccount + ")";
                        return strss;
                    }
                    catch (Exception ex)
                    {
                        string sLog = ex.ToString();
                    }
                    break;
            }
            return "";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (int.Parse(lblCount.Text) > 0) lblCount.Text = Convert.ToString(Convert.ToInt32(lblCount.Text) - 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.btnCancel.Visible = false;
            this.gbContent.Enabled = true;
            this.tsCount.Text = "0";
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            DataSet ds1 = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            cmbTerminalNum.ValueMember = "TerminalNum";
            cmbTerminalNum.DisplayMember = "TerminalName";
            cmbTerminalNum.DataSource = ds1.Tables[0];
            ds1.Dispose();
            Cursor.Current = Cursors.Default; 
        }



        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTerminalNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDoorNum = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstCardID = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReceiveData = new System.Windows.Forms.Button();
            this.btnSetDevice = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbContent = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "控制器：";
            // 
            // cmbTerminalNum
            // 
            this.cmbTerminalNum.FormattingEnabled = true;
            this.cmbTerminalNum.Location = new System.Drawing.Point(73, 19);
            this.cmbTerminalNum.Name = "cmbTerminalNum";
            this.cmbTerminalNum.Size = new System.Drawing.Size(121, 20);
            this.cmbTerminalNum.TabIndex = 1;
            this.cmbTerminalNum.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "门名称：";
            // 
            // cmbDoorNum
            // 
            this.cmbDoorNum.FormattingEnabled = true;
            this.cmbDoorNum.Location = new System.Drawing.Point(73, 45);
            this.cmbDoorNum.Name = "cmbDoorNum";
            this.cmbDoorNum.Size = new System.Drawing.Size(121, 20);
            this.cmbDoorNum.TabIndex = 3;
            this.cmbDoorNum.SelectedIndexChanged += new System.EventHandler(this.cmbDoorNum_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "无主卡列表";
            // 
            // lstCardID
            // 
            this.lstCardID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCardID.FormattingEnabled = true;
            this.lstCardID.ItemHeight = 12;
            this.lstCardID.Location = new System.Drawing.Point(16, 129);
            this.lstCardID.Name = "lstCardID";
            this.lstCardID.Size = new System.Drawing.Size(310, 232);
            this.lstCardID.TabIndex = 6;
            this.lstCardID.DoubleClick += new System.EventHandler(this.lstCardID_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReceiveData);
            this.groupBox1.Controls.Add(this.btnSetDevice);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTerminalNum);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbDoorNum);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 79);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // btnReceiveData
            // 
            this.btnReceiveData.ForeColor = System.Drawing.Color.Red;
            this.btnReceiveData.Location = new System.Drawing.Point(200, 18);
            this.btnReceiveData.Name = "btnReceiveData";
            this.btnReceiveData.Size = new System.Drawing.Size(95, 23);
            this.btnReceiveData.TabIndex = 7;
            this.btnReceiveData.Text = "数据采集";
            this.btnReceiveData.UseVisualStyleBackColor = true;
            this.btnReceiveData.Click += new System.EventHandler(this.btnReceiveData_Click);
            // 
            // btnSetDevice
            // 
            this.btnSetDevice.Location = new System.Drawing.Point(200, 18);
            this.btnSetDevice.Name = "btnSetDevice";
            this.btnSetDevice.Size = new System.Drawing.Size(95, 23);
            this.btnSetDevice.TabIndex = 5;
            this.btnSetDevice.Text = "设定发卡设备";
            this.btnSetDevice.UseVisualStyleBackColor = true;
            this.btnSetDevice.Click += new System.EventHandler(this.btnSetDevice_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(131, 338);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(79, 23);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "确定选择";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(79, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "（双击可选择）：";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.Color.Red;
            this.lblCount.Location = new System.Drawing.Point(341, 383);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 12);
            this.lblCount.TabIndex = 21;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 377);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(369, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // tsCount
            // 
            this.tsCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tsCount.ForeColor = System.Drawing.Color.Red;
            this.tsCount.Name = "tsCount";
            this.tsCount.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gbContent
            // 
            this.gbContent.Controls.Add(this.lstCardID);
            this.gbContent.Controls.Add(this.btnQuery);
            this.gbContent.Controls.Add(this.label3);
            this.gbContent.Controls.Add(this.groupBox1);
            this.gbContent.Controls.Add(this.label4);
            this.gbContent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbContent.Location = new System.Drawing.Point(12, 5);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(342, 369);
            this.gbContent.TabIndex = 23;
            this.gbContent.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(228, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "取消采集";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // frmGetCardID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 399);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbContent);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetCardID";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量发卡 -- 获取卡号";
            this.Load += new System.EventHandler(this.frmGetCardID_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
