/*
 * Runs one of three modes chosen by the first argument and prints the outcome. The support mode
 * shows the support-days dialog and prints the choice the user made. The score mode shows the
 * score dialog and prints its web-opened and dismissed flags. The config mode fetches the remote
 * label config and prints every public field. A known command returns 0; anything else prints
 * usage to stderr and returns 2.
 */
using System;
using System.Windows.Forms;
using bo;

// Starts the dialogs as a caller would and prints what the user chose:
//   support DAYS | score SCORE URL [nodismiss] | config
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        // With no arguments the command is "", so the dispatch falls through to usage instead of
        // reading past the end of args.
        string command = args.Length > 0 ? args[0] : "";
        if (command == "support" && args.Length == 2)
        {
            // int.Parse throws on a non-numeric count and nothing catches it, so bad input ends
            // the process with an exception rather than exit code 2.
            using (var form = new ResultForm(int.Parse(args[1])))
            {
                // ShowDialog blocks until the dialog closes, so GetResult reads the final choice.
                form.ShowDialog();
                Console.WriteLine(form.GetResult());
            }
        }
        else if (command == "score" && args.Length >= 3)
        {
            // Only an exact fourth argument "nodismiss" hides the button; for example "score 30
            // URL x" still shows it.
            bool showDismissButton = !(args.Length > 3 && args[3] == "nodismiss");
            using (var form = new ScoreResultForm(int.Parse(args[1]), showDismissButton, args[2]))
            {
                form.ShowDialog();
                Console.WriteLine("IsWebOpened {0}", form.IsWebOpened());
                Console.WriteLine("IsDismissed {0}", form.IsDismissed());
            }
        }
        else if (command == "config")
        {
            LabelConfig c = new Backoffice().RemoteConfig();
            foreach (var field in typeof(LabelConfig).GetFields())
                Console.WriteLine("{0} {1}", field.Name, field.GetValue(c));
            Console.WriteLine("ShowSplash {0}", c.ShowSplash);
        }
        else
        {
            Console.Error.WriteLine("usage: Example.exe support DAYS | score SCORE URL [nodismiss] | config");
            return 2;
        }
        return 0;
    }
}
