using System;
using System.Collections.Generic;
using System.IO;

namespace ID3renamer
{
    // A support-class for searching files and renaming directories
    class MyIO
    {
        /// <summary>
        /// Creates a list with all the files within a folder (and 0 or 1 sub-folders depending on
        /// the enumeration search-option) that match a certain search-pattern. The search-pattern
        /// specified in the declaration shows all *.mp3 files in the folder and its sub-folders.
        /// Some system folders (i.e. "System Volume Information") will not be read and (if forced)
        /// an empty array will be returned. If the folder is completely inaccessible an empty
        /// array will be returned.
        /// </summary>
        /// <param name="path">The folder that shall be searched</param>
        /// <param name="searchOption">Limit the search to the main folder or to all sub-folders</param>
        /// <param name="skipInaccessibleDirs">Should the method rather create an empty array or throw an exception?</param>
        public static string[] GetFiles(string path, SearchOption searchOption, bool skipInaccessibleDirs)
        {
            List<string> iResult = new List<string>();
            List<string> iDirs = new List<string>();
            iDirs.Add(path);

            for (int i = 0; i < iDirs.Count; i++)         // Use .Count to get new items while looping
            {
                try
                {
                    if (searchOption == SearchOption.AllDirectories)
                    {
                        iDirs.AddRange(Directory.GetDirectories(iDirs[i], "*", SearchOption.TopDirectoryOnly));
                    }
                    // Remove longer extensions from list (a.mp3x) - wrong file-extensions are retrieved by the string-matching search (3-char extension pattern)
                    iResult.AddRange(new List<string>(Directory.GetFiles(iDirs[i], "*.mp3", SearchOption.TopDirectoryOnly)).FindAll(delegate(string s) { return s.EndsWith(".mp3", StringComparison.InvariantCultureIgnoreCase); }));
                }
                catch (UnauthorizedAccessException)
                {
                    if (skipInaccessibleDirs == false)
                    {
                        throw;
                    }
                }
            }

            iResult.Sort(delegate(String s1, String s2) { return String.Compare(s1, s2, StringComparison.CurrentCulture); });

            return iResult.ToArray();
        }

        /// <summary>
        /// Support-class to mimic .NET 1.1 behaviour (allows renaming of folders into a different cases,
        /// i.e. in "folder" to "Folder" it fails because both are technically equal)
        /// </summary>
        /// <param name="oldName">Old name of the folder</param>
        /// <param name="newName">New name of the folder</param>
        public static void RenameDirectory(string oldName, string newName)
        {
            if (!String.Equals(oldName, newName, StringComparison.Ordinal) && String.Equals(oldName, newName, StringComparison.OrdinalIgnoreCase))
            {
                string tempName = oldName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + "_" + Guid.NewGuid().ToString("N");
                Directory.Move(oldName, tempName);
                Directory.Move(tempName, newName);
                return;
            }
            Directory.Move(oldName, newName);
        }
    }
}
