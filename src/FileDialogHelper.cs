/*
 * Creates open and save file dialogs that share one default setup: a generic factory builds the
 * dialog and turns on RestoreDirectory, then each public method sets the starting folder.
 */
using System.Windows.Forms;

namespace ID3renamer
{
    internal static class FileDialogHelper
    {
        private static T CreateDefaultFileDialog<T>()
            where T : FileDialog, new()
        {
            T dialog = new T();
            // Puts the process's current directory back after the dialog closes, so browsing to
            // another folder does not change how relative paths resolve elsewhere.
            dialog.RestoreDirectory = true;
            return dialog;
        }

        public static OpenFileDialog OpenFileDialog(string initialDirectory)
        {
            OpenFileDialog dialog = CreateDefaultFileDialog<OpenFileDialog>();
            dialog.InitialDirectory = initialDirectory;
            return dialog;
        }

        public static SaveFileDialog SaveFileDialog(string initialDirectory)
        {
            SaveFileDialog dialog = CreateDefaultFileDialog<SaveFileDialog>();
            dialog.InitialDirectory = initialDirectory;
            return dialog;
        }
    }
}
