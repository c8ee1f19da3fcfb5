using System;
using System.Text;

namespace ID3renamer.Core
{
    /// <summary>
    /// Represents an ID3v2 content frame.
    /// </summary>
    internal class Frame
    {
        #region Properties
        /// <summary>
        /// Represents reading and writing of the frame's header data.
        /// <para>A tag can store other data in its header, but ID3renamer "abuses" this header simply for frame IDs.</para>
        /// </summary>
        public FrameHeader FrameHeader
        {
            // The returned FrameHeader is the live object, so writing its ID changes this frame's
            // identity for any code that matches on the ID constants below.
            get { return _frameHeader; }
        }
        /// <summary>
        /// Represents reading and writing of the frame's data.
        /// </summary>
        public FrameData FrameData
        {
            // The raw bytes are kept undecoded; turning them into text depends on FrameEncoding.
            get { return _frameData; }
        }
        /// <summary>
        /// Indicates the encoding of the frame's text content.
        /// </summary>
        public Encoding FrameEncoding
        {
            get { return _encoding; }
            // Setting this does not touch BinaryContent; it only changes how that content is read
            // later.
            set { _encoding = value; }
        }
        #endregion

        #region String Constants

        /// <summary>
        /// Constant for "TIT2" string, which indicates a Title frame ID.
        /// </summary>
        internal const string TitleFrameID = "TIT2";
        /// <summary>
        /// Constant for "TPE1" string, which indicates an Artist frame ID.
        /// </summary>
        internal const string ArtistFrameID = "TPE1";
        /// <summary>
        /// Constant for "TALB" string, which indicates an Album frame ID.
        /// </summary>
        internal const string AlbumFrameID = "TALB";
        /// <summary>
        /// Constant for "TRCK" string, which indicates a Track frame ID.
        /// </summary>
        internal const string TrackFrameID = "TRCK";
        /// <summary>
        /// Constant for "TYER" string, which indicates a Year frame ID.
        /// </summary>
        internal const string YearFrameID = "TYER";
        /// <summary>
        /// Constant for "TCON" string, which indicates a Genre frame ID.
        /// </summary>
        internal const string GenreFrameID = "TCON";
        /// <summary>
        /// Constant for "COMM" string, which indicates a Comment frame ID.
        /// </summary>
        internal const string CommentFrameID = "COMM";
        /// <summary>
        /// Constant for "TCOM" string, which indicates a Composer frame ID.
        /// </summary>
        internal const string ComposerFrameID = "TCOM";
        /// <summary>
        /// Constant for "TENC" string, which indicates an Encoder frame ID.
        /// </summary>
        internal const string EncoderFrameID = "TENC";
        /// <summary>
        /// Constant for "TCOP" string, which indicates a Copyright frame ID.
        /// </summary>
        internal const string CopyrightFrameID = "TCOP";
        /// <summary>
        /// Constant for "TLAN" string, which indicates a Language frame ID.
        /// </summary>
        internal const string LanguageFrameID = "TLAN";
        /// <summary>
        /// Constant for "WXXX" string, which indicates a Link frame ID.
        /// </summary>
        internal const string LinkFrameID = "WXXX";
        /// <summary>
        /// Constant for "TPOS" string, which indicates an Part Of Set frame ID.
        /// </summary>
        internal const string DiscNumberFrameID = "TPOS";
        /// <summary>
        /// Constant for "TPE2" string, which indicates an Album Artist frame ID.
        /// </summary>
        internal const string AlbumArtistFrameID = "TPE2";

        #endregion

        #region Private Fields

        /// <summary>
        /// Only these two fields are set by the constructor; neither has a setter, so a Frame keeps
        /// its header and data objects for its whole life.
        /// </summary>
        private FrameHeader _frameHeader;
        private FrameData _frameData;
        /// <summary>
        /// Stays null until a caller assigns FrameEncoding, since the constructor does not set it;
        /// anything that decodes FrameData.BinaryContent must check for null first.
        /// </summary>
        private Encoding _encoding;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.  Initializes a new Frame instance.
        /// </summary>
        public Frame()
        {
            // Both parts are created here, so FrameHeader and FrameData are never null on a new
            // Frame; the getters expose these same objects, and callers fill in their fields.
            _frameHeader = new FrameHeader();
            _frameData = new FrameData();
        }

        #endregion
    }
}
