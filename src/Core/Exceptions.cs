/*
 * Declares a family of exception types for tag handling. ID3Exception is the root, ID3v1Exception
 * and ID3v2Exception derive from it, and ID3v2InvalidFrameException and ID3v2SyncSafeException
 * derive from ID3v2Exception. Each class only passes the four usual Exception constructors to its
 * base, so catching a parent type also catches every type below it.
 */
using System;
using System.Runtime.Serialization;

namespace ID3renamer.Core
{
    [Serializable]
    internal class ID3Exception : Exception
    {
        public ID3Exception() {}

        public ID3Exception(string message) : base(message) {}

        public ID3Exception(string message, Exception inner) : base(message, inner) {}

        /// <summary>
        /// This is the serialization constructor; with [Serializable] it lets the runtime rebuild
        /// the exception from SerializationInfo. Each subclass keeps the same protected form.
        /// </summary>
        protected ID3Exception(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }

    [Serializable]
    internal class ID3v1Exception : ID3Exception
    {
        public ID3v1Exception() {}

        public ID3v1Exception(string message) : base(message) {}

        public ID3v1Exception(string message, Exception inner) : base(message, inner) {}

        protected ID3v1Exception(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }

    [Serializable]
    internal class ID3v2Exception : ID3Exception
    {
        public ID3v2Exception() {}

        public ID3v2Exception(string message) : base(message) {}

        public ID3v2Exception(string message, Exception inner) : base(message, inner) {}

        protected ID3v2Exception(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }

    /// <summary>
    /// A catch of ID3v2Exception or ID3Exception also catches this type and the one below it.
    /// </summary>
    [Serializable]
    internal class ID3v2InvalidFrameException : ID3v2Exception
    {
        public ID3v2InvalidFrameException() {}

        public ID3v2InvalidFrameException(string message) : base(message) {}

        public ID3v2InvalidFrameException(string message, Exception inner) : base(message, inner) {}

        protected ID3v2InvalidFrameException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }

    [Serializable]
    internal class ID3v2SyncSafeException : ID3v2Exception
    {
        public ID3v2SyncSafeException() {}

        public ID3v2SyncSafeException(string message) : base(message) {}

        public ID3v2SyncSafeException(string message, Exception inner) : base(message, inner) {}

        protected ID3v2SyncSafeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
