/*
 * Starts the Windows Forms app: sets logging from the saved NivelLog setting, runs frmMain until
 * it closes, then always shuts logging down.
 */
using System;
using System.Windows.Forms;
using SyraRel.Utils;

namespace SyraRel;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        // Must run before any window is created, or Windows Forms throws.
        Application.SetCompatibleTextRenderingDefault(false);
        AppLogging.Configure(Properties.Settings.Default.NivelLog);

        try
        {
            Application.Run(new frmMain());
        }
        finally
        {
            AppLogging.Shutdown();
        }
    }
}
