/*
 * Presents a welcome dialog whose Yes and No buttons set the form's DialogResult to Yes or No. On
 * load, the caption comes from Global.Title and each text from Lang.LangSwitch, keyed by control
 * name.
 */
using CommTools;
using System;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 欢迎界面：是 继续启动，否 结束程序（MainForm1）；MainForm 在启动期间非模态显示它
    /// </summary>
    public partial class FrmInit : Form
    {
        public FrmInit()
        {
            InitializeComponent();
        }

        private void FrmInit_Load(object sender, EventArgs e)
        {
            Text = Global.Title;
            lblWelcome.Text = Lang.LangSwitch("lblWelcome");
            btnYes.Text = Lang.LangSwitch("btnYes");
            btnNo.Text = Lang.LangSwitch("btnNo");
        }

        protected override void SetVisibleCore(bool value)
        {
            // Showing first means the messages pumped below can paint the now-visible window.
            base.SetVisibleCore(value);
            //非模态显示时（MainForm 启动期间）界面线程一直忙，显示后先绘制一次
            if (value && !Modal)
                Application.DoEvents();
        }
    }
}
