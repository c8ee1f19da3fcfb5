/*
 * Copies album details from a FreeDB lookup, held in the writing configuration, into the ID3v1 and
 * ID3v2 tags of each file by overriding BasicWriting's tag-filling steps. Each tag field is
 * written only when the matching slot of FieldsTextsAndUsage is non-null: 0 artist, 1 album, 2
 * title, 3 track, 4 year, 5 genre and 6 comment. Per-track values are picked by loopCounter, which
 * serves as the 1-based track position, so index loopCounter - 1 selects the entry in the album's
 * track lists.
 */
using ID3renamer.Core;
using System.Linq;

namespace ID3renamer.Writing.Features.FreeDB
{
    internal class WriteInfoFromFreeDBToFiles : BasicWriting
    {
        /// <summary>
        /// The as cast yields null when the base configuration is of another type, and the
        /// constructor passes the FreeDB configuration up so that this property resolves.
        /// </summary>
        public WriteInfoFromFreeDBToFilesConfiguration WriteInfoFromFreeDBToFilesConfiguration => WritingConfiguration as WriteInfoFromFreeDBToFilesConfiguration;

        public WriteInfoFromFreeDBToFiles(MP3FileConfiguration mp3FileConfiguration, WriteInfoFromFreeDBToFilesConfiguration wiConfiguration) : base(mp3FileConfiguration, wiConfiguration)
        {
        }

        /// <summary>
        /// A loopCounter of 1 reads Titles[0] and ExtTitles[0]. When a list is shorter than
        /// loopCounter, the title or comment becomes an empty string instead of throwing.
        /// </summary>
        protected override void FillTag1(MP3File fileInfo, string fileName, int loopCounter)
        {
            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v1.Artist = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.GetTrackArtistOrAlbumArtist(loopCounter - 1);

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v1.Album = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.AlbumName;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v1.Title = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.Titles.ElementAtOrDefault(loopCounter - 1) ?? string.Empty;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v1.Year = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.Year;

            // ID3v1 stores the track as a single byte, so the cast wraps values above 255; for
            // example, 256 becomes 0.
            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v1.Track = (byte)loopCounter;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v1.GenreName = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.Genre;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v1.Comment = WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.ExtTitles.ElementAtOrDefault(loopCounter - 1) ?? string.Empty;
        }

        protected override void FillTag2(MP3File fileInfo, string fileName, int loopCounter)
        {
            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v2.Artist = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.GetTrackArtistOrAlbumArtist(loopCounter - 1);

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v2.Album = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.AlbumName;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v2.Title = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.Titles.ElementAtOrDefault(loopCounter - 1) ?? string.Empty;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v2.Year = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.Year;

            // ID3v2 keeps the track as text, so the counter is written as its decimal string with
            // no byte limit.
            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v2.Track = loopCounter.ToString();

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v2.Genre = this.WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.Genre;

            if (this.WriteInfoFromFreeDBToFilesConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v2.Comment = WriteInfoFromFreeDBToFilesConfiguration.AlbumInfo.ExtTitles.ElementAtOrDefault(loopCounter - 1) ?? string.Empty;
        }
    }
}
