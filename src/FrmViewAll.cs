/*
 * Shows the text held in MSG, read-only, in the rtbMessage box.
 */
using System;
using System.Windows.Forms;
using CommTools;

namespace DrariLin
{
    /// <summary>
    /// 全览：以只读方式显示16进制编辑器的全部操作信息
    /// </summary>
    public partial class FrmViewAll : Form
    {
        /// <summary>
        /// 要显示的操作信息（RTF）
        /// </summary>
        public string MSG;

        public FrmViewAll()
        {
            InitializeComponent();
        }

        private void FrmViewAll_Load(object sender, EventArgs e)
        {
            this.Text = Lang.LangSwitch("FrmHexBox_btnViewAll");
            // MSG must be set before the form loads and must be valid RTF, because RichTextBox.Rtf
            // throws ArgumentException on other text.
            rtbMessage.Rtf = MSG;
        }
    }
}
