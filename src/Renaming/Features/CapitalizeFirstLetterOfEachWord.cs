/*
 * Capitalizes the first letter of each whitespace-separated word in MP3 file names, and optionally
 * in a folder name, using options held by BaseRenaming. Execute gathers the files, reports
 * progress for each one, builds the new name with UpperCaseFirstLetter and passes the old and new
 * paths to PerformRename. A RenameException or RenameFolderException is shown in a message box
 * unless errors are ignored, and the loop then continues with the next file.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace ID3renamer.Renaming.Features
{
    class CapitalizeFirstLetterOfEachWord : BaseRenaming
    {
        public CapitalizeFirstLetterOfEachWord(
            string Directory, bool SubDirectories, 
            bool Confirmations, bool IgnoreErrors, 
            bool RewriteExisting, 
            bool RewriteExistingOnlyIfAudioLengthEquals,
            bool RenameFolder, SpecialChars SpecialCharsReplace)
            : base(Directory, SubDirectories, Confirmations, IgnoreErrors,
            RewriteExisting, RewriteExistingOnlyIfAudioLengthEquals, RenameFolder, SpecialCharsReplace)
        { }

        public override void Execute()
        {
            int count = 0;

            string[] Files = IO.FileSystem.GetMP3Files(_directory,
                (_subDirectories) ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly, true).ToArray();

            string newFileName;
            string newFolderName;
            
            foreach (string file in Files)
            {
                count++;
                // Reports the percentage done after this file. With 3 files it reports 33.3, 66.7
                // and 100. With no files the loop never runs, so nothing is divided by zero.
                OnProgressChanged(count * 100.0 / Files.Length, file);

                try
                {
                    // Only the name without its extension is transformed, and the extension is
                    // written back as ".mp3".
                    newFileName = Path.Combine(Path.GetDirectoryName(file), UpperCaseFirstLetter(Path.GetFileNameWithoutExtension(file)) + ".mp3");
                    PerformRename(file, newFileName);

                    // Runs once, after the last file, and renames only the folder holding that
                    // last file. If renaming that file threw, this folder step is skipped.
                    if (_renameFolder && Files.Length == count)
                    {
                        newFolderName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(file)), UpperCaseFirstLetter(Path.GetFileName(Path.GetDirectoryName(file))));
                        PerformRename(Path.GetDirectoryName(file), newFolderName);
                    }

                }
                catch (RenameFolderException)
                {
                    if (!_ignoreErrors)
                    {
                        MessageBoxes.ErrorBox(
                            string.Format("Error occured during renaming directory {0} .", Path.GetFileName(Path.GetDirectoryName(file))), new object[0]);                        
                    }
                }
                catch (RenameException)
                {
                    if (!_ignoreErrors)
                    {
                        MessageBoxes.ErrorBox(
                            string.Format("Error occured during renaming file {0} .", Path.GetFileName(file)), new object[0]);
                    }                    
                }               
            }
        }

        /// <summary>
        /// Uppercases the first character and every character that follows whitespace, and leaves
        /// all other characters as they are. For example, "my song-title" becomes "My Song-title",
        /// and "hELLO" stays "HELLO".
        /// </summary>
        protected string UpperCaseFirstLetter(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            StringBuilder sb = new StringBuilder(s);
            sb[0] = char.ToUpper(sb[0]);
            for (int i = 1; i < sb.Length; i++)
            {
                if (char.IsWhiteSpace(sb[i - 1]))
                {
                    sb[i] = char.ToUpper(sb[i]);
                }
            }
            return sb.ToString();
        }
    }
}
