/*
 * Reverses the meaning of the field texts: a non-null entry marks a field to keep, and the other
 * fields are cleared. The texts themselves are never written. Only the two fill methods are
 * overridden; reading, confirmation, saving and error handling come unchanged from BasicWriting
 * and BaseWriting. ID3v1 has fixed fields, so unselected ones are blanked one by one. ID3v2 is
 * rebuilt from saved copies of the selected values after RemoveAllFrames. Any frame outside the
 * fourteen values copied out is not put back.
 */
using ID3renamer.Common;

namespace ID3renamer.Writing.Features
{
    internal class RemoveTagFieldsExceptSelectedConfiguration : BasicWritingConfiguration
    {
        public RemoveTagFieldsExceptSelectedConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage)
        {
        }
    }

    internal class RemoveTagFieldsExceptSelected : BasicWriting
    {
        public RemoveTagFieldsExceptSelected(Core.MP3FileConfiguration mp3FileConfiguration, RemoveTagFieldsExceptSelectedConfiguration rtesConfiguration)
            : base(mp3FileConfiguration, rtesConfiguration)
        {
        }

        /// <summary>
        /// Uses the same index-to-field mapping as BasicWriting.FillTag1. Track is numeric in this
        /// tag, so it is reset to 0 rather than to an empty string.
        /// </summary>
        protected override void FillTag1(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            if (WritingConfiguration.FieldsTextsAndUsage[0] == null)
                fileInfo.ID3v1.Artist = string.Empty;
            if (WritingConfiguration.FieldsTextsAndUsage[1] == null)
                fileInfo.ID3v1.Album = string.Empty;
            if (WritingConfiguration.FieldsTextsAndUsage[2] == null)
                fileInfo.ID3v1.Title = string.Empty;
            if (WritingConfiguration.FieldsTextsAndUsage[4] == null)
                fileInfo.ID3v1.Year = string.Empty;
            if (WritingConfiguration.FieldsTextsAndUsage[3] == null)
                fileInfo.ID3v1.Track = 0;
            if (WritingConfiguration.FieldsTextsAndUsage[5] == null)
                fileInfo.ID3v1.GenreName = string.Empty;
            if (WritingConfiguration.FieldsTextsAndUsage[6] == null)
                fileInfo.ID3v1.Comment = string.Empty;
        }
        protected override void FillTag2(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            // Every value is copied before RemoveAllFrames because the restore below reads only
            // from these locals. It never reads from the cleared tag.
            var tmpArtist = fileInfo.ID3v2.Artist;
            var tmpAlbum = fileInfo.ID3v2.Album;
            var tmpTitle = fileInfo.ID3v2.Title;
            var tmpYear = fileInfo.ID3v2.Year;
            var tmpTrack = fileInfo.ID3v2.Track;
            var tmpGenre = fileInfo.ID3v2.Genre;
            var tmpComment = fileInfo.ID3v2.Comment;
            var tmpAlbumArtist = fileInfo.ID3v2.AlbumArtist;
            var tmpComposer = fileInfo.ID3v2.Composer;
            var tmpCopyright = fileInfo.ID3v2.Copyright;
            var tmpLink = fileInfo.ID3v2.Link;
            var tmpLanguage = fileInfo.ID3v2.Language;
            var tmpEncoder = fileInfo.ID3v2.Encoder;
            var tmpDiscNumber = fileInfo.ID3v2.DiscNumber;

            fileInfo.ID3v2.RemoveAllFrames();

            // A value is restored only when its index is non-null. For example, with only indices
            // 0 and 2 set, the tag ends up holding just the artist and the title it already had.
            if (WritingConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v2.Artist = tmpArtist;
            if (WritingConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v2.Album = tmpAlbum;
            if (WritingConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v2.Title = tmpTitle;
            if (WritingConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v2.Year = tmpYear;
            if (WritingConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v2.Track = tmpTrack;
            if (WritingConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v2.Genre = tmpGenre;
            if (WritingConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v2.Comment = tmpComment;
            // Index 13 maps to AlbumArtist, matching BasicWriting.FillTag2, even though it is
            // checked out of numeric order here.
            if (WritingConfiguration.FieldsTextsAndUsage[13] != null)
                fileInfo.ID3v2.AlbumArtist = tmpAlbumArtist;
            if (WritingConfiguration.FieldsTextsAndUsage[7] != null)
                fileInfo.ID3v2.Composer = tmpComposer;
            if (WritingConfiguration.FieldsTextsAndUsage[8] != null)
                fileInfo.ID3v2.Copyright = tmpCopyright;
            if (WritingConfiguration.FieldsTextsAndUsage[9] != null)
                fileInfo.ID3v2.Link = tmpLink;
            if (WritingConfiguration.FieldsTextsAndUsage[10] != null)
                fileInfo.ID3v2.Language = tmpLanguage;
            if (WritingConfiguration.FieldsTextsAndUsage[11] != null)
                fileInfo.ID3v2.Encoder = tmpEncoder;
            if (WritingConfiguration.FieldsTextsAndUsage[12] != null)
                fileInfo.ID3v2.DiscNumber = tmpDiscNumber;
        }
    }
}
