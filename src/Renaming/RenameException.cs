/*
 * Exception types thrown during renaming and caught in the renamers' ExecuteAsync methods.
 * RenameFolderException, CreateDirectoryDuringRenameException and TagNotFoundException all derive
 * from RenameException, so a RenameException handler also takes any of them that no earlier
 * handler caught.
 */
using System;

namespace ID3renamer.Renaming
{
    /// <summary>
    /// The Serializable attribute and the protected SerializationInfo constructor are the pattern
    /// runtime serialization of exceptions needs. The other constructors only forward to Exception.
    /// </summary>
    [Serializable]
    class RenameException : Exception
    {
        public RenameException() { }

        public RenameException(string message) : base(message) { }

        public RenameException(string message, Exception inner) : base(message, inner) { }

        protected RenameException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    class RenameFolderException : RenameException
    {
        public RenameFolderException() { }

        public RenameFolderException(string message) : base(message) { }

        public RenameFolderException(string message, Exception inner) : base(message, inner) { }

        protected RenameFolderException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    class CreateDirectoryDuringRenameException : RenameException
    {
        public CreateDirectoryDuringRenameException() { }

        public CreateDirectoryDuringRenameException(string message) : base(message) { }

        public CreateDirectoryDuringRenameException(string message, Exception inner) : base(message, inner) { }

        protected CreateDirectoryDuringRenameException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    class TagNotFoundException : RenameException
    {
        public TagNotFoundException() { }

        public TagNotFoundException(string message) : base(message) { }

        public TagNotFoundException(string message, Exception inner) : base(message, inner) { }

        protected TagNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
