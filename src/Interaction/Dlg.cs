/*
 * Wraps MessageBox so that every tip and question uses Global.Title as its caption. The owner
 * overloads make the box modal to that window.
 */
using System.Windows.Forms;

namespace DrariLin.Interaction
{
    /// <summary>
    /// 提示对话框
    /// </summary>
    public static class Dlg
    {
        public static void ShowTips(string msg)
        {
            MessageBox.Show(msg, Global.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowTips(IWin32Window owner, string msg)
        {
            MessageBox.Show(owner, msg, Global.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult YesOrNoTips(string msg)
        {
            // Returns only DialogResult.Yes or DialogResult.No, so callers can test for Yes alone.
            return MessageBox.Show(msg, Global.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult YesOrNoTips(IWin32Window owner, string msg)
        {
            return MessageBox.Show(owner, msg, Global.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
