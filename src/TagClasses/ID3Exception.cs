/*
 * Declares a tree of serializable exception types rooted at ID3Exception, split into a version-1
 * branch and a version-2 branch that has two more specific subclasses. Each class only forwards
 * the four standard exception constructors to its base, so the types add no state and differ only
 * in where they sit in the tree. A handler for a parent type also catches all its descendants, so
 * catch blocks must list the more specific types first.
 */
using System;
using System.Runtime.Serialization;

namespace ID3renamer.TagClasses
{
    // Exception objects to be used throughout the program
    // Inherited exceptions for specific ID3 tag versions makes the catch-processing easier
    [Serializable]
    class ID3Exception : Exception
    {
        public ID3Exception() { }
        public ID3Exception(string message) : base(message) { }
        public ID3Exception(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Used by serialization to rebuild the exception; each subclass repeats it because
        /// constructors are not inherited.
        /// </summary>
        protected ID3Exception(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Sibling of the version-2 branch, so catching ID3v2Exception does not catch it.
    /// </summary>
    [Serializable]
    class ID3v1Exception : ID3Exception
    {
        public ID3v1Exception() { }
        public ID3v1Exception(string message) : base(message) { }
        public ID3v1Exception(string message, Exception inner) : base(message, inner) { }
        protected ID3v1Exception(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    class ID3v2Exception : ID3Exception
    {
        public ID3v2Exception() { }
        public ID3v2Exception(string message) : base(message) { }
        public ID3v2Exception(string message, Exception inner) : base(message, inner) { }
        protected ID3v2Exception(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    class ID3v2SyncSafeException : ID3v2Exception
    {
        public ID3v2SyncSafeException() { }
        public ID3v2SyncSafeException(string message) : base(message) { }
        public ID3v2SyncSafeException(string message, Exception inner) : base(message, inner) { }
        protected ID3v2SyncSafeException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    class ID3v2InvalidFrameException : ID3v2Exception
    {
        public ID3v2InvalidFrameException() { }
        public ID3v2InvalidFrameException(string message) : base(message) { }
        public ID3v2InvalidFrameException(string message, Exception inner) : base(message, inner) { }
        protected ID3v2InvalidFrameException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
