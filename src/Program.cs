/*
 * Sets up WinForms, runs the start-up steps in a fixed order, then shows the main form. The
 * database step runs first, then GlobalManager, then CustomTimerManager. All three finish before
 * MainForm reads the timer fields.
 */
using System;
using System.Windows.Forms;
using Fpi.Log;
using Fpi.Util.Interfaces.Initialize;
using TOFMS.BuessinessApp;
using TOFMS.DBApp;

namespace TOFMS
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Initialize();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Runs each start-up part in order; a part that fails is logged and the next one runs.
        /// </summary>
        public static void Initialize()
        {
            // The parts are delegates, so each object is created or fetched inside the try. A
            // constructor that throws is therefore caught too.
            Func<IInitialization>[] parts = { () => new DbCreator(), GlobalManager.GetInstance, CustomTimerManager.GetInstance };
            foreach (Func<IInitialization> part in parts)
            {
                try
                {
                    part().Initialize();
                }
                catch (Exception ex)
                {
                    // Only the message is logged. Start-up continues and the main form still
                    // opens.
                    LogUtil.Error("Initialize", ex.Message);
                }
            }
        }
    }
}
