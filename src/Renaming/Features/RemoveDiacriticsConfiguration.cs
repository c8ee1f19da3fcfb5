/*
 * Settings type with no fields of its own. Its constructor forwards every option to
 * BaseRenamingConfiguration and passes null for the special-character replacement.
 */
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.IO;
using ID3renamer.Threading;
using System;

namespace ID3renamer.Renaming.Features
{
    class RemoveDiacriticsConfiguration : BaseRenamingConfiguration
    {
        public RemoveDiacriticsConfiguration(IMessageBoxes messageBoxes
                                            , String directory
                                            , Boolean subdirectories
                                            , Boolean confirmations
                                            , Boolean ignoreErrors
                                            , BaseRenamingConfiguration.RewritePolicy rewrite
                                            , Boolean renameFolder)
            : base(messageBoxes, directory, subdirectories, confirmations, ignoreErrors, rewrite, renameFolder, null)
        { }
    }
}
