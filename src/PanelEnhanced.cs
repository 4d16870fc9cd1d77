/*
 * Panel that paints in an off-screen buffer, to avoid flicker when its background redraws.
 */
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 双缓冲面板，背景图切换时不闪烁
    /// </summary>
    public class PanelEnhanced : Panel
    {
        public PanelEnhanced()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
