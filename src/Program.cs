/*
 * Starts the Windows Forms application: enables visual styles, makes controls default to GDI-based
 * TextRenderer drawing, then runs MainForm's message loop on the STA thread until that form
 * closes.
 */
using System;
using System.Windows.Forms;

using log4net;
using log4net.Config;

namespace EMIS4_Configurator
{
    static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
