using System;
using System.Windows.Forms;
using CommTools;

namespace DrariLin
{
    /// <summary>
    /// 分区擦除：选择 EEPROM 分区大小 EP（单位 256 字节），DFLASH 分区值 DF 由 Tools.GetDF(EP) 得出
    /// </summary>
    public partial class FrmPartion : Form
    {
        /// <summary>
        /// EEPROM 分区大小，单位 256 字节（1-16，即 256-4096 字节）
        /// </summary>
        public uint EP;
        /// <summary>
        /// 与 EP 对应的 DFLASH 分区值
        /// </summary>
        public uint DF;

        public FrmPartion()
        {
            InitializeComponent();
        }

        private void FrmPartion_Load(object sender, EventArgs e)
        {
            this.Text = Lang.LangSwitch("btnErase_Partition");
            btnOK.Text = Lang.LangSwitch("btnOk");
            btnCancel.Text = Lang.LangSwitch("btnCancel");
            nudEP_ValueChanged(nudEP, EventArgs.Empty);
        }

        private void nudEP_ValueChanged(object sender, EventArgs e)
        {
            EP = (uint)nudEP.Value;
            DF = Tools.GetDF(EP);
            lblEPSize.Text = (EP * 256).ToString() + " Byte";
            lblDFValue.Text = DF.ToString();
        }
    }
}
