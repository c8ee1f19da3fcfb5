/*
 * Substitutes characters in existing tag fields instead of writing new texts. The configuration
 * carries From and To, and the writing unit keeps them. For each tag it is asked to fill, the unit
 * runs every selected field through the same static substitution that the renaming feature applies
 * to file names. Only whether an entry of FieldsTextsAndUsage is null matters here; its contents
 * are not read.
 */
using ID3renamer.Common;

namespace ID3renamer.Writing.Features
{
    /// <summary>
    /// A non-null entry of FieldsTextsAndUsage selects the field; From and To are the strings the
    /// dialog collects.
    /// </summary>
    internal class CharacterSubstitutionConfiguration : BasicWritingConfiguration
    {
        public string From { get; private set; }
        public string To { get; private set; }

        public CharacterSubstitutionConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage, string from, string to)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage)
        {
            From = from;
            To = to;
        }
    }

    /// <summary>
    /// Applies to the selected tag fields the same substitution as the renaming feature applies to
    /// the file names.
    /// </summary>
    internal class CharacterSubstitution : BasicWriting
    {
        /// <summary>
        /// Copied once from the configuration in the constructor, so every field of every file uses
        /// the same pair.
        /// </summary>
        private readonly string _from;
        private readonly string _to;

        public CharacterSubstitution(Core.MP3FileConfiguration mp3FileConfiguration, CharacterSubstitutionConfiguration csConfiguration)
            : base(mp3FileConfiguration, csConfiguration)
        {
            _from = csConfiguration.From;
            _to = csConfiguration.To;
        }

        /// <summary>
        /// Delegates to Renaming.Features.CharacterSubstitution.ReplaceChars, so a change to that
        /// method changes both features.
        /// </summary>
        private string ReplaceChars(string s)
        {
            return Renaming.Features.CharacterSubstitution.ReplaceChars(s, _from, _to);
        }

        /// <summary>
        /// base.FillTag1 is not called, so only the selected fields change, and each one is set
        /// from its own current value. Entry 3 has no check in this branch, so selecting the track
        /// leaves the ID3v1 track as it is. The genre is handled as its name through GenreName.
        /// Example: with entries 2 and 7 non-null, only the ID3v1 title changes, since index 7 is
        /// not handled here.
        /// </summary>
        protected override void FillTag1(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            if (WritingConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v1.Artist = ReplaceChars(fileInfo.ID3v1.Artist);
            if (WritingConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v1.Album = ReplaceChars(fileInfo.ID3v1.Album);
            if (WritingConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v1.Title = ReplaceChars(fileInfo.ID3v1.Title);
            if (WritingConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v1.Year = ReplaceChars(fileInfo.ID3v1.Year);
            if (WritingConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v1.GenreName = ReplaceChars(fileInfo.ID3v1.GenreName);
            if (WritingConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v1.Comment = ReplaceChars(fileInfo.ID3v1.Comment);
        }
        /// <summary>
        /// Handles indexes 0 to 13, including the track and the fields that exist only in ID3v2,
        /// such as Composer (7) and AlbumArtist (13). Index 3 is tested after 4; the order does not
        /// matter, because each test touches a different field.
        /// </summary>
        protected override void FillTag2(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            if (WritingConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v2.Artist = ReplaceChars(fileInfo.ID3v2.Artist);
            if (WritingConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v2.Album = ReplaceChars(fileInfo.ID3v2.Album);
            if (WritingConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v2.Title = ReplaceChars(fileInfo.ID3v2.Title);
            if (WritingConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v2.Year = ReplaceChars(fileInfo.ID3v2.Year);
            if (WritingConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v2.Track = ReplaceChars(fileInfo.ID3v2.Track);
            if (WritingConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v2.Genre = ReplaceChars(fileInfo.ID3v2.Genre);
            if (WritingConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v2.Comment = ReplaceChars(fileInfo.ID3v2.Comment);
            if (WritingConfiguration.FieldsTextsAndUsage[7] != null)
                fileInfo.ID3v2.Composer = ReplaceChars(fileInfo.ID3v2.Composer);
            if (WritingConfiguration.FieldsTextsAndUsage[8] != null)
                fileInfo.ID3v2.Copyright = ReplaceChars(fileInfo.ID3v2.Copyright);
            if (WritingConfiguration.FieldsTextsAndUsage[9] != null)
                fileInfo.ID3v2.Link = ReplaceChars(fileInfo.ID3v2.Link);
            if (WritingConfiguration.FieldsTextsAndUsage[10] != null)
                fileInfo.ID3v2.Language = ReplaceChars(fileInfo.ID3v2.Language);
            if (WritingConfiguration.FieldsTextsAndUsage[11] != null)
                fileInfo.ID3v2.Encoder = ReplaceChars(fileInfo.ID3v2.Encoder);
            if (WritingConfiguration.FieldsTextsAndUsage[12] != null)
                fileInfo.ID3v2.DiscNumber = ReplaceChars(fileInfo.ID3v2.DiscNumber);
            if (WritingConfiguration.FieldsTextsAndUsage[13] != null)
                fileInfo.ID3v2.AlbumArtist = ReplaceChars(fileInfo.ID3v2.AlbumArtist);
        }
    }
}
