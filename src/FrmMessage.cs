/*
 * Displays caller-supplied text in a read-only box and saves its number to the configuration when
 * the form closes. Both public fields must be set before showing the form, since Load reads them
 * only once.
 */
using CommTools;
using System;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 最新消息：显示 message；关闭后把 messageNo 写入配置 MessageNo，同一条消息只显示一次
    /// </summary>
    public partial class FrmMessage : Form
    {
        /// <summary>
        /// 消息内容
        /// </summary>
        public string message;
        /// <summary>
        /// 消息编号（检查文件的第三项）
        /// </summary>
        public string messageNo;

        public FrmMessage()
        {
            InitializeComponent();
        }

        private void FrmMessage_Load(object sender, EventArgs e)
        {
            Text = Global.Title;
            txtMessage.Text = message;
            btnOK.Text = Lang.LangSwitch("btnOk");
        }

        private void FrmMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Fires however the form closes, including the title-bar close box.
            CommonTools.WriteConfig("MessageNo", messageNo);
        }
    }
}
