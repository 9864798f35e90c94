/*
 * Builds the main form, applies any mode switches from the command line to it, then shows it.
 */
namespace MelviDor.A11013.ControllerConfigurator
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// "-master" shows the max cutoff voltage button, "-developer" shows the max currents
        /// uncapped.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm();
            // Whole arguments are matched ignoring case, so "-Master" counts but "-master=1" does
            // not; unknown arguments are ignored and repeats do no harm.
            for (int i = 0; i < args.Length; i++)
            {
                if (string.Compare(args[i], "-master", true) == 0)
                {
                    mainForm.MasterMode = true;
                }
                else if (string.Compare(args[i], "-developer", true) == 0)
                {
                    mainForm.DeveloperMode = true;
                }
            }
            // Runs only after every switch is applied, and returns when the form closes.
            Application.Run(mainForm);
        }
    }
}
