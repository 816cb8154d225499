using System;
using System.Data;
using System.Windows.Forms;
using IxroTia.Terminal;

namespace IxroTia.Controller
{
    /// <summary>
    /// 设备分组：sGroupDoor 的组名、上级组和组成员（“控制器号-门号”以逗号分隔）
    /// </summary>
    public partial class frmGroupDoor : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        private string _SetGroupName = null;
        /// <summary>
        /// 当前编辑的组号，0为新组
        /// </summary>
        private int _GroupID = 0;

        /// <summary>
        /// “,”新建组；“组号,组名”编辑该组；不设置则管理全部分组
        /// </summary>
        public string SetGroupName { set { _SetGroupName = value; } }

        public frmGroupDoor()
        {
            InitializeComponent();
        }

        private void frmGroupDoor_Load(object sender, EventArgs e)
        {
            GetGroup();
            if (_SetGroupName != null && _SetGroupName.Split(',')[0].Length > 0)
                ShowGroup(Convert.ToInt32(_SetGroupName.Split(',')[0]));
            if (frmLogin.GetOperaRole() == 1)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }

        /// <summary>
        /// 分组树和上级组列表
        /// </summary>
        private void GetGroup()
        {
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Order by DoorGroupID");
            DataTable dt = ds.Tables[0];
            tvGroup.Nodes.Clear();
            AddChildNode(tvGroup.Nodes, dt, 0);
            tvGroup.ExpandAll();

            DataTable dtParent = new DataTable();
            dtParent.Columns.Add("DoorGroupID", typeof(int));
            dtParent.Columns.Add("DoorGroupName");
            dtParent.Rows.Add(0, "(无)");
            foreach (DataRow dr in dt.Rows) dtParent.Rows.Add(Convert.ToInt32(dr["DoorGroupID"]), dr["DoorGroupName"]);
            cmbParent.DisplayMember = "DoorGroupName";
            cmbParent.ValueMember = "DoorGroupID";
            cmbParent.DataSource = dtParent;
            cmbParent.SelectedValue = 0;
            ds.Dispose();
        }

        private void AddChildNode(TreeNodeCollection Nodes, DataTable dt, int ParentGroupID)
        {
            foreach (DataRow dr in dt.Select("ParentGroupID = " + ParentGroupID))
            {
                TreeNode tn = Nodes.Add(dr["DoorGroupName"].ToString());
                tn.Tag = Convert.ToInt32(dr["DoorGroupID"]);
                AddChildNode(tn.Nodes, dt, Convert.ToInt32(dr["DoorGroupID"]));
            }
        }

        /// <summary>
        /// 显示组信息及组内的门
        /// </summary>
        private void ShowGroup(int GroupID)
        {
            DataSet ds = ParaSQL.GetDataSet("Select * from sGroupDoor Where DoorGroupID = @P0", GroupID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                _GroupID = GroupID;
                txtGroupName.Text = dr["DoorGroupName"].ToString();
                cmbParent.SelectedValue = Convert.ToInt32(dr["ParentGroupID"]);
                string Member = "," + dr["DoorGroupMember"] + ",";
                lvDoor.Items.Clear();
                DataSet dsDoor = dal.GetDataSet("Select sTerminal.TerminalNum,sTerminal.TerminalName,sDoor.DoorNum,sDoor.DoorName from sTerminal,sDoor Where sTerminal.TerminalNum = sDoor.TerminalNum Order by sTerminal.TerminalNum,sDoor.DoorNum");
                foreach (DataRow drDoor in dsDoor.Tables[0].Rows)
                {
                    string Key = drDoor["TerminalNum"] + "-" + drDoor["DoorNum"];
                    if (Member.Contains("," + Key + ","))
                        lvDoor.Items.Add(Key, drDoor["TerminalName"] + "-" + drDoor["DoorName"], 0).Tag = Key;
                }
                dsDoor.Dispose();
            }
            ds.Dispose();
        }

        private void tvGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowGroup((int)e.Node.Tag);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            _GroupID = 0;
            txtGroupName.Text = "";
            cmbParent.SelectedValue = 0;
            lvDoor.Items.Clear();
            txtGroupName.Focus();
        }

        private void btnAddDoor_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal.frmTerminalList frm = new IxroTia.Terminal.frmTerminalList();
            if (frm.ShowDialog() != DialogResult.OK || frm.TerminalNumList.Length == 0) return;
            string[] Keys = frm.TerminalNumList.Replace("_", "").Split(',');
            string[] Names = frm.TerminalNumShowList.Split(',');
            for (int i = 0; i < Keys.Length; i++)
                if (!lvDoor.Items.ContainsKey(Keys[i]))
                    lvDoor.Items.Add(Keys[i], Names[i], 0).Tag = Keys[i];
        }

        private void btnRemoveDoor_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvItem in lvDoor.SelectedItems) lvItem.Remove();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtGroupName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入组名称！", "设备分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtGroupName.Focus();
                return;
            }
            string Member = "";
            foreach (ListViewItem lvItem in lvDoor.Items) Member += lvItem.Tag + ",";
            Member = Member.TrimEnd(',');
            int ParentGroupID = Convert.ToInt32(cmbParent.SelectedValue);

            if (_GroupID == 0)
                ParaSQL.ExecSQL("Insert into sGroupDoor(DoorGroupName,DoorGroupMember,ParentGroupID) Values(@P0,@P1,@P2)", txtGroupName.Text.Trim(), Member, ParentGroupID);
            else
                ParaSQL.ExecSQL("Update sGroupDoor Set DoorGroupName = @P0,DoorGroupMember = @P1,ParentGroupID = @P2 Where DoorGroupID = @P3", txtGroupName.Text.Trim(), Member, ParentGroupID, _GroupID);

            // 由调用者指定新建或编辑的组，保存后返回
            if (_SetGroupName != null)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            GetGroup();
            btnNew_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_GroupID == 0) return;
            if (MessageBox.Show("确定删除组信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            ParaSQL.ExecSQL("Delete from sGroupDoor Where DoorGroupID = @P0", _GroupID);
            GetGroup();
            btnNew_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
