using System;

namespace ID3renamer.Core
{
    /// <summary>
    /// Raised when a file can't be read or parsed as an MP3 file.
    /// </summary>
    internal class ReadingFileException : ID3Exception
    {
        public ReadingFileException(string message) : base(message) {}

        public ReadingFileException(string message, Exception inner) : base(message, inner) {}
    }
}
