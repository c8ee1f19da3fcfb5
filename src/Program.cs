using System;
using System.Windows.Forms;

namespace ID3renamer
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point; MainForm reads the folder argument itself through CommandLineArgumentsParser.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
