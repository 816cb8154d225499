/*
 * Countdown prompt shown while a fingerprint is captured. The caller sets FingerIndex to start a
 * fresh 30-second count for each finger, updates ShowText as the capture goes on, and polls
 * ShowTime. The one-second timer lowers ShowTime until it reaches 0 or until StopTiming is set.
 */
using System;
using System.Windows.Forms;

namespace MyFinger
{
    /// <summary>
    /// 录入指纹时的提示窗：显示第几枚指纹、提示文字及剩余秒数；设置 FingerIndex 时重新计时，ShowTime 为 0 即超时。
    /// </summary>
    public partial class frmGetFinger : Form
    {
        private int _ShowTime = 30;
        private bool _StopTiming = false;

        public frmGetFinger()
        {
            InitializeComponent();
        }

        public int FingerIndex
        {
            set
            {
                lblFinger.Text = "第 " + value + " 枚指纹";
                // Each new finger restarts at 30 seconds and clears any earlier pause, so the
                // caller must set FingerIndex before every capture.
                _ShowTime = 30;
                _StopTiming = false;
                lblTime.Text = _ShowTime + " 秒";
            }
        }

        public string ShowText
        {
            set { lblText.Text = value; }
        }

        /// <summary>剩余秒数</summary>
        public int ShowTime
        {
            get { return _ShowTime; }
        }

        public bool StopTiming
        {
            set { _StopTiming = value; }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The count stops at 0 instead of going negative, so callers can treat 0 as the
            // timeout state.
            if (_StopTiming || _ShowTime <= 0) return;
            _ShowTime--;
            lblTime.Text = _ShowTime + " 秒";
        }
    }
}
