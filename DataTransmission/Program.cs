using System;
using System.Windows.Forms;

namespace DataTransmission
{
    /// <summary>
    /// Entry point; runs the tray form on the single UI thread, so both timers and the download
    /// and upload jobs execute on that thread.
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
            Application.Run(new DataTransmission());
        }
    }
}
