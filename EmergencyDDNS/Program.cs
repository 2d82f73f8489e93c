using System;
using System.Windows.Forms;

namespace EmergencyDDNS
{
    /// <summary>
    /// Entry point; runs the tray form on the single UI thread, so all timer ticks and database
    /// calls below execute on that thread.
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
            Application.Run(new EmergencyDDNS());
        }
    }
}
