/*
 * Holds the settings for exporting tags to XML: where to write, which directory to scan and
 * whether to recurse, which tag versions to include, and whether read errors are shown. The
 * private setters mean the constructor alone fixes the values.
 */
using ID3renamer.Common;

namespace ID3renamer.Special
{
    class TagsExportConfiguration
    {
        public IMessageBoxes MessageBoxes
        {
            get;
            private set;
        }

        public string OutputFile
        {
            get;
            private set;
        }

        public string Directory
        {
            get;
            private set;
        }

        public TagsUsage Tags
        {
            get;
            private set;
        }

        public bool Subdirectories
        {
            get;
            private set;
        }

        public bool IgnoreErrors
        {
            get;
            private set;
        }

        /// <summary>
        /// Arguments are stored unchecked. TagsExport reads Directory, OutputFile, Tags,
        /// Subdirectories, IgnoreErrors and MessageBoxes.
        /// </summary>
        public TagsExportConfiguration(IMessageBoxes messageBoxes, string outputFile, string directory, TagsUsage tags,
            bool subdirectories, bool ignoreErrors)
        {
            MessageBoxes = messageBoxes;
            OutputFile = outputFile;
            Directory = directory;
            Tags = tags;
            Subdirectories = subdirectories;
            IgnoreErrors = ignoreErrors;
        }
    }
}
