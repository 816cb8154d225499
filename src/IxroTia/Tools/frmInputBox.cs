/*
 * Modal prompt set up through write-only properties before ShowDialog. OK and Cancel carry
 * DialogResult values, so no click handler is needed, and the caller reads InputText when the
 * result is OK.
 */
using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 输入框：标题、提示、掩码字符、最大长度和默认内容由调用者设定，确定后读取 InputText。
    /// 同一实例可反复 ShowDialog。
    /// </summary>
    public partial class frmInputBox : Form
    {
        public frmInputBox()
        {
            InitializeComponent();
        }

        /// <summary>窗口标题</summary>
        public string Caption
        {
            set { this.Text = value; }
        }

        /// <summary>提示文字</summary>
        public string Prompt
        {
            set { lblPrompt.Text = value; }
        }

        /// <summary>掩码字符，如 "*"</summary>
        public string PasswordChar
        {
            // Convert.ToChar needs a string of exactly one character; null or any other length
            // throws instead of setting the mask.
            set { txtInput.PasswordChar = Convert.ToChar(value); }
        }

        public int MaxLength
        {
            // Limits only what the user types; text set through DefaultText is not cut to this
            // length.
            set { txtInput.MaxLength = value; }
        }

        public string DefaultText
        {
            set { txtInput.Text = value; }
        }

        /// <summary>输入的内容（未去空格）</summary>
        public string InputText
        {
            get { return txtInput.Text; }
        }
    }
}
