namespace IxroTia.Tools
{
    partial class frmUser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lvOperator = new System.Windows.Forms.ListView();
            this.colOperaName = new System.Windows.Forms.ColumnHeader();
            this.colOperaRole = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOperaName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOperaPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbOperaRole = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvOperator
            // 
            this.lvOperator.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOperaName,
            this.colOperaRole});
            this.lvOperator.FullRowSelect = true;
            this.lvOperator.GridLines = true;
            this.lvOperator.HideSelection = false;
            this.lvOperator.Location = new System.Drawing.Point(12, 12);
            this.lvOperator.MultiSelect = false;
            this.lvOperator.Name = "lvOperator";
            this.lvOperator.Size = new System.Drawing.Size(260, 200);
            this.lvOperator.TabIndex = 0;
            this.lvOperator.UseCompatibleStateImageBehavior = false;
            this.lvOperator.View = System.Windows.Forms.View.Details;
            this.lvOperator.SelectedIndexChanged += new System.EventHandler(this.lvOperator_SelectedIndexChanged);
            // 
            // colOperaName
            // 
            this.colOperaName.Text = "操作员";
            this.colOperaName.Width = 130;
            // 
            // colOperaRole
            // 
            this.colOperaRole.Text = "角色";
            this.colOperaRole.Width = 110;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "操作员：";
            // 
            // txtOperaName
            // 
            this.txtOperaName.Location = new System.Drawing.Point(347, 12);
            this.txtOperaName.MaxLength = 50;
            this.txtOperaName.Name = "txtOperaName";
            this.txtOperaName.Size = new System.Drawing.Size(120, 21);
            this.txtOperaName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(288, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "密  码：";
            // 
            // txtOperaPwd
            // 
            this.txtOperaPwd.Location = new System.Drawing.Point(347, 42);
            this.txtOperaPwd.MaxLength = 50;
            this.txtOperaPwd.Name = "txtOperaPwd";
            this.txtOperaPwd.PasswordChar = '*';
            this.txtOperaPwd.Size = new System.Drawing.Size(120, 21);
            this.txtOperaPwd.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(288, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "角  色：";
            // 
            // cmbOperaRole
            // 
            this.cmbOperaRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperaRole.FormattingEnabled = true;
            this.cmbOperaRole.Items.AddRange(new object[] {
            "系统管理员",
            "只读操作员",
            "普通操作员"});
            this.cmbOperaRole.Location = new System.Drawing.Point(347, 72);
            this.cmbOperaRole.Name = "cmbOperaRole";
            this.cmbOperaRole.Size = new System.Drawing.Size(120, 20);
            this.cmbOperaRole.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(290, 110);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(382, 110);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "修改角色";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(290, 139);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(382, 189);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 226);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cmbOperaRole);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOperaPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOperaName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvOperator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作员管理";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvOperator;
        private System.Windows.Forms.ColumnHeader colOperaName;
        private System.Windows.Forms.ColumnHeader colOperaRole;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOperaName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOperaPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbOperaRole;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
