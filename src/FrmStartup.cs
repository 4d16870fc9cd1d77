/*
 * Displays a localized busy notice under the shared title during startup and forces one paint pass
 * whenever it is shown.
 */
using CommTools;
using System;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 启动中界面：MainForm1 启动期间非模态显示，启动完成后关闭
    /// </summary>
    public partial class FrmStartup : Form
    {
        public FrmStartup()
        {
            InitializeComponent();
        }

        private void FrmStartup_Load(object sender, EventArgs e)
        {
            Text = Global.Title;
            lblStartup.Text = Lang.LangSwitch("lblStartup");
        }

        protected override void SetVisibleCore(bool value)
        {
            // The pump must follow this call, because the window becomes visible only here.
            base.SetVisibleCore(value);
            //启动期间界面线程一直忙，显示后先绘制一次
            if (value)
                Application.DoEvents();
        }
    }
}
