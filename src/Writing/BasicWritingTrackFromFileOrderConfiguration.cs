/*
 * A configuration with no settings of its own: every argument goes straight to
 * BasicWritingConfiguration, so only its type sets it apart.
 */
using ID3renamer.Common;

namespace ID3renamer.Writing
{
    internal class BasicWritingTrackFromFileOrderConfiguration : BasicWritingConfiguration
    {
        public BasicWritingTrackFromFileOrderConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage)
        {
        }
    }
}
