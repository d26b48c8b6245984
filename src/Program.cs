/*
 * Reads command-line words that set debug options, then runs the main form.
 */
using System;
using System.Windows.Forms;

namespace simWaifu
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Each argument is compared case-sensitively with all three words: reset restores
            // default settings before the main form is created, and verbose also turns on error
            // logging.
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                if (arg.Equals("reset"))
                {
                    Properties.Settings.Default.Reset();
                }
                if (arg.Equals("debug"))
                {
                    DebugMessageHandler.bLogErrors = true;
                }
                if (arg.Equals("verbose"))
                {
                    DebugMessageHandler.bLogErrors = true;
                    DebugMessageHandler.bLogMessages = true;
                }
            }
            // Both calls must come before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
