/*
 * Import settings: the shared writing settings from BaseWritingConfiguration plus the path of the
 * XML file that TagsImport loads.
 */
using ID3renamer.Common;
using ID3renamer.Writing;

namespace ID3renamer.Special
{
    class TagsImportConfiguration : BaseWritingConfiguration
    {
        public string InputFilename
        {
            get;
            private set;
        }

        /// <summary>
        /// The parameter order differs from the base constructor: inputFilename comes last and is
        /// stored here.
        /// </summary>
        public TagsImportConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, string inputFilename)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors)
        {
            InputFilename = inputFilename;
        }
    }
}
