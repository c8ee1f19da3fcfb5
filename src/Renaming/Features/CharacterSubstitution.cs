/*
 * Rewrites the base name of each MP3 file using the paired From and To characters, applies the
 * special-character replacement and keeps the .mp3 extension. One task runs per file. The task
 * that draws the last number also renames its file's directory by the same rules, right after its
 * own file rename. CharacterSubstitutionConfiguration carries the two strings the dialog collects.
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
            int cnt = 0;

            var files = FileSystem.GetMP3Files(RenamingConfiguration.Directory
                                              , RenamingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly
                                              , true)
                                                  .ToArray();

            await Task.WhenAll(files.Select(async (file) =>
            {
                // Interlocked numbers the tasks from 1 to files.Length in start order. The number
                // chooses the folder-renaming task and the progress percentage.
                int lcnt = Interlocked.Increment(ref cnt);
                try
                {
                    string filename = Path.Combine(Path.GetDirectoryName(file), RenamingConfiguration.SpecialCharactersReplace.ReplaceSpecialCharacters(ReplaceChars(Path.GetFileNameWithoutExtension(file), RenamingConfiguration.From, RenamingConfiguration.To)) + ".mp3");
                    await PerformRenameAsync(file, filename).ConfigureAwait(false);

                    // lcnt equals files.Length only for the task started last. The folder is that
                    // file's directory, kept in its parent, so with Subdirectories set it may be a
                    // subfolder.
                    if (RenamingConfiguration.RenameFolder && files.Length == lcnt /*last*/)
                    {
                        string foldername = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(file)), RenamingConfiguration.SpecialCharactersReplace.ReplaceSpecialCharacters(ReplaceChars(Path.GetFileName(Path.GetDirectoryName(file)), RenamingConfiguration.From, RenamingConfiguration.To)));
                        await PerformRenameAsync(Path.GetDirectoryName(file), foldername).ConfigureAwait(false);
                    }
                }
                catch (RenameFolderException)
                {
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming directory {0} .", Path.GetFileName(Path.GetDirectoryName(file)))).Wait();
                }
                catch (RenameException)
                {
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming file {0} .", Path.GetFileName(file))).Wait();
                }

                progress.Report(new WorkingUnitProgress(lcnt * 100.0 / files.Length));
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces each character of From by the character at the same position in To, or removes it when To is shorter.
        /// </summary>
        internal static String ReplaceChars(String s, String from, String to)
        {
            // Each replacement runs on the result of the previous ones, so output characters can
            // be replaced again: From "ab" with To "bc" turns "ab" into "bb" and then "cc". From
            // "a-" with To "b" turns "a-b" into "b-b" and then "bb". To characters past From's
            // length are ignored, and an empty From leaves s unchanged.
            var sb = new StringBuilder(s);
            for (int i = 0; i < from.Length; ++i)
                sb = sb.Replace(from[i].ToString(), i < to.Length ? to[i].ToString() : string.Empty);
            return sb.ToString();
        }
    }
}
