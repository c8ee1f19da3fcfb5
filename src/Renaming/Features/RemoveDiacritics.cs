/*
 * Renames every MP3 file in the configured directory, and optionally its subdirectories, to its
 * name with diacritics removed and a lowercase .mp3 extension. All files run concurrently. The
 * task numbered 1 waits on a countdown until every file task has signaled, then may rename the
 * folder that holds its own file. Rename failures show an error box unless errors are ignored, and
 * each finished file reports progress.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ID3renamer.Core;
using ID3renamer.IO;
using ID3renamer.Threading;

namespace ID3renamer.Renaming.Features
{
    internal class RemoveDiacritics : BaseRenaming<RemoveDiacriticsConfiguration>
    {
        public RemoveDiacritics(MP3FileConfiguration mp3FileConfiguration, RemoveDiacriticsConfiguration rdConfiguration) : base(mp3FileConfiguration, rdConfiguration) {}

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            var started = 0;
            var done = 0;
            var files = FileSystem.GetMP3Files(RenamingConfiguration.Directory, RenamingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();
            // One signal is owed per file. With no files no task runs, and the await below
            // finishes at once.
            var countdown = new CountdownEventEx(files.Length);

            await Task.WhenAll(files.Select(async file =>
                {
                    // Interlocked numbering gives exactly one task the number 1, and only that
                    // task renames the folder.
                    var taskNumber = Interlocked.Increment(ref started);
                    // Records whether this task has already signaled, so a folder rename failure
                    // after the signal doesn't signal twice.
                    var signaled = false;
                    try
                    {
                        var newFileName = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file).RemoveDiacritics() + ".mp3");
                        await PerformRenameAsync(file, newFileName).ConfigureAwait(false);
                        countdown.Signal();
                        signaled = true;
                        if (taskNumber == 1)
                        {
                            // Waiting until every file is renamed keeps the files' paths valid
                            // while the renames run. Only the folder holding task 1's file is
                            // renamed, even when subdirectories are searched.
                            await countdown.WaitAsync().ConfigureAwait(false);
                            if (RenamingConfiguration.RenameFolder)
                            {
                                var newFolderName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(file)), Path.GetFileName(Path.GetDirectoryName(file)).RemoveDiacritics());
                                await PerformRenameAsync(Path.GetDirectoryName(file), newFolderName).ConfigureAwait(false);
                            }
                        }
                    }
                    catch (RenameFolderException)
                    {
                        if (!signaled) countdown.Signal();
                        if (!RenamingConfiguration.IgnoreErrors) RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming directory {0} .", Path.GetFileName(Path.GetDirectoryName(file)))).Wait();
                    }
                    catch (RenameException)
                    {
                        if (!signaled) countdown.Signal();
                        if (!RenamingConfiguration.IgnoreErrors) RenamingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Error occured during renaming file {0} .", Path.GetFileName(file))).Wait();
                    }
                    // Reports share of finished files, e.g. 3 of 12 gives 25.0.
                    progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref done) * 100.0 / files.Length));
                }))
                .ConfigureAwait(false);
        }
    }
}
