/*
 * Holds one text per tag field in a fixed array of fourteen slots, read and written through the
 * indexer using the field constants below as indexes.
 */
namespace ID3renamer.Common {
    /// <summary>
    ///     Represents texts and usage info to fields.
    /// </summary>
    internal class FieldsTextsAndUsage {
        public const int Artist = 0;
        public const int Album = 1;
        public const int Title = 2;
        /// <summary>
        /// Track takes slot 3 and Year slot 4, so declaration order differs from slot order; the
        /// constants still cover 0 to 13 once each.
        /// </summary>
        public const int Year = 4;
        public const int Track = 3;
        public const int Genre = 5;
        public const int Comment = 6;
        public const int Composer = 7;
        public const int Copyright = 8;
        public const int Link = 9;
        public const int Language = 10;
        public const int Encoder = 11;
        public const int DiscNumber = 12;
        public const int AlbumArtist = 13;

        #region Public Indexers

        public string this[int index] {
            get { return _texts[index]; }
            set { _texts[index] = value; }
        }

        #endregion Public Indexers

        #region Fields

        /// <summary>
        /// Sized as the highest constant plus one; slots start as null, and any index outside 0 to
        /// 13 throws IndexOutOfRangeException.
        /// </summary>
        private readonly string[] _texts = new string[14];

        #endregion Fields
    }
}
