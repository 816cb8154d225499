using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 通讯结果显示文本框
    /// </summary>
    public class csjTextBox : TextBox
    {
    }
}
