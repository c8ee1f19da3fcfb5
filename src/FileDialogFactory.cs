/*
 * Builds open and save file dialogs that start in a given folder, with both sharing one generic
 * setup step that sets the common defaults.
 */
using System.Windows.Forms;

namespace ID3renamer
{
    internal static class FileDialogFactory
    {
        private static T CreateDefaultFileDialog<T>() where T : FileDialog, new()
        {
            var fileDialog = new T();
            // Makes the dialog put back the process's current directory when it closes, so
            // browsing cannot change relative paths elsewhere.
            fileDialog.RestoreDirectory = true;
            return fileDialog;
        }

        public static OpenFileDialog OpenFileDialog(string initialDirectory)
        {
            var fileDialog = CreateDefaultFileDialog<OpenFileDialog>();
            fileDialog.InitialDirectory = initialDirectory;
            return fileDialog;
        }

        public static SaveFileDialog SaveFileDialog(string initialDirectory)
        {
            var fileDialog = CreateDefaultFileDialog<SaveFileDialog>();
            fileDialog.InitialDirectory = initialDirectory;
            return fileDialog;
        }
    }
}
