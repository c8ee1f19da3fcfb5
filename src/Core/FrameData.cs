namespace ID3renamer.Core
{
    /// <summary>
    /// Represents an ID3v2 frame's textual data.
    /// </summary>
    internal class FrameData
    {
        #region Public Fields

        /// <summary>
        /// Raw data content, as it appears in a "regular" ID3v2 frame.
        /// </summary>
        public byte[] BinaryContent;
        
        #endregion
    }
}
