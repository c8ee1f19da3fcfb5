/*
 * Rewrites the base name of each MP3 file using the paired From and To characters, applies the
 * special-character replacement and keeps the .mp3 extension. One task runs per file. The task
 * that draws the last number also renames its file's directory by the same rules, once every file
 * rename has signalled a shared countdown. CharacterSubstitutionConfiguration carries the two
 * strings the dialog collects.
 */
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.IO;
using ID3renamer.Threading;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ID3renamer.Renaming.Features
{
    class CharacterSubstitutionConfiguration : BaseRenamingConfiguration
    {
        public String From { get; private set; }
        public String To { get; private set; }

        public CharacterSubstitutionConfiguration(IMessageBoxes messageBoxes
                                                , String directory
                                                , Boolean subdirectories
                                                , Boolean confirmations
                                                , Boolean ignoreErrors
                                                , RewritePolicy rewrite
                                                , Boolean renameFolder
                                                , SpecialCharacters specialCharsReplace
                                                , string from
                                                , string to)
            : base(messageBoxes, directory, subdirectories, confirmations, ignoreErrors, rewrite, renameFolder, specialCharsReplace)
        {
            From = from;
            To = to;
        }
    }

    class CharacterSubstitution : BaseRenaming<CharacterSubstitutionConfiguration>
    {
        public CharacterSubstitution(MP3FileConfiguration mp3FileConfiguration, CharacterSubstitutionConfiguration chsConfiguration)
            : base(mp3FileConfiguration, chsConfiguration)
        { }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            int started = 0;
            int done = 0;

            var files = FileSystem.GetMP3Files(RenamingConfiguration.Directory
                                              , RenamingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly
                                              , true)
                                                  .ToArray();
            var countdown = new CountdownEventEx(files.Length);

            await Task.WhenAll(files.Select(async (file) =>
            {
                // Interlocked numbers the tasks from 1 to files.Length in start order. The number
                // chooses the folder-renaming task.
                int taskNumber = Interlocked.Increment(ref started);
                var signaled = false;
                try
                {
                    string filename = Path.Combine(Path.GetDirectoryName(file), RenamingConfiguration.SpecialCharactersReplace.ReplaceSpecialCharacters(ReplaceChars(Path.GetFileNameWithoutExtension(file), RenamingConfiguration.From, RenamingConfiguration.To)) + ".mp3");
                    await PerformRenameAsync(file, filename).ConfigureAwait(false);

                    countdown.Signal();
                    signaled = true;

                    // taskNumber equals files.Length only for the task started last, which waits for
                    // every file rename. The folder is that file's directory, kept in its parent,
                    // so with Subdirectories set it may be a subfolder.
                    if (RenamingConfiguration.RenameFolder && files.Length == taskNumber /*last*/)
                    {
                        await countdown.WaitAsync().ConfigureAwait(false);
                        string foldername = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(file)), RenamingConfiguration.SpecialCharactersReplace.ReplaceSpecialCharacters(ReplaceChars(Path.GetFileName(Path.GetDirectoryName(file)), RenamingConfiguration.From, RenamingConfiguration.To)));
                        await PerformRenameAsync(Path.GetDirectoryName(file), foldername).ConfigureAwait(false);
                    }
                }
                catch (RenameFolderException)
                {
                    if (!signaled) countdown.Signal();
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming directory {0} .", Path.GetFileName(Path.GetDirectoryName(file)))).Wait();
                }
                catch (RenameException)
                {
                    if (!signaled) countdown.Signal();
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming file {0} .", Path.GetFileName(file))).Wait();
                }

                progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref done) * 100.0 / files.Length));
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces each character of From by the character at the same position in To, or removes it when To is shorter.
        /// </summary>
        internal static String ReplaceChars(String s, String from, String to)
        {
            // Each character of s is mapped once, by its first place in From, so output characters
            // are not replaced again: From "ab" with To "bc" turns "ab" into "bc", and From "a-"
            // with To "b" turns "a-b" into "bb". To characters past From's length are ignored, an
            // empty From leaves s unchanged, and a null s gives empty text.
            var sb = new StringBuilder();
            foreach (char c in s ?? string.Empty)
            {
                int i = from.IndexOf(c);
                sb.Append(i < 0 ? c.ToString() : i < to.Length ? to[i].ToString() : string.Empty);
            }
            return sb.ToString();
        }
    }
}
