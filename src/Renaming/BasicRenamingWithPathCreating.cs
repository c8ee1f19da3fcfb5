using System;
using System.Threading.Tasks;
using System.IO;
using ID3renamer.IO;
using ID3renamer.Common;
using ID3renamer.Core;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Renaming that first creates the target's parent directories, so a formula can produce nested
    /// folder paths.
    /// </summary>
    internal class BasicRenamingWithPathCreating : BasicRenaming
    {
        #region Constructor

        /// <summary>
        /// Initializes new instance of class <see cref="BasicRenamingWithPathCreating"/>.
        /// </summary>
        /// <param name="mp3FileConfiguration">File configuration are used during the reading of the file.</param>
        /// <param name="rwpConfiguration">Configuration that are used for renaming.</param>
        public BasicRenamingWithPathCreating(MP3FileConfiguration mp3FileConfiguration, BasicRenamingWithPathCreatingConfiguration rwpConfiguration)
            : base(mp3FileConfiguration, rwpConfiguration)
        {
            // Mapping these characters to the platform's directory separator turns separators in
            // tag values into path separators for subfolders. This changes the passed
            // configuration object itself.
            rwpConfiguration.SpecialCharactersReplace.Backslash = Path.DirectorySeparatorChar.ToString();
            rwpConfiguration.SpecialCharactersReplace.Slash = Path.DirectorySeparatorChar.ToString();
            rwpConfiguration.SpecialCharactersReplace.Colon = Path.DirectorySeparatorChar.ToString();
        }

        #endregion

        protected override Task PerformRenameAsync(string oldName, string newName)
        {
            try
            {
                // CreateDirectory does nothing when the directory already exists. A target without
                // a directory part makes GetDirectoryName return null, and the call then fails
                // with the wrapped exception.
                Directory.CreateDirectory(Path.GetDirectoryName(newName));
            }
            catch (Exception e)
            {
                throw new CreateDirectoryDuringRenameException("Could not create the specified directory during BasicRenamingWithPathCreating", e);
            }

            // The directory is created before any confirmation is shown, so it remains even when
            // the user declines the rename.
            return base.PerformRenameAsync(oldName, newName);
        }
    }
}
