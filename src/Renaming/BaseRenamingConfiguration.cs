using System;
using ID3renamer.Common;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// Base class holding fundamental configuration for renaming process.
    /// </summary>
    internal abstract class BaseRenamingConfiguration
    {
        /// <summary>
        /// Gets the message box collection.
        /// </summary>
        public IMessageBoxes MessageBoxes
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the directory that will be processed.
        /// </summary>
        public string Directory
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value if specified directory has to be processed recursively.
        /// </summary>
        public bool Subdirectories
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value if user need to confirm rename of specified file.
        /// </summary>
        public bool Confirmations
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value if exceptions has to be ignored.
        /// </summary>
        public bool IgnoreErrors
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the rewrite policy during the rename.
        /// </summary>
        public RewritePolicy Rewrite
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the info if folders need to be renamed.
        /// </summary>
        public bool RenameFolder
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the mapping for special characters during renaming.
        /// </summary>
        public SpecialCharacters SpecialCharactersReplace
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes new instance of class <see cref="BaseRenamingConfiguration"/>.
        /// </summary>
        /// <param name="messageBoxes">Message boxes for the instance.</param>
        /// <param name="directory">Directory to process.</param>
        /// <param name="subdirectories">Specifies if subdirectories are enabled.</param>
        /// <param name="confirmations">Specifies if confirmations are enabled.</param>
        /// <param name="ignoreErrors">Specifies if errors are ignored.</param>
        /// <param name="rewrite">Specifies the rewrite policy.</param>
        /// <param name="renameFolder">Specifies if folders should be renamed.</param>
        /// <param name="specialCharsReplace">Special characters replacement.</param>
        public BaseRenamingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, bool confirmations, bool ignoreErrors, RewritePolicy rewrite, bool renameFolder, SpecialCharacters specialCharsReplace)
        {
            MessageBoxes = messageBoxes;
            Directory = directory;
            Subdirectories = subdirectories;
            Confirmations = confirmations;
            IgnoreErrors = ignoreErrors;
            Rewrite = rewrite;
            RenameFolder = renameFolder;
            SpecialCharactersReplace = specialCharsReplace;
        }

        /// <summary>
        /// Enum representing rewriting policies during renaming of files.
        /// </summary>
        public enum RewritePolicy
        {
            /// <summary>
            /// File won't be rewritten during renaming.
            /// </summary>
            NoRewrite,
            /// <summary>
            /// File will be rewritten only if the audio length of new and old file is equaled.
            /// </summary>
            RewriteOnlyIfAudioLengthEquals,
            /// <summary>
            /// File will be rewritten always.
            /// </summary>
            RewriteAlways
        }
    }
}
