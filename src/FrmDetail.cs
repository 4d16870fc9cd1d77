/*
 * Shows the selected item's adapter, wiring diagram, notes and editable name from Global, with
 * labels translated through Lang. The name is written back to Global.RepairPlace only when OK is
 * pressed.
 */
using CommTools;
using DrariLin.Interaction;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 所选项目的详细信息：适配器、接线图、注意事项，以及名称（ODO 保存名用 Global.RepairPlace）
    /// </summary>
    public partial class FrmDetail : Form
    {

        public FrmDetail()
        {
            InitializeComponent();
        }

        private void FrmDetail_Load(object sender, EventArgs e)
        {
            // Any failure, such as a null Global.Diagram in Path.Combine, is shown as a tip, and
            // the form stays open with the fields that were already set.
            try
            {
                this.Text = Lang.LangSwitch("FrmDetail_text");
                lblAdapter.Text = Lang.LangSwitch("lblAdapter");
                lblDiagram.Text = Lang.LangSwitch("lblDiagram");
                lblNotice.Text = Lang.LangSwitch("lblNotice");
                lblName.Text = Lang.LangSwitch("lblName");
                btnOK.Text = Lang.LangSwitch("btnOk");
                btnCancel.Text = Lang.LangSwitch("btnCancel");

                tbAdapter.Text = Global.Adapter;
                tbNotice.Text = Tools.GetNotes(Global.Notice);
                tbName.Text = Global.RepairPlace;

                // 接线图在程序目录 image\Diagram 下，文件不存在时留空
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image", "Diagram", Global.Diagram);
                // File.Exists also returns false when Global.Diagram is empty, because the path
                // then names the folder.
                if (File.Exists(file))
                    picDiagram.Image = Image.FromFile(file);
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Global.RepairPlace = tbName.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves Global.RepairPlace unchanged.
            DialogResult = DialogResult.Cancel;
        }
    }
}
