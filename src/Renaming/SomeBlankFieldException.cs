/*
 * Defines a custom exception with the usual message and inner-exception constructors, plus a
 * protected serialization constructor that goes with the Serializable attribute so instances can
 * be rebuilt from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace ID3renamer.Renaming
{
    [Serializable]
    internal class SomeBlankFieldException : Exception
    {
        public SomeBlankFieldException() {}
        public SomeBlankFieldException(string message) : base(message) {}
        public SomeBlankFieldException(string message, Exception inner) : base(message, inner) {}

        protected SomeBlankFieldException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
    }
}
