/*
 * Fills the labels from the version string and the '#'-separated company info when the dialog
 * loads.
 */
using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 关于：软件名称、版本，以及 Setup.ini [CompanyInfo] 中的公司名称、电话和说明。
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            gFunction.NormalFunction gn = new gFunction.NormalFunction();
            // CompanyID#CompanyName#Tel#About
            string[] CompanyInfo = gn.GetCompanyInfo().Split('#');
            lblVersion.Text = gn.GetVersion();
            lblCompanyName.Text = CompanyInfo[1];
            lblTel.Text = "电话：" + CompanyInfo[2];
            txtAbout.Text = CompanyInfo[3];
        }
    }
}
