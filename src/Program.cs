/*
 * Starts the WinForms application on the main form.
 */
using System;
using System.Windows.Forms;

namespace Alnelin.Main
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：主窗体在未登录时自己打开登录窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
