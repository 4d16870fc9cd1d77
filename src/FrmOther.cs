/*
 * Holds the language choice and the two updater launches. Load localizes every caption and checks
 * the radio button for the current language. OK writes the choice to configuration and to
 * Lang.CH_EN and then closes; Cancel closes without changing either.
 */
using CommTools;
using System;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 其他：语言选择（确定后保存 Lang 配置并切换 Lang.CH_EN），软件更新，设备更新
    /// </summary>
    public partial class FrmOther : Form
    {
        public FrmOther()
        {
            InitializeComponent();
        }

        private void FrmOther_Load(object sender, EventArgs e)
        {
            Text = Lang.LangSwitch("btnOther");
            gbLang.Text = Lang.LangSwitch("gbLang");
            btnUpdateSoft.Text = Lang.LangSwitch("btnUpdateSoft");
            btnDeviceUpdate.Text = Lang.LangSwitch("btnDeviceUpdate");
            btnOK.Text = Lang.LangSwitch("btnOk");
            btnCancel.Text = Lang.LangSwitch("btnCancel");

            // Any value other than "EN" leaves Chinese checked.
            rbEN.Checked = Lang.CH_EN == "EN";
            rbCN.Checked = !rbEN.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string lang = rbEN.Checked ? "EN" : "CN";
            CommonTools.WriteConfig("Lang", lang);
            Lang.CH_EN = lang;
            Log.WriteLog("切换语言 " + lang);

            // btnOK has no DialogResult of its own, so the form closes only here, after the save.
            DialogResult = DialogResult.OK;
        }

        private void btnUpdateSoft_Click(object sender, EventArgs e)
        {
            //启动软件更新程序并结束本程序
            Tools.UpdateSoft();
        }

        private void btnDeviceUpdate_Click(object sender, EventArgs e)
        {
            //启动设备更新程序并结束本程序
            Tools.DeviceUpdate(true);
        }
    }
}
