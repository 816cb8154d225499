/*
 * Shows a dialog listing controllers from the sTerminal table in a tree under one root node,
 * optionally with each controller's doors from sDoor, and returns the user's choice as
 * comma-separated strings. The designer-enabled timer does the loading on its first tick, after
 * the Load handler has defaulted the type filter to "MJ", so callers set TerminalType,
 * SubTerminalNum, ShowTerminalSingle and MultiSelect before showing the form. In multi-select mode
 * the check handlers keep parent and child check boxes consistent, and OK walks the checked nodes
 * to build TerminalNumList and TerminalNumShowList. In single-select mode OK or a double-click
 * reads the selected node's label instead, and either path closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public class frmTerminalList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controller filter: "DT" keeps only rows whose InnerVersion starts with "85", "MJ" drops
        /// those rows, and any other value keeps every row.
        /// </summary>
        private string _TerminalType = "";
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// 绑定数据类型
        /// </summary>
        public string TerminalType
        {
            get { return _TerminalType; }
            set { _TerminalType = value; }
        }
        /// <summary>
        /// An empty value leaves no controller out of the tree.
        /// </summary>
        private string _SubTerminalNum = "";
        /// <summary>
        /// 不绑定控制器号
        /// </summary>
        public string SubTerminalNum
        {
            get { return _SubTerminalNum; }
            set { _SubTerminalNum = value; }
        }
        /// <summary>
        /// Filled on OK with numbers, or "controller-door" number pairs, joined by commas with the
        /// trailing comma removed.
        /// </summary>
        private string _TerminalNumList = "";
        public string TerminalNumList
        {
            get { return _TerminalNumList; }
        }
        /// <summary>
        /// Names matching TerminalNumList entry for entry, in the same order and format.
        /// </summary>
        private string _TerminalNumShowList = "";
        public string TerminalNumShowList
        {
            get { return _TerminalNumShowList; }
        }

        private bool _ShowTerminalSingle = false; //只显示设备，不显示单门
        public bool ShowTerminalSingle
        {
            set { _ShowTerminalSingle = value; }
        }
        /// <summary>
        /// Also decides whether the tree shows check boxes; when false, OK and double-click use the
        /// selected node rather than checked ones.
        /// </summary>
        private bool _MultiSelect = true; //多选
        public bool MultiSelect
        {
            set { _MultiSelect = value; }
        }
        private TreeView tvData;
        private Button btnOk;
        private ImageList imageList1;
        private Button btnCancel;
        private System.ComponentModel.IContainer components;
        private Timer timer1;
        private StatusStrip statusStrip1;
        private Button btnSelectAll;
        private Button btnReverse;
        /// <summary>
        /// True only during the reverse button's pass, so that CheckAllChildNodes flips states
        /// instead of copying one value.
        /// </summary>
        private bool isReverse = false;
        /// <summary>
        /// Set by CheckAllChildNodes whenever a node it visits ends up checked; btnReverse_Click
        /// uses it to decide the root's state.
        /// </summary>
        private bool RootChecked = false;
        public frmTerminalList()
        {
            InitializeComponent();
        }

        private void frmTerminalList_Load(object sender, EventArgs e)
        {
            // This runs before the timer's first tick, so the default filter is in place when
            // GetTerminal reads it.
            if (_TerminalType.Equals("")) _TerminalType = "MJ";
        }
        /// <summary>
        /// Rebuilds the whole tree from the database; each controller and door node keeps its
        /// DataRow in Tag.
        /// </summary>
        private void GetTerminal()
        {
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            TreeNode tnRoot = tvData.Nodes.Add("控制器");
            tnRoot.ForeColor = Color.RosyBrown;
            gFunction.NormalFunction nf = new gFunction.NormalFunction();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                string TerminalNum = dr["TerminalNum"].ToString();
                string InnerVersion = dr["InnerVersion"].ToString();
                // The empty branch is how the controller named by SubTerminalNum is skipped.
                if (!_SubTerminalNum.Equals("") && _SubTerminalNum.Equals(TerminalNum))
                {

                }
                else
                {
                    if (_TerminalType.Equals("DT") && !InnerVersion.StartsWith("85")) continue;
                    if (_TerminalType.Equals("MJ") && InnerVersion.StartsWith("85")) continue;
                    // The two substrings rejoin the whole number, so the label reads
                    // "number-name"; Substring(0, 5) expects numbers of at least five characters,
                    // and OK later splits on '-' to recover both parts.
                    TreeNode tn = new TreeNode(TerminalNum.Substring(0, 5) + (TerminalNum.Length > 5 ? TerminalNum.Substring(5) : "") + "-" + dr["TerminalName"]);
                    tn.Tag = dr;
                    // ToolTipText carries an update statement template with a $NewName$
                    // placeholder, not display text.
                    tn.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tnRoot.Nodes.Add(tn);
                    if (_ShowTerminalSingle) { }
                    else
                    {
                        string sql = "Select * from sDoor Where TerminalNum = " + TerminalNum + " Order by DoorNum";
                        // For application versions starting with "78786" the Replace turns "Where
                        // TerminalNum = X" into "Where DoorNum = 1 And  TerminalNum = X", so only
                        // door 1 is listed.
                        if (nf.GetVersion().StartsWith("78786")) sql = sql.Replace("Where", "Where DoorNum = 1 And ");
                        DataSet dsDoor = dal.GetDataSet(sql);
                        foreach (DataRow drDoor in dsDoor.Tables[0].Rows)
                        {
                            TreeNode tnDoor = new TreeNode(drDoor["DoorNum"] + "-" + drDoor["DoorName"]);
                            tnDoor.Tag = drDoor;
                            tnDoor.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
                            tnDoor.ImageIndex = 1;
                            tnDoor.SelectedImageIndex = 1;
                            tn.Nodes.Add(tnDoor);
                        }
                        dsDoor.Dispose();
                    }

                }
            }
            ds.Dispose();
            // Check boxes are switched to match MultiSelect only after the tree is filled.
            tvData.CheckBoxes = _MultiSelect;
        }
        /// <summary>
        /// Pushes nodeChecked down the subtree, or flips states in reverse mode; setting Checked
        /// here raises AfterCheck with TreeViewAction.Unknown, which tvData_AfterCheck ignores, so
        /// there is no re-entry.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {

            foreach (TreeNode node in treeNode.Nodes)
            {
                // In reverse mode each leaf flips from its own state, a node with children then
                // follows them, and nodeChecked is ignored.
                if (isReverse) node.Checked = !node.Checked;
                else node.Checked = nodeChecked;
                if (node.Nodes.Count > 0) this.CheckAllChildNodes(node, nodeChecked);
                if (isReverse && node.Nodes.Count > 0)
                {
                    node.Checked = false;
                    foreach (TreeNode child in node.Nodes)
                        if (child.Checked) node.Checked = true;
                }
                if (node.Checked) RootChecked = true;
            }
        }



        /// <summary>
        /// Acts only on user-driven changes; it cascades down from a node with children, then walks
        /// up so each ancestor is checked exactly when one of its children is. Example: unchecking
        /// door 1 while door 2 stays checked leaves the controller and root checked.
        /// </summary>
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {

                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;

                    this.CheckAllChildNodes(e.Node, e.Node.Checked);

                }

                if (e.Node.Parent != null)
                {
                    for (TreeNode t = e.Node; t.Parent != null; t = t.Parent)
                    {
                        SetParentChecked(t);
                    }
                }
            }
        }

        /// <summary>
        /// A checked node checks its parent; an unchecked one leaves the parent checked only if
        /// another sibling is still checked.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode node in tn.Parent.Nodes)
                    {
                        if (node.Checked && node != tn)
                        {
                            tn.Parent.Checked = true;
                        }
                    }
                }
            }

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_MultiSelect)
            {

                bool flag = false; //没有选择时为false
                // The root is the only top-level node, and propagation keeps it checked while any
                // descendant is, so this tests whether anything was chosen.
                foreach (TreeNode tn in tvData.Nodes)
                {
                    if (tn.Checked)
                    {
                        flag = true; //只要有一个选择就为true
                        break;
                    }
                }

                if (flag == false) //没有选择门
                {
                    MessageBox.Show("请选择门信息！", "选择门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                //判断是否选择了控制器
                if (tvData.SelectedNode == null)
                {
                    MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                    if (tvData.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                // Index 0 of the label is the number and index 1 the name; a name containing '-'
                // keeps only its first segment.
                _TerminalNumList = tvData.SelectedNode.Text.Split(new char[] { '-' })[0];
                _TerminalNumShowList = tvData.SelectedNode.Text.Split(new char[] { '-' })[1];
                if (_TerminalNumList.EndsWith(","))
                    _TerminalNumList = _TerminalNumList.TrimEnd(new char[] { ',' });
                DialogResult = DialogResult.OK;
                return;
            }
            // Counts the root's children, that is the controllers listed; zero means there is
            // nothing to choose.
            int flag2 = 0; //判断是否增加门
            foreach (TreeNode tn in tvData.Nodes)
            {
                flag2 = flag2 + tn.Nodes.Count;
            }
            if (flag2 == 0)
            {
                MessageBox.Show("请添加设备！", "选择门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (TreeNode tn in tvData.Nodes)
            {
                foreach (TreeNode tn1 in tn.Nodes)
                {
                    if (tn1.Checked)
                    {
                        // Example without single mode: controller "00001-Main" with doors
                        // "1-Front" and "2-Back" checked gives "00001-1,00001-2" and
                        // "Main-Front,Main-Back".
                        if (_ShowTerminalSingle)
                        {
                            _TerminalNumList = _TerminalNumList + tn1.Text.Split(new char[] { '-' })[0] + ",";
                            _TerminalNumShowList = _TerminalNumShowList + tn1.Text.Split(new char[] { '-' })[1] + ",";
                        }
                        else
                        {
                            foreach (TreeNode tn2 in tn1.Nodes)
                            {
                                if (tn2.Checked)
                                {
                                    _TerminalNumList = _TerminalNumList + tn1.Text.Split(new char[] { '-' })[0] + "-" + tn2.Text.Split(new char[] { '-' })[0] + ",";
                                    _TerminalNumShowList = _TerminalNumShowList + tn1.Text.Split(new char[] { '-' })[1] + "-" + tn2.Text.Split(new char[] { '-' })[1] + ",";
                                }
                            }
                        }
                    }
                }
            }
            // Drops the trailing comma left by the appends above; an empty list stays empty.
            if (_TerminalNumShowList.EndsWith(",")) _TerminalNumShowList = _TerminalNumShowList.Substring(0, _TerminalNumShowList.Length - 1);
            if (_TerminalNumList.EndsWith(",")) _TerminalNumList = _TerminalNumList.TrimEnd(new char[] { ',' });
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// In single-select mode a double-click accepts the selection exactly as OK does; in
        /// multi-select mode it does nothing.
        /// </summary>
        private void tvData_DoubleClick(object sender, EventArgs e)
        {
            if (!_MultiSelect)
            {
                //判断是否选择了控制器
                if (tvData.SelectedNode == null)
                {
                    MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                    if (tvData.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                _TerminalNumList = tvData.SelectedNode.Text.Split(new char[] { '-' })[0];
                _TerminalNumShowList = tvData.SelectedNode.Text.Split(new char[] { '-' })[1];
                if (_TerminalNumList.EndsWith(","))
                    _TerminalNumList = _TerminalNumList.TrimEnd(new char[] { ',' });
                DialogResult = DialogResult.OK;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tree is loaded once, on the first tick after the form appears.
            timer1.Enabled = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            GetTerminal();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Cleared so that select-all always checks nodes rather than flipping them.
            isReverse = false;
            for (int i = 0; i < tvData.Nodes.Count; i++)
            {
                tvData.Nodes[i].Checked = true;
                // Setting Checked above raises AfterCheck as Unknown and is ignored, so the
                // handler is called directly with ByMouse to cascade to every node.
                tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
            }
        }

        /// <summary>
        /// Flips every leaf; each controller then follows its doors, and the root is checked if
        /// anything ends up checked. The root itself has no parent, so the upward walk in
        /// tvData_AfterCheck does nothing here.
        /// </summary>
        private void btnReverse_Click(object sender, EventArgs e)
        {
            isReverse = true;
            for (int i = 0; i < tvData.Nodes.Count; i++)
            {
                RootChecked = false;
                tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
                tvData.Nodes[i].Checked = RootChecked;
            }
            // Reset so later user clicks cascade normally instead of flipping.
            isReverse = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container, which owns the timer and image list, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTerminalList));
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnReverse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvData
            // 
            this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.CheckBoxes = true;
            this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList1;
            this.tvData.ItemHeight = 18;
            this.tvData.Location = new System.Drawing.Point(12, 12);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(313, 343);
            this.tvData.TabIndex = 6;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.DoubleClick += new System.EventHandler(this.tvData_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Terminal.gif");
            this.imageList1.Images.SetKeyName(1, "Door.gif");
            this.imageList1.Images.SetKeyName(2, "Reader.gif");
            this.imageList1.Images.SetKeyName(3, "02.ICO");
            // 
            // btnOk
            // 
            this.btnOk.ForeColor = System.Drawing.Color.Red;
            this.btnOk.Location = new System.Drawing.Point(163, 361);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(61, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(264, 361);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 390);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(337, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(12, 361);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(55, 23);
            this.btnSelectAll.TabIndex = 10;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnReverse
            // 
            this.btnReverse.Location = new System.Drawing.Point(73, 361);
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.Size = new System.Drawing.Size(55, 23);
            this.btnReverse.TabIndex = 11;
            this.btnReverse.Text = "反选";
            this.btnReverse.UseVisualStyleBackColor = true;
            this.btnReverse.Click += new System.EventHandler(this.btnReverse_Click);
            // 
            // frmTerminalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 412);
            this.Controls.Add(this.btnReverse);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tvData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminalList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制器列表";
            this.Load += new System.EventHandler(this.frmTerminalList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
