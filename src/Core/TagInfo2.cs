namespace ID3renamer.Core
{
    /// <summary>
    /// Describes essential parts of an ID3v2 tag header.
    /// </summary>
    internal class TagInfo2
    {
        /// <summary>
        /// Tag ID; should always be "49 44 33" (String "ID3").
        /// </summary>
        public string ID;
        /// <summary>
        /// Tag format version.
        /// </summary>
        public byte Version;
        /// <summary>
        /// Tag format revision.
        /// </summary>
        public byte Revision;
        /// <summary>
        /// Bitwise indicators for:
        /// <para>1) Unsynchronisation scheme (as defined by the ID3v2 spec).</para>
        /// <para>2) Extended header inclusion (see ID3v2 spec).</para>
        /// <para>3) "Experimental" indicator.</para>
        /// </summary>
        public byte Flags;
        /// <summary>
        /// Total size of all frames (excl. header, includes padding).
        /// <para>Stored in 7-bit byte positions!</para>
        /// </summary>
        public int TagSize;
        /// <summary>
        /// TRUE if this file has an ID3v2 tag present, otherwise FALSE.
        /// </summary>
        public bool Exists;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TagInfo2()
        {
        }
    }
}
