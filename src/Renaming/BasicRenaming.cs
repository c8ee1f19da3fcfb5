/*
 * Builds a new name for each MP3 file in the configured folder by expanding %Name placeholders in
 * the user formula, renames the files concurrently and, if asked, renames the folder from a second
 * formula. ExecuteAsync starts one task per file. Each task reads the tags, calls MakeFilename and
 * PerformRenameAsync, and signals a shared countdown. MakeFilename runs fixed passes that each
 * feed a queue of placeholder and value pairs to DoReplaces, which hands every pair to
 * DoReplaceIfValuePresentAndNeeded. A null result anywhere leaves that file unrenamed.
 */
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.IO;
using ID3renamer.Threading;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace ID3renamer.Renaming
{
    class BasicRenaming : BaseRenaming<BasicRenamingConfiguration>
    {
        public BasicRenaming(MP3FileConfiguration mp3FileConfiguration, BasicRenamingConfiguration brConfiguration)
            : base(mp3FileConfiguration, brConfiguration)
        { }

        #region OverrideMethods

        /// <summary>
        /// Every file gets its own task. A caught tag or rename error costs only that file, while
        /// any other exception escapes and faults the returned task. With no files, nothing is
        /// renamed and no progress is reported.
        /// </summary>
        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            int started = 0;
            int done = 0;

            // Materialised once so files.Length stays fixed for the countdown and the progress
            // percentages.
            var files = FileSystem.GetMP3Files(RenamingConfiguration.Directory
                                              , RenamingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly
                                              , true)
                                                  .ToArray();
            // Shared by all tasks. Each task signals once, success or failure, and
            // the task numbered 1 waits for all files.Length signals before touching the folder,
            // so the files inside are renamed first.
            var countdown = new CountdownEventEx(files.Length);

            await Task.WhenAll(files.Select(async (file) =>
            {
                // Interlocked gives each task a distinct number from 1 to files.Length in the
                // order the tasks start. The number picks the folder-renaming task.
                int taskNumber = Interlocked.Increment(ref started);
                var signaled = false;
                try
                {
                    var mf = await MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false);

                    var filename = MakeFilename(RenamingConfiguration.Formula, file, mf);
                    // Null means a needed value was blank under IgnoreBlanks, so this file keeps
                    // its name but still signals the countdown.
                    if (filename != null)
                    {
                        // Special characters are replaced before .mp3 is appended, so the
                        // extension dot is never passed to the replacement, and the file stays in
                        // its own directory.
                        filename = Path.Combine(Path.GetDirectoryName(file), RenamingConfiguration.SpecialCharactersReplace.ReplaceSpecialCharacters(filename) + ".mp3");
                        await PerformRenameAsync(file, filename).ConfigureAwait(false);
                    }

                    countdown.Signal();
                    signaled = true;

                    if (taskNumber == 1 /*first*/)
                    {
                        await countdown.WaitAsync().ConfigureAwait(false);

                        if (RenamingConfiguration.RenameFolder)
                        {
                            // The folder formula is expanded with this task's file and tags. Tag
                            // placeholders therefore come from whichever file drew number 1, and
                            // %OriginalName gives that file's base name.
                            var folderName = MakeFilename(RenamingConfiguration.FolderFormula, file, mf);
                            if (folderName != null)
                            {
                                // The new name is combined with the parent of Directory, so the
                                // folder stays in place: C:\Music\Old with the name New becomes
                                // C:\Music\New.
                                folderName = Path.Combine(Path.GetDirectoryName(RenamingConfiguration.Directory), RenamingConfiguration.SpecialCharactersReplace.ReplaceSpecialCharacters(folderName));
                                await PerformRenameAsync(RenamingConfiguration.Directory, folderName).ConfigureAwait(false);
                            }
                        }
                    }

                }
                catch (ReadingFileException)
                {
                    // TagNotFoundException and RenameFolderException derive from RenameException,
                    // so C# requires their handlers to come before the RenameException handler.
                    // Wait blocks this task until the error box is done.
                    if (!signaled) countdown.Signal();
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Could not read the file {0} .", Path.GetFileName(file))).Wait();
                }
                catch (TagNotFoundException)
                {
                    if (!signaled) countdown.Signal();
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("No tag found in {0} .", Path.GetFileName(file))).Wait();
                }
                catch (RenameFolderException)
                {
                    if (!signaled) countdown.Signal();
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming directory {0} .", Path.GetFileName(RenamingConfiguration.Directory))).Wait();
                }
                catch (RenameException)
                {
                    if (!signaled) countdown.Signal();
                    if (!RenamingConfiguration.IgnoreErrors)
                        RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming file {0} .", Path.GetFileName(file))).Wait();
                }

                // Reported even after a caught error. The value follows finish order, so with 8
                // files the second task to finish reports 25.0.
                progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref done) * 100.0 / files.Length));
            })).ConfigureAwait(false);
        }
        #endregion

        #region Make Formula

        /// <summary>
        /// Expands formula for one file, or returns null when a required value is blank. The
        /// original-name pass runs first, so placeholders inside the original name are expanded
        /// again by the tag pass, while tag values are never scanned for %OriginalName. A null from
        /// the first pass still reaches the tag check below.
        /// </summary>
        private String MakeFilename(String formula, String filename, MP3File mf)
        {
            // Order is important!
            formula = MakeFilename_FileNamesOrFolders(formula, filename);
            formula = MakeFilename_FileInfos(formula, mf);

            // ID3v2 wins when it is enabled and present, and ID3v1 serves only as the fallback.
            // With neither, the exception reaches ExecuteAsync, which reports it for this file.
            if (RenamingConfiguration.Tags.HasFlag(TagsUsage.ID3v2) && mf.ID3v2.Exists)
                formula = MakeFilename_ID3v2(formula, mf);
            else if (RenamingConfiguration.Tags.HasFlag(TagsUsage.ID3v1) && mf.ID3v1.Exists) // Fallback!
                formula = MakeFilename_ID3v1(formula, mf);
            else // No tag found in the file
                throw new TagNotFoundException("No tag found in the file.");

            return formula;
        }

        /// <summary>
        /// Replaces every %variable in s with value in one pass, so "%Title - %Title" gets the
        /// title twice, and a value holding the placeholder text stays literal. The \b keeps
        /// %Track from matching inside %TrackTotal, and %Album from matching inside %AlbumArtist.
        /// Returns null only when the placeholder is present, value is blank and IgnoreBlanks is
        /// set.
        /// </summary>
        private String DoReplaceIfValuePresentAndNeeded(String s, string variable, string value)
        {
            var matcherPattern = String.Format("%{0}\\b", variable);
            if (Regex.Match(s, matcherPattern).Success)
            {
                if (RenamingConfiguration.IgnoreBlanks && String.IsNullOrWhiteSpace(value))
                    return null;
                // Null becomes empty text, and $ is doubled because Replace treats $ as a group
                // reference, so a title such as $5 stays literal.
                s = Regex.Replace(s, matcherPattern, (value ?? String.Empty).Replace("$", "$$"));
            }
            return s;
        }

        /// <summary>
        /// Consumes the queue in enqueue order, calling each getter once, and stops at the first
        /// null so the remaining pairs are skipped.
        /// </summary>
        private string DoReplaces(string formula, System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<string, Func<string>>> changes)
        {
            while (changes.Any())
            {
                var c = changes.Dequeue();
                var candidate = DoReplaceIfValuePresentAndNeeded(formula, c.Key, c.Value());
                if (candidate == null)
                    return null;
                else
                    formula = candidate;
            }
            return formula;
        }

        private String MakeFilename_ID3v2(String formula, MP3File mf)
        {
            if (formula == null) return null;

            var changes = new System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<string, Func<string>>>();

            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Artist", () => mf.ID3v2.Artist));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Album", () => mf.ID3v2.Album));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Title", () => mf.ID3v2.Title));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Track", () =>
            {
                return mf.ID3v2.TrackTrack.TrackPadding(RenamingConfiguration.TrimLeftPaddingZerosInTrack, RenamingConfiguration.PaddingZerosCountForFixedLength);
            }));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Year", () => mf.ID3v2.Year));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Genre", () => mf.ID3v2.Genre));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Comment", () => mf.ID3v2.Comment));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Composer", () => mf.ID3v2.Composer));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Copyright", () => mf.ID3v2.Copyright));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Link", () => mf.ID3v2.Link));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Language", () => mf.ID3v2.Language));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Encoder", () => mf.ID3v2.Encoder));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("DiscNumber", () => mf.ID3v2.DiscNumberDiscNumber));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("AlbumArtist", () => mf.ID3v2.AlbumArtist));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("TrackTotal", () => mf.ID3v2.TrackTotal));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("DiscNumberTotal", () => mf.ID3v2.DiscNumberTotal));

            return DoReplaces(formula, changes);
        }

        private String MakeFilename_ID3v1(String formula, MP3File mf)
        {
            if (formula == null) return null;

            var changes = new System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<string, Func<string>>>();

            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Artist", () => mf.ID3v1.Artist));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Album", () => mf.ID3v1.Album));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Title", () => mf.ID3v1.Title));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Track", () =>
            {
                return mf.ID3v1.Track.ToString().TrackPadding(RenamingConfiguration.TrimLeftPaddingZerosInTrack, RenamingConfiguration.PaddingZerosCountForFixedLength);
            }));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Year", () => mf.ID3v1.Year));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Genre", () => mf.ID3v1.GenreName));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Comment", () => mf.ID3v1.Comment));
            // ID3v1 has no field for these placeholders, so they yield null. With IgnoreBlanks
            // set, a formula using any of them skips the file on the ID3v1 fallback; otherwise
            // they expand to empty text.
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Composer", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Copyright", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Link", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Language", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("Encoder", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("DiscNumber", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("AlbumArtist", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("TrackTotal", () => null));
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("DiscNumberTotal", () => null));

            return DoReplaces(formula, changes);
        }

        private String MakeFilename_FileInfos(String formula, MP3File mf)
        {
            // The formula is returned unchanged, and null stays null.
            if (formula == null) return null;

            return formula;
        }

        private String MakeFilename_FileNamesOrFolders(String formula, string fileName)
        {
            if (formula == null) return null;

            var changes = new System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<string, Func<string>>>();
            // Directory.Exists is checked once, here. A file path gives its name without
            // extension, so C:\a\Song.mp3 gives Song. An existing directory path gives the name of
            // its parent, so C:\a\b gives a.
            changes.Enqueue(new System.Collections.Generic.KeyValuePair<string, Func<string>>("OriginalName", Directory.Exists(fileName)
                        ? new Func<string>(() => Path.GetFileName(Path.GetDirectoryName(fileName)))
                        : new Func<string>(() => Path.GetFileNameWithoutExtension(fileName))));

            return DoReplaces(formula, changes);
        }

        #endregion
    }
}
