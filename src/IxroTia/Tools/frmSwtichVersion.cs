/*
 * Lets the user choose which edition of the management software is active by rewriting flags in
 * the sVersion table. There are two ways to choose. Clicking a version tile clears xEnabled on
 * every row, then enables that tile's version, inserting a row if none exists. Otherwise, a
 * decoded version code marks rows as xEnUsed and lists them, and the switch button enables the
 * selected entry. A one-shot timer fills the list from the stored flags after load, and both ways
 * finish by setting DialogResult to OK.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RWini;
using gFunction;

namespace IxroTia.Tools
{
	public class frmSwtichVersion : System.Windows.Forms.Form
	{
		/// <summary>
		/// The constructor uses these two imports to add a drop shadow to the window class.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="SetClassLong", CharSet=CharSet.Auto)]
		public static extern int SetClassLong(IntPtr hwnd,int nIndex,int dwNewLong);
		[DllImport("user32.dll", EntryPoint="GetClassLong", CharSet=CharSet.Auto)]
		public static extern int GetClassLong(IntPtr hwnd,int nIndex);
		/// <summary>
		/// The bit that the constructor ORs into the class style read through the GCL_STYLE index.
		/// </summary>
		private const int CS_DropSHADOW = 0x20000;
		private const int GCL_STYLE = (-26);

		/// <summary>
		/// Every database read and write in the handlers below goes through this shared instance.
		/// </summary>
		ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

		#region 窗口自定义设置
		/// <summary>
		/// Drag state kept between the title-bar MouseDown, MouseMove and MouseUp events.
		/// </summary>
		private bool IsMouseDown = false;
		private Point mouseOffset;
		#endregion 窗口自定义设置
		private System.Windows.Forms.Panel plTitle;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label xVerName7878;
		private System.Windows.Forms.Panel pl7878;
		private System.Windows.Forms.Label xVer7878;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label xVer78781;
		private System.Windows.Forms.Label xVerName78781;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label xVer78782;
		private System.Windows.Forms.Label xVerName78782;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label xVer78783;
		private System.Windows.Forms.Label xVerName78783;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label xVer78784;
		private System.Windows.Forms.Label xVerName78784;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label xVer78785;
		private System.Windows.Forms.Label xVerName78785;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label xVer78786;
		private System.Windows.Forms.Label xVerName78786;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label xVer78787;
		private System.Windows.Forms.Label xVerName78787;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label xVer2009;
		private System.Windows.Forms.Label xVerName2009;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label xVer1111;
		private System.Windows.Forms.Label xVerName1111;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Label xVer0801;
		private System.Windows.Forms.Label xVerName0801;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Label xVer72x2;
		private System.Windows.Forms.Label xVerName72x2;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label xVerSCA6730;
		private System.Windows.Forms.Label xVerNameSCA6730;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Label xVer9999;
		private System.Windows.Forms.Label xVerName9999;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Label xVer7373;
		private System.Windows.Forms.Label xVerName7373;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtVerData;
		private System.Windows.Forms.Button btnVerCodeDecrypt;
		private System.Windows.Forms.ListView lvVersion;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button btnToVersion;
		private System.ComponentModel.IContainer components = null;

		public frmSwtichVersion()
		{
			InitializeComponent();
			// Reads the current class style and ORs in the shadow bit so the existing bits
			// survive; the change applies to the window class, not just this form.
			SetClassLong(this.Handle,GCL_STYLE,GetClassLong(this.Handle,GCL_STYLE) | CS_DropSHADOW);
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("7878\\r\\n文件编辑视图项目生成调试数据格式工具测试窗口帮助", 0);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSwtichVersion));
			this.plTitle = new System.Windows.Forms.Panel();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblText = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.xVerName7878 = new System.Windows.Forms.Label();
			this.pl7878 = new System.Windows.Forms.Panel();
			this.xVer7878 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.xVer78781 = new System.Windows.Forms.Label();
			this.xVerName78781 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.xVer78782 = new System.Windows.Forms.Label();
			this.xVerName78782 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.xVer78783 = new System.Windows.Forms.Label();
			this.xVerName78783 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.xVer78784 = new System.Windows.Forms.Label();
			this.xVerName78784 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.xVer78785 = new System.Windows.Forms.Label();
			this.xVerName78785 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.xVer78786 = new System.Windows.Forms.Label();
			this.xVerName78786 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.xVer78787 = new System.Windows.Forms.Label();
			this.xVerName78787 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.xVer2009 = new System.Windows.Forms.Label();
			this.xVerName2009 = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.xVer1111 = new System.Windows.Forms.Label();
			this.xVerName1111 = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.xVer0801 = new System.Windows.Forms.Label();
			this.xVerName0801 = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.xVer72x2 = new System.Windows.Forms.Label();
			this.xVerName72x2 = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.xVerSCA6730 = new System.Windows.Forms.Label();
			this.xVerNameSCA6730 = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.xVer9999 = new System.Windows.Forms.Label();
			this.xVerName9999 = new System.Windows.Forms.Label();
			this.panel15 = new System.Windows.Forms.Panel();
			this.xVer7373 = new System.Windows.Forms.Label();
			this.xVerName7373 = new System.Windows.Forms.Label();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnToVersion = new System.Windows.Forms.Button();
			this.lvVersion = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.btnVerCodeDecrypt = new System.Windows.Forms.Button();
			this.txtVerData = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.plTitle.SuspendLayout();
			this.pl7878.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panel17.SuspendLayout();
			this.SuspendLayout();
			// 
			// plTitle
			// 
			this.plTitle.BackColor = System.Drawing.Color.White;
			this.plTitle.Controls.Add(this.btnExit);
			this.plTitle.Controls.Add(this.lblText);
			this.plTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.plTitle.Location = new System.Drawing.Point(0, 0);
			this.plTitle.Name = "plTitle";
			this.plTitle.Size = new System.Drawing.Size(735, 36);
			this.plTitle.TabIndex = 93;
			this.plTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plTitle_MouseMove);
			this.plTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTitle_MouseDown);
			this.plTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plTitle_MouseUp);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btnExit.FlatAppearance.BorderSize = 0;
			this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
			this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.btnExit.Location = new System.Drawing.Point(688, 0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(38, 22);
			this.btnExit.TabIndex = 94;
			this.btnExit.Text = "×";
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.BackColor = System.Drawing.Color.Transparent;
			this.lblText.Font = new System.Drawing.Font("黑体", 10F);
			this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
			this.lblText.Location = new System.Drawing.Point(10, 11);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(119, 14);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "管理软件版本切换";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Silver;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 36);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(735, 1);
			this.panel2.TabIndex = 108;
			// 
			// xVerName7878
			// 
			this.xVerName7878.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName7878.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName7878.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName7878.ForeColor = System.Drawing.Color.Gray;
			this.xVerName7878.Location = new System.Drawing.Point(0, 45);
			this.xVerName7878.Name = "xVerName7878";
			this.xVerName7878.Size = new System.Drawing.Size(176, 26);
			this.xVerName7878.TabIndex = 109;
			this.xVerName7878.Text = "标准门禁管理软件";
			this.xVerName7878.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName7878.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName7878.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName7878.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// pl7878
			// 
			this.pl7878.BackColor = System.Drawing.Color.White;
			this.pl7878.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pl7878.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pl7878.Controls.Add(this.xVer7878);
			this.pl7878.Controls.Add(this.xVerName7878);
			this.pl7878.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pl7878.ForeColor = System.Drawing.Color.White;
			this.pl7878.Location = new System.Drawing.Point(13, 13);
			this.pl7878.Name = "pl7878";
			this.pl7878.Size = new System.Drawing.Size(178, 73);
			this.pl7878.TabIndex = 110;
			// 
			// xVer7878
			// 
			this.xVer7878.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer7878.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer7878.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xVer7878.ForeColor = System.Drawing.Color.Gray;
			this.xVer7878.Location = new System.Drawing.Point(0, 0);
			this.xVer7878.Name = "xVer7878";
			this.xVer7878.Size = new System.Drawing.Size(176, 45);
			this.xVer7878.TabIndex = 110;
			this.xVer7878.Text = "7878";
			this.xVer7878.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer7878.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer7878.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer7878.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.xVer78781);
			this.panel3.Controls.Add(this.xVerName78781);
			this.panel3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel3.ForeColor = System.Drawing.Color.White;
			this.panel3.Location = new System.Drawing.Point(13, 85);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(90, 36);
			this.panel3.TabIndex = 111;
			// 
			// xVer78781
			// 
			this.xVer78781.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78781.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78781.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78781.ForeColor = System.Drawing.Color.Gray;
			this.xVer78781.Location = new System.Drawing.Point(0, 0);
			this.xVer78781.Name = "xVer78781";
			this.xVer78781.Size = new System.Drawing.Size(88, 17);
			this.xVer78781.TabIndex = 110;
			this.xVer78781.Text = "78781";
			this.xVer78781.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78781.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78781.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78781.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78781
			// 
			this.xVerName78781.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78781.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78781.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78781.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78781.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78781.Location = new System.Drawing.Point(0, 17);
			this.xVerName78781.Name = "xVerName78781";
			this.xVerName78781.Size = new System.Drawing.Size(88, 17);
			this.xVerName78781.TabIndex = 109;
			this.xVerName78781.Text = "东港甲行专版";
			this.xVerName78781.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78781.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78781.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78781.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.xVer78782);
			this.panel4.Controls.Add(this.xVerName78782);
			this.panel4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel4.ForeColor = System.Drawing.Color.White;
			this.panel4.Location = new System.Drawing.Point(102, 120);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(89, 36);
			this.panel4.TabIndex = 112;
			// 
			// xVer78782
			// 
			this.xVer78782.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78782.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78782.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78782.ForeColor = System.Drawing.Color.Gray;
			this.xVer78782.Location = new System.Drawing.Point(0, 0);
			this.xVer78782.Name = "xVer78782";
			this.xVer78782.Size = new System.Drawing.Size(87, 17);
			this.xVer78782.TabIndex = 110;
			this.xVer78782.Text = "78782";
			this.xVer78782.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78782.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78782.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78782.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78782
			// 
			this.xVerName78782.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78782.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78782.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78782.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78782.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78782.Location = new System.Drawing.Point(0, 17);
			this.xVerName78782.Name = "xVerName78782";
			this.xVerName78782.Size = new System.Drawing.Size(87, 17);
			this.xVerName78782.TabIndex = 109;
			this.xVerName78782.Text = "丙方专版";
			this.xVerName78782.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78782.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78782.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78782.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.xVer78783);
			this.panel5.Controls.Add(this.xVerName78783);
			this.panel5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel5.ForeColor = System.Drawing.Color.White;
			this.panel5.Location = new System.Drawing.Point(13, 155);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(90, 36);
			this.panel5.TabIndex = 113;
			// 
			// xVer78783
			// 
			this.xVer78783.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78783.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78783.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78783.ForeColor = System.Drawing.Color.Gray;
			this.xVer78783.Location = new System.Drawing.Point(0, 0);
			this.xVer78783.Name = "xVer78783";
			this.xVer78783.Size = new System.Drawing.Size(88, 17);
			this.xVer78783.TabIndex = 110;
			this.xVer78783.Text = "78783";
			this.xVer78783.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78783.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78783.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78783.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78783
			// 
			this.xVerName78783.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78783.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78783.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78783.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78783.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78783.Location = new System.Drawing.Point(0, 17);
			this.xVerName78783.Name = "xVerName78783";
			this.xVerName78783.Size = new System.Drawing.Size(88, 17);
			this.xVerName78783.TabIndex = 109;
			this.xVerName78783.Text = "甲行ATM专版";
			this.xVerName78783.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78783.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78783.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78783.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.xVer78784);
			this.panel1.Controls.Add(this.xVerName78784);
			this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel1.ForeColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(102, 190);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(89, 36);
			this.panel1.TabIndex = 114;
			// 
			// xVer78784
			// 
			this.xVer78784.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78784.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78784.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78784.ForeColor = System.Drawing.Color.Gray;
			this.xVer78784.Location = new System.Drawing.Point(0, 0);
			this.xVer78784.Name = "xVer78784";
			this.xVer78784.Size = new System.Drawing.Size(87, 17);
			this.xVer78784.TabIndex = 110;
			this.xVer78784.Text = "78784";
			this.xVer78784.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78784.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78784.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78784.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78784
			// 
			this.xVerName78784.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78784.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78784.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78784.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78784.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78784.Location = new System.Drawing.Point(0, 17);
			this.xVerName78784.Name = "xVerName78784";
			this.xVerName78784.Size = new System.Drawing.Size(87, 17);
			this.xVerName78784.TabIndex = 109;
			this.xVerName78784.Text = "带4专版";
			this.xVerName78784.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78784.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78784.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78784.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.White;
			this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.xVer78785);
			this.panel6.Controls.Add(this.xVerName78785);
			this.panel6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel6.ForeColor = System.Drawing.Color.White;
			this.panel6.Location = new System.Drawing.Point(13, 225);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(90, 36);
			this.panel6.TabIndex = 115;
			// 
			// xVer78785
			// 
			this.xVer78785.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78785.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78785.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78785.ForeColor = System.Drawing.Color.Gray;
			this.xVer78785.Location = new System.Drawing.Point(0, 0);
			this.xVer78785.Name = "xVer78785";
			this.xVer78785.Size = new System.Drawing.Size(88, 17);
			this.xVer78785.TabIndex = 110;
			this.xVer78785.Text = "78785";
			this.xVer78785.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78785.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78785.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78785.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78785
			// 
			this.xVerName78785.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78785.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78785.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78785.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78785.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78785.Location = new System.Drawing.Point(0, 17);
			this.xVerName78785.Name = "xVerName78785";
			this.xVerName78785.Size = new System.Drawing.Size(88, 17);
			this.xVerName78785.TabIndex = 109;
			this.xVerName78785.Text = "乙行专版";
			this.xVerName78785.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78785.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78785.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78785.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.White;
			this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.xVer78786);
			this.panel7.Controls.Add(this.xVerName78786);
			this.panel7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel7.ForeColor = System.Drawing.Color.White;
			this.panel7.Location = new System.Drawing.Point(102, 260);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(89, 36);
			this.panel7.TabIndex = 116;
			// 
			// xVer78786
			// 
			this.xVer78786.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78786.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78786.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78786.ForeColor = System.Drawing.Color.Gray;
			this.xVer78786.Location = new System.Drawing.Point(0, 0);
			this.xVer78786.Name = "xVer78786";
			this.xVer78786.Size = new System.Drawing.Size(87, 17);
			this.xVer78786.TabIndex = 110;
			this.xVer78786.Text = "78786";
			this.xVer78786.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78786.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78786.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78786.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78786
			// 
			this.xVerName78786.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78786.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78786.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78786.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78786.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78786.Location = new System.Drawing.Point(0, 17);
			this.xVerName78786.Name = "xVerName78786";
			this.xVerName78786.Size = new System.Drawing.Size(87, 17);
			this.xVerName78786.TabIndex = 109;
			this.xVerName78786.Text = "智能仓专版";
			this.xVerName78786.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78786.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78786.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78786.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.White;
			this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.Add(this.xVer78787);
			this.panel8.Controls.Add(this.xVerName78787);
			this.panel8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel8.ForeColor = System.Drawing.Color.White;
			this.panel8.Location = new System.Drawing.Point(13, 295);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(90, 36);
			this.panel8.TabIndex = 117;
			// 
			// xVer78787
			// 
			this.xVer78787.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer78787.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer78787.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer78787.ForeColor = System.Drawing.Color.Gray;
			this.xVer78787.Location = new System.Drawing.Point(0, 0);
			this.xVer78787.Name = "xVer78787";
			this.xVer78787.Size = new System.Drawing.Size(88, 17);
			this.xVer78787.TabIndex = 110;
			this.xVer78787.Text = "78787";
			this.xVer78787.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer78787.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer78787.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer78787.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName78787
			// 
			this.xVerName78787.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName78787.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName78787.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName78787.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName78787.ForeColor = System.Drawing.Color.Silver;
			this.xVerName78787.Location = new System.Drawing.Point(0, 17);
			this.xVerName78787.Name = "xVerName78787";
			this.xVerName78787.Size = new System.Drawing.Size(88, 17);
			this.xVerName78787.TabIndex = 109;
			this.xVerName78787.Text = "监狱专版";
			this.xVerName78787.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName78787.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName78787.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName78787.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.White;
			this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.Add(this.xVer2009);
			this.panel9.Controls.Add(this.xVerName2009);
			this.panel9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel9.ForeColor = System.Drawing.Color.Gray;
			this.panel9.Location = new System.Drawing.Point(190, 13);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(178, 73);
			this.panel9.TabIndex = 118;
			// 
			// xVer2009
			// 
			this.xVer2009.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer2009.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer2009.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xVer2009.ForeColor = System.Drawing.Color.Gray;
			this.xVer2009.Location = new System.Drawing.Point(0, 0);
			this.xVer2009.Name = "xVer2009";
			this.xVer2009.Size = new System.Drawing.Size(176, 45);
			this.xVer2009.TabIndex = 110;
			this.xVer2009.Text = "2009";
			this.xVer2009.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer2009.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer2009.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer2009.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName2009
			// 
			this.xVerName2009.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName2009.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName2009.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName2009.ForeColor = System.Drawing.Color.Gray;
			this.xVerName2009.Location = new System.Drawing.Point(0, 45);
			this.xVerName2009.Name = "xVerName2009";
			this.xVerName2009.Size = new System.Drawing.Size(176, 26);
			this.xVerName2009.TabIndex = 109;
			this.xVerName2009.Text = "标准联动门管理软件";
			this.xVerName2009.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName2009.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName2009.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName2009.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.White;
			this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Controls.Add(this.xVer1111);
			this.panel10.Controls.Add(this.xVerName1111);
			this.panel10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel10.ForeColor = System.Drawing.Color.White;
			this.panel10.Location = new System.Drawing.Point(544, 13);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(178, 73);
			this.panel10.TabIndex = 119;
			// 
			// xVer1111
			// 
			this.xVer1111.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer1111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer1111.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xVer1111.ForeColor = System.Drawing.Color.Gray;
			this.xVer1111.Location = new System.Drawing.Point(0, 0);
			this.xVer1111.Name = "xVer1111";
			this.xVer1111.Size = new System.Drawing.Size(176, 45);
			this.xVer1111.TabIndex = 110;
			this.xVer1111.Text = "1111";
			this.xVer1111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer1111.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer1111.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer1111.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName1111
			// 
			this.xVerName1111.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName1111.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName1111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName1111.ForeColor = System.Drawing.Color.Gray;
			this.xVerName1111.Location = new System.Drawing.Point(0, 45);
			this.xVerName1111.Name = "xVerName1111";
			this.xVerName1111.Size = new System.Drawing.Size(176, 26);
			this.xVerName1111.TabIndex = 109;
			this.xVerName1111.Text = "嵌入式一体机管理软件";
			this.xVerName1111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName1111.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName1111.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName1111.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.White;
			this.panel11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Controls.Add(this.xVer0801);
			this.panel11.Controls.Add(this.xVerName0801);
			this.panel11.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel11.ForeColor = System.Drawing.Color.White;
			this.panel11.Location = new System.Drawing.Point(279, 85);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(89, 36);
			this.panel11.TabIndex = 120;
			// 
			// xVer0801
			// 
			this.xVer0801.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer0801.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer0801.Font = new System.Drawing.Font("Corbel", 11F, System.Drawing.FontStyle.Bold);
			this.xVer0801.ForeColor = System.Drawing.Color.Gray;
			this.xVer0801.Location = new System.Drawing.Point(0, 0);
			this.xVer0801.Name = "xVer0801";
			this.xVer0801.Size = new System.Drawing.Size(87, 17);
			this.xVer0801.TabIndex = 110;
			this.xVer0801.Text = "0801";
			this.xVer0801.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer0801.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer0801.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer0801.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName0801
			// 
			this.xVerName0801.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName0801.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName0801.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName0801.Font = new System.Drawing.Font("宋体", 8F);
			this.xVerName0801.ForeColor = System.Drawing.Color.Silver;
			this.xVerName0801.Location = new System.Drawing.Point(0, 17);
			this.xVerName0801.Name = "xVerName0801";
			this.xVerName0801.Size = new System.Drawing.Size(87, 17);
			this.xVerName0801.TabIndex = 109;
			this.xVerName0801.Text = "西港联动门专版";
			this.xVerName0801.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName0801.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName0801.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName0801.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.Teal;
			this.panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel12.Controls.Add(this.xVer72x2);
			this.panel12.Controls.Add(this.xVerName72x2);
			this.panel12.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel12.ForeColor = System.Drawing.Color.White;
			this.panel12.Location = new System.Drawing.Point(170, 50);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(214, 73);
			this.panel12.TabIndex = 121;
			this.panel12.Visible = false;
			// 
			// xVer72x2
			// 
			this.xVer72x2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer72x2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer72x2.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xVer72x2.ForeColor = System.Drawing.Color.White;
			this.xVer72x2.Location = new System.Drawing.Point(0, 0);
			this.xVer72x2.Name = "xVer72x2";
			this.xVer72x2.Size = new System.Drawing.Size(212, 45);
			this.xVer72x2.TabIndex = 110;
			this.xVer72x2.Text = "72x2";
			this.xVer72x2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer72x2.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer72x2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer72x2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName72x2
			// 
			this.xVerName72x2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName72x2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName72x2.ForeColor = System.Drawing.Color.White;
			this.xVerName72x2.Location = new System.Drawing.Point(0, 45);
			this.xVerName72x2.Name = "xVerName72x2";
			this.xVerName72x2.Size = new System.Drawing.Size(212, 26);
			this.xVerName72x2.TabIndex = 109;
			this.xVerName72x2.Text = "加钞间门禁管理软件";
			this.xVerName72x2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName72x2.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName72x2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName72x2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel13
			// 
			this.panel13.BackColor = System.Drawing.Color.White;
			this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel13.Controls.Add(this.xVerSCA6730);
			this.panel13.Controls.Add(this.xVerNameSCA6730);
			this.panel13.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel13.ForeColor = System.Drawing.Color.Gray;
			this.panel13.Location = new System.Drawing.Point(388, 49);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(177, 73);
			this.panel13.TabIndex = 122;
			this.panel13.Visible = false;
			// 
			// xVerSCA6730
			// 
			this.xVerSCA6730.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVerSCA6730.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerSCA6730.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xVerSCA6730.ForeColor = System.Drawing.Color.Gray;
			this.xVerSCA6730.Location = new System.Drawing.Point(0, 0);
			this.xVerSCA6730.Name = "xVerSCA6730";
			this.xVerSCA6730.Size = new System.Drawing.Size(175, 45);
			this.xVerSCA6730.TabIndex = 110;
			this.xVerSCA6730.Text = "SCA6730";
			this.xVerSCA6730.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerSCA6730.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerSCA6730.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerSCA6730.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerNameSCA6730
			// 
			this.xVerNameSCA6730.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerNameSCA6730.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerNameSCA6730.ForeColor = System.Drawing.Color.Gray;
			this.xVerNameSCA6730.Location = new System.Drawing.Point(0, 45);
			this.xVerNameSCA6730.Name = "xVerNameSCA6730";
			this.xVerNameSCA6730.Size = new System.Drawing.Size(175, 26);
			this.xVerNameSCA6730.TabIndex = 109;
			this.xVerNameSCA6730.Text = "嵌入式门禁模块管理软件";
			this.xVerNameSCA6730.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerNameSCA6730.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerNameSCA6730.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerNameSCA6730.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.White;
			this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel14.Controls.Add(this.xVer9999);
			this.panel14.Controls.Add(this.xVerName9999);
			this.panel14.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel14.ForeColor = System.Drawing.Color.White;
			this.panel14.Location = new System.Drawing.Point(544, 225);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(178, 73);
			this.panel14.TabIndex = 123;
			// 
			// xVer9999
			// 
			this.xVer9999.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer9999.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer9999.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xVer9999.ForeColor = System.Drawing.Color.Gray;
			this.xVer9999.Location = new System.Drawing.Point(0, 0);
			this.xVer9999.Name = "xVer9999";
			this.xVer9999.Size = new System.Drawing.Size(176, 45);
			this.xVer9999.TabIndex = 110;
			this.xVer9999.Text = "9999";
			this.xVer9999.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer9999.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer9999.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer9999.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName9999
			// 
			this.xVerName9999.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName9999.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName9999.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName9999.ForeColor = System.Drawing.Color.Gray;
			this.xVerName9999.Location = new System.Drawing.Point(0, 45);
			this.xVerName9999.Name = "xVerName9999";
			this.xVerName9999.Size = new System.Drawing.Size(176, 26);
			this.xVerName9999.TabIndex = 109;
			this.xVerName9999.Text = "智能小区门禁管理系统";
			this.xVerName9999.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName9999.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName9999.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName9999.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel15
			// 
			this.panel15.BackColor = System.Drawing.Color.White;
			this.panel15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel15.Controls.Add(this.xVer7373);
			this.panel15.Controls.Add(this.xVerName7373);
			this.panel15.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel15.ForeColor = System.Drawing.Color.White;
			this.panel15.Location = new System.Drawing.Point(367, 13);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(178, 73);
			this.panel15.TabIndex = 124;
			// 
			// xVer7373
			// 
			this.xVer7373.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xVer7373.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVer7373.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold);
			this.xVer7373.ForeColor = System.Drawing.Color.Gray;
			this.xVer7373.Location = new System.Drawing.Point(0, 0);
			this.xVer7373.Name = "xVer7373";
			this.xVer7373.Size = new System.Drawing.Size(176, 45);
			this.xVer7373.TabIndex = 110;
			this.xVer7373.Text = "7373";
			this.xVer7373.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVer7373.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVer7373.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVer7373.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// xVerName7373
			// 
			this.xVerName7373.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.xVerName7373.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xVerName7373.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xVerName7373.ForeColor = System.Drawing.Color.Gray;
			this.xVerName7373.Location = new System.Drawing.Point(0, 45);
			this.xVerName7373.Name = "xVerName7373";
			this.xVerName7373.Size = new System.Drawing.Size(176, 26);
			this.xVerName7373.TabIndex = 109;
			this.xVerName7373.Text = "VIP客户室门禁管理软件";
			this.xVerName7373.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xVerName7373.MouseLeave += new System.EventHandler(this.itemMouseLeave);
			this.xVerName7373.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemMouseMove);
			this.xVerName7373.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemMouseUp);
			// 
			// panel16
			// 
			this.panel16.BackColor = System.Drawing.Color.White;
			this.panel16.Controls.Add(this.panel17);
			this.panel16.Controls.Add(this.pl7878);
			this.panel16.Controls.Add(this.panel14);
			this.panel16.Controls.Add(this.panel15);
			this.panel16.Controls.Add(this.panel8);
			this.panel16.Controls.Add(this.panel9);
			this.panel16.Controls.Add(this.panel7);
			this.panel16.Controls.Add(this.panel10);
			this.panel16.Controls.Add(this.panel6);
			this.panel16.Controls.Add(this.panel11);
			this.panel16.Controls.Add(this.panel1);
			this.panel16.Controls.Add(this.panel3);
			this.panel16.Controls.Add(this.panel5);
			this.panel16.Controls.Add(this.panel4);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel16.Location = new System.Drawing.Point(0, 147);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(735, 343);
			this.panel16.TabIndex = 125;
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.btnToVersion);
			this.panel17.Controls.Add(this.lvVersion);
			this.panel17.Controls.Add(this.label2);
			this.panel17.Controls.Add(this.btnVerCodeDecrypt);
			this.panel17.Controls.Add(this.txtVerData);
			this.panel17.Controls.Add(this.label1);
			this.panel17.Location = new System.Drawing.Point(3, 3);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(729, 337);
			this.panel17.TabIndex = 125;
			// 
			// btnToVersion
			// 
			this.btnToVersion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnToVersion.Location = new System.Drawing.Point(599, 293);
			this.btnToVersion.Name = "btnToVersion";
			this.btnToVersion.Size = new System.Drawing.Size(101, 32);
			this.btnToVersion.TabIndex = 5;
			this.btnToVersion.Text = "切换版本";
			this.btnToVersion.UseVisualStyleBackColor = true;
			this.btnToVersion.Click += new System.EventHandler(this.btnToVersion_Click);
			// 
			// lvVersion
			// 
			this.lvVersion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lvVersion.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			listViewItem1});
			this.lvVersion.LargeImageList = this.imageList1;
			this.lvVersion.Location = new System.Drawing.Point(88, 59);
			this.lvVersion.MultiSelect = false;
			this.lvVersion.Name = "lvVersion";
			this.lvVersion.Size = new System.Drawing.Size(505, 265);
			this.lvVersion.TabIndex = 3;
			this.lvVersion.UseCompatibleStateImageBehavior = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "App2014.ico");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "可切换版本：";
			// 
			// btnVerCodeDecrypt
			// 
			this.btnVerCodeDecrypt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnVerCodeDecrypt.Location = new System.Drawing.Point(599, 25);
			this.btnVerCodeDecrypt.Name = "btnVerCodeDecrypt";
			this.btnVerCodeDecrypt.Size = new System.Drawing.Size(101, 25);
			this.btnVerCodeDecrypt.TabIndex = 2;
			this.btnVerCodeDecrypt.Text = "解析版本密码";
			this.btnVerCodeDecrypt.UseVisualStyleBackColor = true;
			this.btnVerCodeDecrypt.Click += new System.EventHandler(this.btnVerCodeDecrypt_Click);
			// 
			// txtVerData
			// 
			this.txtVerData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVerData.Location = new System.Drawing.Point(88, 27);
			this.txtVerData.Name = "txtVerData";
			this.txtVerData.Size = new System.Drawing.Size(505, 21);
			this.txtVerData.TabIndex = 1;
			this.txtVerData.Text = "44B44E5BA8A418E457D14E3CC22D72D535DD75C5D6A154DB";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(29, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "版本密码：";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmSwtichVersion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(735, 490);
			this.ControlBox = false;
			this.Controls.Add(this.panel16);
			this.Controls.Add(this.panel12);
			this.Controls.Add(this.panel13);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.plTitle);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSwtichVersion";
			this.Opacity = 0.95D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmSwtichVersion_Load);
			this.plTitle.ResumeLayout(false);
			this.plTitle.PerformLayout();
			this.pl7878.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panel17.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#region 窗口自定义设置事件
		private void plTitle_MouseUp(object sender, MouseEventArgs e)
		{
			IsMouseDown = false;
		}

		private void plTitle_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a left button starts a drag, though the offset is recorded for any button.
			if (e.Button == MouseButtons.Left)
				IsMouseDown = true;
			// Stores the negated click point; a click at (10,5) gives (-10,-5), so a cursor at
			// (300,200) moves the form to (290,195).
			mouseOffset = new Point(-e.X, -e.Y);
		}

		private void plTitle_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}
		#endregion

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmSwtichVersion_Load(object sender, System.EventArgs e)
		{
		}

		private void itemMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Both labels of a tile share this handler, so the loop finds the non-name label in
			// the tile's panel. Removing its four-character prefix gives the version: "xVer78781"
			// becomes "78781", and the matching name label is "xVerName78781".
			Panel pl = ((sender as Label).Parent as Panel);
			foreach(Control item in pl.Controls)
			{
				if(!item.Name.StartsWith("xVerName"))
				{
					String strVer = item.Name.Substring(4).Trim();
					String strVerName = pl.Controls["xVerName" + strVer].Text;
					// Clears every row first so that only the chosen version ends up enabled.
					dal.ExecSQL("Update sVersion Set xEnabled = 0");
					DataSet ds = dal.GetDataSet("Select * from sVersion Where xVer = '" + strVer + "'");
					// An existing row is re-enabled; otherwise a new row is added with the tile's
					// caption as its remark.
					if(ds.Tables[0].Rows.Count > 0)
						dal.ExecSQL("Update sVersion Set xEnabled = 1 Where xVer = '" + strVer + "'");
					else
						dal.ExecSQL("Insert into sVersion(xVer,xRemark,xEnabled) Values('"+strVer+"','"+strVerName+"',1)");
					ds.Dispose();
					// Returns OK to the caller, which closes the form when it is shown as a
					// dialog.
					this.DialogResult = DialogResult.OK;
				}
			}
		}

		private void itemMouseLeave(object sender, System.EventArgs e)
		{
			Panel pl = ((sender as Label).Parent as Panel);
			// Together with itemMouseMove, this gives hover feedback: a 3D border while the
			// pointer is over the tile, a flat border after it leaves.
			pl.BorderStyle = BorderStyle.FixedSingle;
		}

		private void itemMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Panel pl = ((sender as Label).Parent as Panel);
			pl.BorderStyle = BorderStyle.Fixed3D;
		}

		private void btnVerCodeDecrypt_Click(object sender, System.EventArgs e)
		{
			if(txtVerData.Text.Trim().Length > 0)
			{
				try
				{
					// The decoded text is treated as versions separated by '|'. Quotes are
					// doubled, then "A|B" becomes "A','B", which yields IN ('A','B'). If decoding
					// throws, the catch shows the message and nothing is written.
					String strVer = EncryptDecrypt.Decrypt(txtVerData.Text.Trim());
					dal.ExecSQL("Update sVersion Set xEnUsed = '0'");
					dal.ExecSQL("Update sVersion Set xEnUsed = '1' Where xVer in ('" + strVer.Replace("'","''").Replace("|","','") + "')");
					DataSet ds = dal.GetDataSet("Select * from sVersion Where xEnUsed = '1'");
					this.lvVersion.Items.Clear();
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						// The key is xVer, which btnToVersion_Click reads back through the item's
						// Name.
						this.lvVersion.Items.Add(dr["xVer"].ToString(),dr["xVer"] + "\r\n" + dr["xRemark"],0);
					}
					ds.Dispose();

					//保存版本密码信息
					ClassIniFile ini1 = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
					// The code is saved under section and key VerCode only after the table and
					// list have been updated.
					ini1.WriteString("VerCode", "VerCode", txtVerData.Text.Trim());
					MessageBox.Show("版本解析成功！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"操作提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabling the timer first makes this run once, shortly after the form starts, to
			// show the versions already flagged xEnUsed.
			this.timer1.Enabled = false;

			this.lvVersion.Items.Clear();
			DataSet ds = dal.GetDataSet("Select * from sVersion Where xEnUsed = '1'");
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				this.lvVersion.Items.Add(dr["xVer"].ToString(),dr["xVer"] + "\r\n" + dr["xRemark"],0);
			}
			ds.Dispose();
		}

		private void btnToVersion_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, the table is left unchanged.
			if(this.lvVersion.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选择待切换的版本信息！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			// Name holds the xVer key given when the item was added.
			String strVer = this.lvVersion.SelectedItems[0].Name.Trim();
			dal.ExecSQL("Update sVersion Set xEnabled = '0'");
			dal.ExecSQL("Update sVersion Set xEnabled = '1' Where xVer = '" + strVer.Replace("'","''") + "'");
			this.DialogResult = DialogResult.OK;
		}
	}
}
