/*
 * Typed settings for renaming that also moves a .cdg file of the same base name after each renamed
 * file. BasicRenamingWithCDGFilesHandling accepts only this type, so building one selects that
 * behavior.
 */
using ID3renamer.Common;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Basic configuration handling both .CDG and .MP3 files.
    /// </summary>
    internal class BasicRenamingWithCDGFilesHandlingConfiguration : BasicRenamingConfiguration
    {
        /// <summary>
        /// Passes every argument unchanged to the base and adds no settings of its own.
        /// </summary>
        public BasicRenamingWithCDGFilesHandlingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, bool confirmations, bool ignoreErrors, RewritePolicy rewrite, bool renameFolder, SpecialCharacters specialCharsReplace, TagsUsage tags, string formula, bool ignoreBlanks, bool trimLeftPaddingZerosInTrack, int? paddingZerosCountForFixedLength, string folderFormula)
            :base(messageBoxes, directory, subdirectories, confirmations, ignoreErrors, rewrite, renameFolder, specialCharsReplace, tags, formula, ignoreBlanks, trimLeftPaddingZerosInTrack, paddingZerosCountForFixedLength, folderFormula)
        {
        }
    }
}
