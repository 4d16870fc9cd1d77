/*
 * Runs an adapter firmware upgrade as a modal dialog. When the form is first shown and TaskType is
 * 1, UpgradeAdapter reads the packed file from LC_Data and passes its name and data to
 * SpOpera.UpgradeAdapter. The result becomes DialogResult, which closes the form. All of this runs
 * on the UI thread inside the Shown handler, so ShowProgress forces a repaint at each step.
 */
using System;
using System.Windows.Forms;
using CommTools;

namespace DrariLin
{
    /// <summary>
    /// 任务进度窗口。TaskType 1：用 AdapterFile（LC_Data 目录下的打包文件 LOCK_APP_XXXX.bin，与
    /// upgradeData.dat 同一格式）升级适配器，成功时 DialogResult 为 Yes，失败为 No
    /// </summary>
    public partial class FrmTaskProgressBar : Form
    {
        /// <summary>
        /// 任务类型：1 适配器升级
        /// </summary>
        public int TaskType;
        /// <summary>
        /// 适配器升级文件名（LC_Data 目录下）
        /// </summary>
        public string AdapterFile;

        public FrmTaskProgressBar()
        {
            InitializeComponent();
        }

        private void FrmTaskProgressBar_Shown(object sender, EventArgs e)
        {
            this.Text = Global.Title;
            if (TaskType == 1)
            {
                lblTip.Text = Lang.LangSwitch("AdapterNeedsUpgraded_TIP");
                // Setting DialogResult on a modal form closes it, so the dialog ends as soon as
                // the upgrade returns, whether it succeeded or not.
                DialogResult = UpgradeAdapter() ? DialogResult.Yes : DialogResult.No;
            }
        }

        /// <summary>
        /// 读出升级文件中的程序并写入适配器（目标板须已上电），进度条显示读文件与写入两步
        /// </summary>
        private bool UpgradeAdapter()
        {
            ShowProgress(0);
            string fileName;
            int address, length;
            byte[] data;
            if (!Tools.GetFileOne("LC_Data\\" + AdapterFile, out fileName, out address, out length, out data))
            {
                Log.WriteLog("适配器升级文件读取失败 " + AdapterFile);
                return false;
            }
            ShowProgress(50);
            // Only fileName and data go on to the adapter. The address and length read from the
            // file are not used here.
            RetMsg ret = SpOpera.UpgradeAdapter(fileName, data);
            Log.WriteLog("适配器升级 " + AdapterFile + " " + ret.ToString());
            // On failure the bar stays at 50 and the caller sees DialogResult.No.
            if (ret != RetMsg.OK)
                return false;
            ShowProgress(100);
            return true;
        }

        private void ShowProgress(int percent)
        {
            // The bar keeps its default range of 0 to 100, so the values 0, 50 and 100 used above
            // are all valid.
            pgBar.Value = percent;
            lblPercent.Text = percent.ToString() + "%";
            // Refresh paints at once. Without it the bar and label would not update while the UI
            // thread is busy with the upgrade.
            Refresh();
        }
    }
}
