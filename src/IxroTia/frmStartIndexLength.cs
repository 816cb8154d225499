/*
 * Asks for a start record position and a record count. Both spin boxes allow 1 to 999999 and
 * default to 1 and 100, and the properties read them back as ints.
 */
using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 按位置采集记录：起始记录的位置和条数。
    /// </summary>
    public partial class frmStartIndexLength : Form
    {
        public frmStartIndexLength()
        {
            InitializeComponent();
        }

        /// <summary>起始记录的位置</summary>
        public int rStartIndex
        {
            get { return Convert.ToInt32(nudStartIndex.Value); }
        }

        /// <summary>采集的条数（至少1条）</summary>
        public int rLength
        {
            get { return Convert.ToInt32(nudLength.Value); }
        }
    }
}
