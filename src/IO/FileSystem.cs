/*
 * Lists the MP3 files of a directory, optionally with all its subdirectories, and renames files
 * and directories. GetMP3Files queries each directory's top level through FindMP3Files, chains
 * those lazy queries and sorts the combined result by the current culture. RenameDirectory and
 * RenameFile first use ExistsAndDiffers to decide whether the target really is another entry. Path
 * comparisons are case-insensitive, because IsHereCaseSensitive returns false for every directory.
 * A directory rename passes through a random name ending in CustomTempSuffix, and IsOwnTemp
 * recognises such names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ID3renamer.IO
{
    internal static class FileSystem
    {
        /// <summary>
        /// 0x10000 is 65536 bytes (64 KiB).
        /// </summary>
        public const int FileStreamDefaultBuffer = 0x10000;
        public const string FullMP3FileExtension = ".mp3";

        /// <summary>
        /// Appended to random temporary directory names; IsOwnTemp matches names that end this way.
        /// </summary>
        private const string CustomTempSuffix = ".renamer";

        /// <summary>
        /// skipInaccessibleDirs decides whether an UnauthorizedAccessException is swallowed or
        /// rethrown, both for single directories and for the subdirectory walk.
        /// </summary>
        public static IEnumerable<string> GetMP3Files(string path, SearchOption searchOption, bool skipInaccessibleDirs)
        {
            IEnumerable<string> mp3Files = FindMP3Files(path, skipInaccessibleDirs);
            if (searchOption == SearchOption.AllDirectories)
            {
                try
                {
                    // The walk already recurses, so each directory found contributes only its own
                    // top-level files. If a directory cannot be read, the exception ends the walk,
                    // and the files collected up to that point are kept when skipping is allowed.
                    foreach (string dir in Directory.EnumerateDirectories(path, "*", SearchOption.AllDirectories))
                    {
                        mp3Files = mp3Files.Concat(FindMP3Files(dir, skipInaccessibleDirs));
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    if (!skipInaccessibleDirs) { throw; }
                }
            }

            // Sorting gives a stable, culture-aware order no matter which directory each file came
            // from.
            return mp3Files.OrderBy(f => f, StringComparer.CurrentCulture);
        }

        public static void RenameDirectory(string oldName, string newName)
        {
            // A target that exists is an error only when it is another entry. A name that differs
            // only in case counts as the same entry, so a case-only rename is let through.
            if (ExistsAndDiffers(Directory.Exists, oldName, newName))
            {
                throw new IOException("New directory already exists.");
            }
            // The temporary name is made in the parent of the old directory, so both moves stay
            // within the same parent.
            string tempName = GetRandomUniqueFileOrDirectoryName(Path.GetDirectoryName(oldName));
            // rename used temporary
            Directory.Move(oldName, tempName);
            // after that rename to new name
            Directory.Move(tempName, newName);
        }

        public static void RenameFile(string oldName, string newName, bool overwrite)
        {
            // The old file is deleted only when the target exists, is a different entry and
            // overwrite is set. If the target exists and overwrite is false, the File.Move below
            // fails instead.
            if (ExistsAndDiffers(File.Exists, oldName, newName) & overwrite)
            {
                File.Delete(newName);
            }

            File.Move(oldName, newName);
        }

        public static string CreateRelativePath(string fullPath, string basePath)
        {
            // Replace removes every occurrence of basePath, not only a leading one, and compares
            // case-sensitively. For example, "C:\Music\a\b.mp3" with base "C:\Music" becomes
            // "\a\b.mp3" and then "a\b.mp3".
            return fullPath.Replace(basePath, string.Empty).TrimStart(new char[] { Path.DirectorySeparatorChar });
        }

        public static bool IsHereCaseSensitive(string directory)
        {
            // Returns false for every directory, so StringComparisonInHere always yields
            // CurrentCultureIgnoreCase.
            return false;
        }

        public static StringComparison StringComparisonInHere(string directory)
        {
            return IsHereCaseSensitive(directory) ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
        }

        public static bool IsOwnTemp(string path)
        {
            // The pattern is eight word characters, a dot, three word characters and the suffix,
            // the shape of a Path.GetRandomFileName name plus CustomTempSuffix. It is not
            // anchored, so it matches anywhere in the path.
            return Regex.IsMatch(path, "\\w{8}\\.\\w{3}\\" + CustomTempSuffix);
        }

        public static bool IsMP3File(string file)
        {
            return file.EndsWith(FullMP3FileExtension, StringComparison.InvariantCultureIgnoreCase);
        }

        private static IEnumerable<string> FindMP3Files(string path, bool skipInaccessibleDirs)
        {
            try
            {
                // A "*.mp3" mask is case-sensitive under Mono, so every file is listed and the
                // exact, case-insensitive ".mp3" ending decides.
                return Directory.EnumerateFiles(path, "*", SearchOption.TopDirectoryOnly).Where(f => IsMP3File(f));
            }
            catch (UnauthorizedAccessException)
            {
                if (skipInaccessibleDirs) { return Enumerable.Empty<string>(); }
                throw;
            }
        }

        private static string GetRandomUniqueFileOrDirectoryName(string dirBase)
        {
            string newFileName;

            do
            {
                // Path.GetRandomFileName yields an 8.3 random name. The loop retries until no
                // directory by that name exists.
                newFileName = Path.Combine(dirBase, string.Format("{0}{1}", Path.GetRandomFileName(), CustomTempSuffix));
            } while (Directory.Exists(newFileName));

            return newFileName;
        }

        private static bool ExistsAndDiffers(Func<string, bool> existsFunction, string oldName, string newName)
        {
            // Uses the case rule of the target's parent directory, so "A.mp3" and "a.mp3" count as
            // equal here.
            return existsFunction.Invoke(newName) && !oldName.Equals(newName, StringComparisonInHere(Path.GetDirectoryName(newName)));
        }
    }
}
