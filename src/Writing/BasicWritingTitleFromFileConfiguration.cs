using ID3renamer.Common;

namespace ID3renamer.Writing
{
    internal class BasicWritingTitleFromFileConfiguration : BasicWritingConfiguration
    {
        /// <summary>
        /// The text file whose n-th line is the title of the n-th file.
        /// </summary>
        public string FileName { get; private set; }

        public BasicWritingTitleFromFileConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage, string fileName)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage)
        {
            FileName = fileName;
        }
    }
}
