/*
 * Defines a serializable exception type that adds nothing to Exception itself, forwarding the
 * usual message, inner-exception and serialization constructors straight to the base class.
 */
using System;

namespace ID3renamer.Configuration
{
    [Serializable]
    class NewVersionCheckProblemException : Exception
    {
        public NewVersionCheckProblemException() : base() { }
        public NewVersionCheckProblemException(string message) : base(message) { }
        public NewVersionCheckProblemException(string message, Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Deserialization calls this constructor to restore the state saved in info.
        /// </summary>
        protected NewVersionCheckProblemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }
}
