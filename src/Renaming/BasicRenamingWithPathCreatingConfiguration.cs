/*
 * Typed settings required by BasicRenamingWithPathCreating, which creates the target's missing
 * directories before each rename.
 */
using ID3renamer.Common;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Basic configuration for renaming that creates missing directories of the target path.
    /// </summary>
    internal class BasicRenamingWithPathCreatingConfiguration : BasicRenamingConfiguration
    {
        /// <summary>
        /// Forwards all arguments unchanged. The SpecialCharacters object passed here is later
        /// changed by BasicRenamingWithPathCreating's constructor, so any other holder of that
        /// object sees the new separator mappings.
        /// </summary>
        public BasicRenamingWithPathCreatingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, bool confirmations, bool ignoreErrors, RewritePolicy rewrite, bool renameFolder, SpecialCharacters specialCharsReplace, TagsUsage tags, string formula, bool ignoreBlanks, bool trimLeftPaddingZerosInTrack, int? paddingZerosCountForFixedLength, string folderFormula)
            : base(messageBoxes, directory, subdirectories, confirmations, ignoreErrors, rewrite, renameFolder, specialCharsReplace, tags, formula, ignoreBlanks, trimLeftPaddingZerosInTrack, paddingZerosCountForFixedLength, folderFormula)
        {
        }
    }
}
