using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Entry point; runs the main MDI form, whose Load shows the log-in form and makes the start-up checks.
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
            Application.Run(new fMain());
        }
    }
}
