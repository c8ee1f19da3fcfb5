/*
 * Holds the settings for generating an M3U playlist: output file, source directory, which tags to
 * use, playlist options, recursion and error handling. Every setter is private, so the values are
 * fixed once the constructor has run.
 */
using ID3renamer.Common;

namespace ID3renamer.Special
{
    class GenerateM3UPlaylistConfiguration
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

        public M3UPlaylistOptions PlaylistOptions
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
        /// Stores each argument exactly as given, with no checks, so null or empty values are
        /// passed on to whatever reads them.
        /// </summary>
        public GenerateM3UPlaylistConfiguration(IMessageBoxes messageBoxes, string outputFile, string directory,
            TagsUsage tags, M3UPlaylistOptions playlistOptions, bool subdirectories, bool ignoreErrors)
        {
            MessageBoxes = messageBoxes;
            OutputFile = outputFile;
            Directory = directory;
            Tags = tags;
            PlaylistOptions = playlistOptions;
            Subdirectories = subdirectories;
            IgnoreErrors = ignoreErrors;
        }
    }
}
