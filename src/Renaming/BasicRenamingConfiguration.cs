using System.Linq;
using ID3renamer.Common;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Configuration of the renaming by a formula of tag placeholders.
    /// </summary>
    internal class BasicRenamingConfiguration : BaseRenamingConfiguration
    {
        #region Properties

        /// <summary>
        /// Gets pattern describing input for renaming.
        /// </summary>
        public string From
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets pattern describing output from renaming.
        /// </summary>
        public string To
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets bit wise flag of usage of specific tags system.
        /// </summary>
        public TagsUsage Tags
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets formula that will be used for renaming.
        /// </summary>
        public string Formula
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets value indicating if blank spaces during renaming are allowed.
        /// </summary>
        public bool IgnoreBlanks
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets value indicating if leading zeros in track number has to be excluded.
        /// </summary>
        public bool TrimLeftPaddingZerosInTrack
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets count of padding zeros that will be pasted or <c>null</c> if the fixed length is disabled.
        /// </summary>
        public int? PaddingZerosCountForFixedLength
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets formula that will be used for rename folders.
        /// </summary>
        public string FolderFormula
        {
            get;
            private set;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance of class <see cref="BasicRenamingConfiguration"/>.
        /// </summary>
        /// <param name="messageBoxes">Message boxes for the instance.</param>
        /// <param name="directory">Directory to process.</param>
        /// <param name="subdirectories">Specifies if subdirectories are enabled.</param>
        /// <param name="confirmations">Specifies if confirmations are enabled.</param>
        /// <param name="ignoreErrors">Specifies if errors are ignored.</param>
        /// <param name="rewrite">Specifies the rewrite policy.</param>
        /// <param name="renameFolder">Specifies if folders should be renamed.</param>
        /// <param name="specialCharsReplace">Special characters replacement.</param>
        /// <param name="tags">Specifies if both tags has to be used for renaming.</param>
        /// <param name="formula">Renaming formula.</param>
        /// <param name="ignoreBlanks">Specifies if blanks in formula has to be ignored.</param>
        /// <param name="trimLeftPaddingZerosInTrack">Specifies if left padding zeros in track has to be removed.</param>
        /// <param name="paddingZerosCountForFixedLength">Count of zeros for fixed left padding. Pass null for disable the fixed padding.</param>
        /// <param name="folderFormula">Folder formula for renaming.</param>
        public BasicRenamingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, bool confirmations, bool ignoreErrors, RewritePolicy rewrite, bool renameFolder, SpecialCharacters specialCharsReplace, TagsUsage tags, string formula, bool ignoreBlanks, bool trimLeftPaddingZerosInTrack, int? paddingZerosCountForFixedLength, string folderFormula)
            : base(messageBoxes, directory, subdirectories, confirmations, ignoreErrors, rewrite, renameFolder, specialCharsReplace)
        {
            Tags = tags;
            Formula = formula;
            IgnoreBlanks = ignoreBlanks;
            TrimLeftPaddingZerosInTrack = trimLeftPaddingZerosInTrack;
            PaddingZerosCountForFixedLength = paddingZerosCountForFixedLength;
            FolderFormula = folderFormula;
        }
        #endregion
    }
}
