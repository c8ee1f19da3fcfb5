/*
 * Fills ID3v1 and ID3v2 tag fields from a file's name by matching one regular expression against
 * it. FillTag1 and FillTag2 override BasicWriting members and work the same way. Each builds a
 * Regex from the configured pattern. Then, for every field whose FieldsTextsAndUsage entry is
 * non-null, it matches against the text from StripFileName and stores what ResultIfMatched returns
 * for that entry. StripFileName decides what is matched: the bare name, the name with its
 * extension, or the name with its directory. Fields whose entry is null are not assigned, so their
 * tag properties are left as they were.
 */
using ID3renamer.Core;
using System;
using System.Text;
using System.Text.RegularExpressions;
using ID3v1Field = ID3renamer.Common.FieldsTextsAndUsage;
using ID3v2Field = ID3renamer.Common.FieldsTextsAndUsage;

namespace ID3renamer.Writing.Features.TagFromFilename
{
    /// <summary>
    /// Writing feature whose configuration is always a RegularExpressionFillingConfiguration, since
    /// the constructor accepts only that type.
    /// </summary>
    class RegularExpressionFilling : BasicWriting
    {
        public RegularExpressionFillingConfiguration RegularExpressionFillingConfiguration
        {
            get
            {
                // The as cast yields null instead of throwing if WritingConfiguration holds some
                // other type; the constructor's parameter type is what keeps the fill methods from
                // seeing null here.
                return this.WritingConfiguration as RegularExpressionFillingConfiguration;
            }
        }

        public RegularExpressionFilling(
            MP3FileConfiguration mp3FileConfiguration,
            RegularExpressionFillingConfiguration refConfiguration)
            : base(mp3FileConfiguration, refConfiguration) { }

        /// <summary>
        /// ID3v1 variant: fills the seven fields ID3v1 carries, each switched on by a non-null
        /// entry in FieldsTextsAndUsage.
        /// </summary>
        protected override void FillTag1(MP3File fileInfo, string fileName, int loopCounter)
        {
            // The Regex is rebuilt on every call from the stored pattern; an invalid pattern makes
            // the Regex constructor throw ArgumentException here, before any field has been
            // assigned.
            var reg = new Regex(RegularExpressionFillingConfiguration.RegularExpressionPattern);

            #region Заполнение тэга
            // A non-null entry both enables the field and supplies the text handed to
            // ResultIfMatched. ID3v1Field and ID3v2Field are aliases of the same
            // Common.FieldsTextsAndUsage type, so the alias only marks which tag a field belongs
            // to. The stripped name is recomputed per field but is identical each time, as its
            // inputs do not change within the call.
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Artist] != null)
                fileInfo.ID3v1.Artist = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Artist]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Album] != null)
                fileInfo.ID3v1.Album = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Album]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Title] != null)
                fileInfo.ID3v1.Title = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Title]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Year] != null)
                fileInfo.ID3v1.Year = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Year]);
            // Track is the only ID3v1 field not stored as the returned string: the text goes
            // through ID3v1.ParseTrack first, while FillTag2 stores it unparsed.
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Track] != null)
                fileInfo.ID3v1.Track = ID3v1.ParseTrack(reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Track]));
            // ID3v1 receives the genre through GenreName, the same property Synchronize1To2 reads
            // when copying a genre into ID3v2.
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Genre] != null)
                fileInfo.ID3v1.GenreName = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Genre]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Comment] != null)
                fileInfo.ID3v1.Comment = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Comment]);
            #endregion
        }

        /// <summary>
        /// Same per-field scheme as FillTag1, applied to ID3v2, which additionally gets seven
        /// fields that ID3v1 lacks, each enabled by its own entry.
        /// </summary>
        protected override void FillTag2(MP3File fileInfo, string fileName, int loopCounter)
        {
            var reg = new Regex(RegularExpressionFillingConfiguration.RegularExpressionPattern);

            #region Заполнение тэга
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Artist] != null)
                fileInfo.ID3v2.Artist = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Artist]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Album] != null)
                fileInfo.ID3v2.Album = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Album]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Title] != null)
                fileInfo.ID3v2.Title = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Title]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Year] != null)
                fileInfo.ID3v2.Year = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Year]);
            // Unlike FillTag1, the matched track text goes to the ID3v2 Track setter without
            // ParseTrack.
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Track] != null)
                fileInfo.ID3v2.Track = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Track]);
            // ID3v2 takes the genre as plain text in Genre rather than through GenreName.
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Genre] != null)
                fileInfo.ID3v2.Genre = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Genre]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Comment] != null)
                fileInfo.ID3v2.Comment = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v1Field.Comment]);
            // From here on the fields exist only in ID3v2, so FillTag1 has no counterpart for
            // them.
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.AlbumArtist] != null)
                fileInfo.ID3v2.AlbumArtist = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.AlbumArtist]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Composer] != null)
                fileInfo.ID3v2.Composer = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Composer]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Copyright] != null)
                fileInfo.ID3v2.Copyright = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Copyright]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Link] != null)
                fileInfo.ID3v2.Link = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Link]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Language] != null)
                fileInfo.ID3v2.Language = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Language]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Encoder] != null)
                fileInfo.ID3v2.Encoder = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.Encoder]);
            if (WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.DiscNumber] != null)
                fileInfo.ID3v2.DiscNumber = reg.Match(
                    StripFileName(
                        fileName,
                        RegularExpressionFillingConfiguration.ExcludeExtension,
                        RegularExpressionFillingConfiguration.UseFullPath))
                    .ResultIfMatched(WritingConfiguration.FieldsTextsAndUsage[ID3v2Field.DiscNumber]);
            #endregion
        }

        /// <summary>
        /// Builds the text the pattern is matched against. For C:\Music\01 - Song.mp3: both flags
        /// false gives 01 - Song.mp3; excludeExtension alone gives 01 - Song; useFullPath with
        /// excludeExtension gives C:\Music\01 - Song; useFullPath alone gives C:\Music\01 -
        /// Song.mp3.
        /// </summary>
        public static string StripFileName(string completeFileName, bool excludeExtension, bool useFullPath)
        {
            // Only the exact empty string short-circuits here; whitespace-only names go on to the
            // Path calls.
            if (completeFileName == String.Empty) return String.Empty;
            // For a bare name such as song.mp3 the directory part is empty, and Path.Combine then
            // returns the name unchanged, so useFullPath has no effect on it.
            var compPath = System.IO.Path.GetDirectoryName(completeFileName);
            var strippedFileName = System.IO.Path.GetFileNameWithoutExtension(completeFileName);
            if (useFullPath) strippedFileName = System.IO.Path.Combine(compPath, strippedFileName);
            // The extension is appended after any directory has been joined, so only the file's
            // own last extension comes back: a.b.mp3 becomes a.b, then a.b.mp3 again.
            if (!excludeExtension) strippedFileName += System.IO.Path.GetExtension(completeFileName);
            return strippedFileName;
        }
    }
}
