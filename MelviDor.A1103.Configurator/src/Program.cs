/*
 * Entry point: a lone help argument shows a usage box and exits; otherwise the main form is built
 * from the arguments, set up by -t and -master switches, and run on an STA thread.
 */
namespace MelviDor.A1103.Configurator
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                // Help is recognised only as the sole argument.
                if (
                    args[0] == "?"
                    ||
                    args[0] == @"\?"
                    ||
                    args[0] == "/?"
                )
                {
                    System.Text.StringBuilder usage = new System.Text.StringBuilder();
                    usage.AppendLine("Usage:");
                    usage.AppendLine("<progname> [param] [param]");
                    usage.AppendLine("\tparameters:");
                    usage.AppendLine("\t\t-t<logging interval in ms>");
                    usage.AppendLine("\tConfigurator.exe -t1500");
                    MessageBox.Show(usage.ToString(), "Command parameters");
                    return; 
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain formMain = new FormMain(args);
            // Switches are applied after construction but before Application.Run, so a repeated -t
            // overwrites earlier ones.
            for (int i = 0; i < args.Length; i++)
            {
                // A case-insensitive prefix match: -t1500 sets 1500 ms, and a non-numeric rest
                // makes Convert.ToInt32 throw.
                if (string.Compare(args[i], 0, "-t", 0, 2, true) == 0)
                {
                    formMain.LoggingInterval = Convert.ToInt32(args[i].Substring(2));
                }
                else if (string.Compare(args[i], "-master", true) == 0)
                {
                    // -master must match whole, ignoring case.
                    formMain.MasterMode = true;
                }
            }
            Application.Run(formMain);
        }
    }
}
