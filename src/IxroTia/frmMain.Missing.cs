using System.Data;
using System.Windows.Forms;

namespace IxroTia
{
    partial class frmMain : XCPublic.frmBase
    {
        /// <summary>
        /// 用户卡类型（Setup.ini [UserCardAB]，99 为未设置）
        /// </summary>
        public static int UserCardAB = 99;

        /// <summary>
        /// 事件代码表（sEventCode）
        /// </summary>
        public static DataTable dtOperaResult = new DataTable();

        /// <summary>
        /// 查找已打开的窗体
        /// </summary>
        public static Form FindExistForm(string formName)
        {
            foreach (Form f in Application.OpenForms)
                if (f.Name == formName) return f;
            return null;
        }
    }
}
