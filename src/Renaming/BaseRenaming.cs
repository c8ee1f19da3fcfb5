using System;
using System.Threading.Tasks;
using ID3renamer.Common;
using ID3renamer.IO;
using ID3renamer.Core;
using System.IO;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Base class for all renamings.
    /// </summary>
    /// <typeparam name="TConfiguration">Configuration type.</typeparam>
    internal abstract class BaseRenaming<TConfiguration> : WorkingUnit where TConfiguration : BaseRenamingConfiguration
    {
        #region Properties

        /// <summary>
        /// Gets configuration that is used for reading the files.
        /// </summary>
        protected MP3FileConfiguration MP3FileConfiguration
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets configuration that are used for processing.
        /// </summary>
        protected TConfiguration RenamingConfiguration
        {
            get;
            private set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance of class <see cref="BaseRenaming{TConfiguration}"/>.
        /// </summary>
        /// <param name="mp3FileConfiguration">File configuration are used during the reading of the file.</param>
        /// <param name="renamingConfiguration">Configuration that are used for renaming.</param>
        protected BaseRenaming(MP3FileConfiguration mp3FileConfiguration, TConfiguration renamingConfiguration)
        {
            MP3FileConfiguration = mp3FileConfiguration;
            RenamingConfiguration = renamingConfiguration;
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Compares audio length of given files.
        /// </summary>
        /// <param name="fileName1">Path to first file.</param>
        /// <param name="fileName2">Path to second file.</param>
        /// <returns>
        /// Returns a boolean value indicating if the audio lengths of the specified files are equal.
        /// </returns>
        protected async Task<bool> CompareAudioLengthAsync(string fileName1, string fileName2)
        {
            // Both files are read concurrently. If either read fails, the exception surfaces from
            // the await.
            Task<MP3File> file1Task = MP3File.ReadFromFileAsync(fileName1, MP3FileConfiguration);
            Task<MP3File> file2Task = MP3File.ReadFromFileAsync(fileName2, MP3FileConfiguration);

            await Task.WhenAll(file1Task, file2Task).ConfigureAwait(false);

            return file1Task.Result.Duration == file2Task.Result.Duration;
        }

        /// <summary>
        /// Performs a rename of the specified file.
        /// </summary>
        /// <param name="oldName">Old name of the file.</param>
        /// <param name="newName">New name of the file.</param>
        /// <returns>
        /// Returns asynchronous action.
        /// </returns>
        protected virtual async Task PerformRenameAsync(string oldName, string newName)
        {
            if (RenamingConfiguration.Confirmations)
            {
                if (await RenamingConfiguration.MessageBoxes.QuestionBoxAsync("Would you like to rename " + Path.GetFileName(oldName) + " to " + Path.GetFileName(newName) + " ?").ConfigureAwait(false))
                {
                    // The path is treated as a directory only when a directory exists there.
                    // Anything else, including a missing path, is renamed as a file.
                    if (!Directory.Exists(oldName))
                        await RenameFileAsync(oldName, newName).ConfigureAwait(false);
                    else
                        RenameDirectory(oldName, newName);
                }
            }
            else
            {
                if (!Directory.Exists(oldName))
                    await RenameFileAsync(oldName, newName).ConfigureAwait(false);
                else
                    RenameDirectory(oldName, newName);
            }
        }

        private async Task RenameFileAsync(string oldName, string newName)
        {
            try
            {
                // The duration comparison runs only under the audio-length policy, for MP3 files
                // whose target exists, so with the other policies the target file is never read.
                // Other files (.cdg) are overwritten under that policy as under RewriteAlways.
                bool rewriteAllowed = RenamingConfiguration.Rewrite == BaseRenamingConfiguration.RewritePolicy.RewriteAlways || (RenamingConfiguration.Rewrite == BaseRenamingConfiguration.RewritePolicy.RewriteOnlyIfAudioLengthEquals && (!(FileSystem.IsMP3File(oldName) || FileSystem.IsMP3File(newName)) || (File.Exists(newName) && await CompareAudioLengthAsync(oldName, newName))));

                FileSystem.RenameFile(oldName, newName, rewriteAllowed);
            }
            catch (Exception e)
            {
                // Every failure, including the duration read, is wrapped in RenameException so
                // callers can tell it apart from folder failures.
                throw new RenameException("Could not rename the file.", e);
            }
        }

        private void RenameDirectory(string oldName, string newName)
        {
            try
            {
                FileSystem.RenameDirectory(oldName, newName);
            }
            catch (Exception e)
            {
                throw new RenameFolderException("Could not rename the folder.", e);
            }
        }

        #endregion
    }
}
