/*
 * Chooses the main window from Global.DevVer and runs the message loop until that window closes.
 */
using System;
using System.Windows.Forms;

namespace DrariLin
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：DevVer 3 启动 MainForm1，DevVer 2 启动 MainForm
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Mono 的 WCF 客户端在界面线程的同步上下文中调用时会偶尔等到超时
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm());
        }

        internal static Form CreateMainForm()
        {
            // Any DevVer other than 2, not only 3, gives MainForm1.
            return Global.DevVer == 2 ? (Form)new MainForm() : new MainForm1();
        }
    }
}
