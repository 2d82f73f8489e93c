using System;
using System.Windows.Forms;

namespace ZenviTraAutoBackup
{
    /// <summary>
    /// Entry point; runs the tray form on the single UI thread, so all timer ticks, backups and
    /// DDNS updates execute on that thread.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ZenviTraAutoBackup());
        }
    }
}
