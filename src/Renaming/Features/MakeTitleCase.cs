/*
 * Title-cases the base names of the MP3 files in the configured folder and, optionally, the name
 * of the folder holding them, without reading any tags. Each file gets its own task, which renames
 * the file and signals a shared countdown. The task numbered 1 waits for every signal before
 * renaming the folder. MakeTitleCaseConfiguration passes null for the special-character
 * replacement, since none is applied here.
 */
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.IO;
using ID3renamer.Threading;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ID3renamer.Renaming.Features
{
    class MakeTitleCaseConfiguration : BaseRenamingConfiguration
    {
        public MakeTitleCaseConfiguration(IMessageBoxes messageBoxes
                                        , String directory
                                        , Boolean subdirectories
                                        , Boolean confirmations
                                        , Boolean ignoreErrors
                                        , BaseRenamingConfiguration.RewritePolicy rewrite
                                        , Boolean renameFolder)
            : base(messageBoxes, directory, subdirectories, confirmations, ignoreErrors, rewrite, renameFolder, null)
        { }
    }

    class MakeTitleCase : BaseRenaming<MakeTitleCaseConfiguration>
    {
        public MakeTitleCase(MP3FileConfiguration mp3FileConfiguration, MakeTitleCaseConfiguration mtcConfiguration)
            : base(mp3FileConfiguration, mtcConfiguration)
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
                int taskNumber = Interlocked.Increment(ref started);
                var signaled = false;
                try
                {
                    // Only the base name is title-cased, and the extension is always written as
                    // .mp3.
                    string filename = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file).TitleCase() + ".mp3");
                    await PerformRenameAsync(file, filename).ConfigureAwait(false);

                    countdown.Signal();
                    signaled = true;

                    if (taskNumber == 1 /*first*/)
                    {
                        await countdown.WaitAsync().ConfigureAwait(false);

                        if (RenamingConfiguration.RenameFolder)
                        {
                            // The renamed folder is the directory of the file that drew number 1,
                            // so with Subdirectories set it can be a subfolder rather than
                            // Directory. Combining with its parent keeps it in place.
                            string foldername = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(file)), Path.GetFileName(Path.GetDirectoryName(file)).TitleCase());
                            await PerformRenameAsync(Path.GetDirectoryName(file), foldername).ConfigureAwait(false);
                        }
                    }
                }
                catch (RenameFolderException)
                {
                    // A failure costs only this file, and progress is still reported. The
                    // RenameFolderException handler must come before the RenameException handler,
                    // since RenameException is its base type. The countdown is kept balanced so the
                    // folder-renaming task is not left waiting forever.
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

                // The percentage follows finish order: the 4th of 10 tasks to finish reports 40.0.
                progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref done) * 100.0 / files.Length));
            })).ConfigureAwait(false);
        }
    }
}
