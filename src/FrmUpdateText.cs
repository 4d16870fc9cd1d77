/*
 * Shows a software update note. OK and Cancel carry designer-set DialogResult values, and Enter
 * and Esc map to them through AcceptButton and CancelButton.
 */
using CommTools;
using System;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 软件更新提示：显示新版本说明，确定 开始更新（DialogResult.OK），取消 不更新
    /// </summary>
    public partial class FrmUpdateText : Form
    {
        private readonly string tipContent;

        public FrmUpdateText(string tipContent)
        {
            InitializeComponent();
            this.tipContent = tipContent;
        }

        private void FrmUpdateText_Load(object sender, EventArgs e)
        {
            Text = Global.Title;
            // The text is applied at Load and replaces the designer's placeholder text.
            lblContent.Text = tipContent;
            btnOK.Text = Lang.LangSwitch("btnOk");
            btnCancel.Text = Lang.LangSwitch("btnCancel");
        }
    }
}
