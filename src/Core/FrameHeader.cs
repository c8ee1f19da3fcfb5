namespace ID3renamer.Core
{
    /// <summary>
    /// Represents an ID3v2 frame header.
    /// </summary>
    internal class FrameHeader
    {
        #region Public Fields

        /// <summary>
        /// Frame identifier (4 upper case letters).
        /// </summary>
        public string ID;
        /// <summary>
        /// Status flag.
        /// </summary>
        public byte StatusFlags;
        /// <summary>
        /// Format flag.
        /// </summary>
        public byte FormatFlags;

        #endregion
    }
}
