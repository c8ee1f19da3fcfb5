using System;

namespace ID3renamer.Writing
{
    /// <summary>
    /// Raised when a tag can't be written to (or removed from) a file.
    /// </summary>
    internal class WritingTagException : Exception
    {
        public WritingTagException(string message) : base(message) {}
    }

    /// <summary>
    /// Raised when an ID3v1 tag can't be written.
    /// </summary>
    internal class WritingTag1Exception : WritingTagException
    {
        public WritingTag1Exception(string message) : base(message) {}
    }

    /// <summary>
    /// Raised when an ID3v2 tag can't be written.
    /// </summary>
    internal class WritingTag2Exception : WritingTagException
    {
        public WritingTag2Exception(string message) : base(message) {}
    }
}
