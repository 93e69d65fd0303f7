using System;
using System.Windows.Forms;
using ObveZa.app;

namespace ObveZa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start(new CMonitor()));
        }

        /// <summary>
        /// Loads the settings and the meter list, builds the panel screen on the monitor and starts
        /// monitoring, which stops when the screen closes.
        /// </summary>
        internal static FShow_meter Start(CMonitor monitor)
        {
            Cinf.Load();
            FShow_meter form = new FShow_meter(monitor.stopMonitor, monitor.handExe);
            form.FormClosed += (s, e) => monitor.stopMonitor(true);
            monitor.Warm = form;
            monitor.Start();
            return form;
        }
    }
}
