using System;
using System.Threading.Tasks;
using System.IO;
using ID3renamer.IO;
using ID3renamer.Common;
using ID3renamer.Core;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Renames the audio file and then a sibling ".cdg" file with the same base name, if one
    /// exists, to the matching new name.
    /// </summary>
    internal class BasicRenamingWithCDGFilesHandling : BasicRenaming
    {
        #region Private Fields

        const string CDGExtension = ".cdg";

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance of class <see cref="BasicRenamingWithCDGFilesHandling"/>.
        /// </summary>
        /// <param name="mp3FileConfiguration">File configuration are used during the reading of the file.</param>
        /// <param name="cdgConfiguration">Configuration that are used for renaming.</param>
        public BasicRenamingWithCDGFilesHandling(MP3FileConfiguration mp3FileConfiguration, BasicRenamingWithCDGFilesHandlingConfiguration cdgConfiguration)
            : base(mp3FileConfiguration, cdgConfiguration)
        {
        }

        #endregion

        protected async override Task PerformRenameAsync(string oldName, string newName)
        {
            // The audio file is renamed first. If that fails the exception propagates, and the
            // ".cdg" file is left untouched.
            await base.PerformRenameAsync(oldName, newName).ConfigureAwait(false);

            var oldCDGName = Path.ChangeExtension(oldName, CDGExtension);

            // The ".cdg" rename goes through the same base logic, so it asks for its own
            // confirmation and follows the same rewrite policy.
            if (File.Exists(oldCDGName))
            {
                await base.PerformRenameAsync(oldCDGName, Path.ChangeExtension(newName, CDGExtension)).ConfigureAwait(false);
            }
        }
    }
}
