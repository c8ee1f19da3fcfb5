/*
 * Reads, writes and removes an ID3v1.1 tag held in the last 128 bytes of a file, which start with
 * the TAG marker. Reading copies the fixed-width fields into the text properties, the track byte
 * and the private genre byte. Saving builds a fresh 128-byte block from those values and either
 * overwrites an existing tag or appends a new one. HasTag checks for the marker and is used by all
 * three operations. Exists is set by reading and by a successful save or removal.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace ID3renamer.Core
{
    /// <summary>
    /// ID3v1.1 tag: the 128-byte "TAG" block at the end of the file, with the track in the comment's last byte.
    /// </summary>
    internal class ID3v1
    {
        const Int32 TagLength = 128;
        const String ID3v1ID = "TAG";
        /// <summary>
        /// This byte is stored when no genre name matches; it lies past the end of Genres, so
        /// GenreName reads back empty.
        /// </summary>
        const Byte NoGenre = 255;

        private static readonly String[] Genres =
        {
            "Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", "Hip-Hop", "Jazz", "Metal",
            "New Age", "Oldies", "Other", "Pop", "R&B", "Rap", "Reggae", "Rock", "Techno", "Industrial",
            "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack", "Euro-Techno", "Ambient", "Trip-Hop", "Vocal", "Jazz+Funk",
            "Fusion", "Trance", "Classical", "Instrumental", "Acid", "House", "Game", "Sound Clip", "Gospel", "Noise",
            "AlternRock", "Bass", "Soul", "Punk", "Space", "Meditative", "Instrumental Pop", "Instrumental Rock", "Ethnic", "Gothic",
            "Darkwave", "Techno-Industrial", "Electronic", "Pop-Folk", "Eurodance", "Dream", "Southern Rock", "Comedy", "Cult", "Gangsta",
            "Top 40", "Christian Rap", "Pop/Funk", "Jungle", "Native American", "Cabaret", "New Wave", "Psychadelic", "Rave", "Showtunes",
            "Trailer", "Lo-Fi", "Tribal", "Acid Punk", "Acid Jazz", "Polka", "Retro", "Musical", "Rock & Roll", "Hard Rock",
            "Folk", "Folk-Rock", "National Folk", "Swing", "Fast Fusion", "Bebob", "Latin", "Revival", "Celtic", "Bluegrass",
            "Avantgarde", "Gothic Rock", "Progressive Rock", "Psychedelic Rock", "Symphonic Rock", "Slow Rock", "Big Band", "Chorus", "Easy Listening", "Acoustic",
            "Humour", "Speech", "Chanson", "Opera", "Chamber Music", "Sonata", "Symphony", "Booty Bass", "Primus", "Porn Groove",
            "Satire", "Slow Jam", "Club", "Tango", "Samba", "Folklore", "Ballad", "Power Ballad", "Rhythmic Soul", "Freestyle",
            "Duet", "Punk Rock", "Drum Solo", "A capella", "Euro-House", "Dance Hall"
        };

        private TagInfo1 _tagInfo = new TagInfo1();
        private Byte _genre = NoGenre;

        public Boolean Exists { get { return _tagInfo.Exists; } }
        public String Title { get; set; } = String.Empty;
        public String Artist { get; set; } = String.Empty;
        public String Album { get; set; } = String.Empty;
        public String Year { get; set; } = String.Empty;
        public String Comment { get; set; } = String.Empty;
        public Byte Track { get; set; }

        /// <summary>
        /// Name of the genre from the standard list; an unknown or empty name gives no genre (empty).
        /// </summary>
        public String GenreName
        {
            get { return _genre < Genres.Length ? Genres[_genre] : String.Empty; }
            set
            {
                // The match ignores case, so "rock" gives index 17 ("Rock"); a null or unlisted
                // name finds nothing and stores NoGenre.
                Int32 index = Array.FindIndex(Genres, g => String.Equals(g, value, StringComparison.OrdinalIgnoreCase));
                _genre = index < 0 ? NoGenre : (Byte)index;
            }
        }

        /// <summary>
        /// Track number from text such as "3" or "3/12"; the default when it is not a number from 0 to 255.
        /// </summary>
        public static Byte ParseTrack(String track, Byte defaultTrack = 0)
        {
            Byte result;
            // Only the part before a slash counts: "3/12" gives 3, while "300" or "x" fails to
            // parse and returns defaultTrack.
            return Byte.TryParse(track.Split('/')[0].Trim(), out result) ? result : defaultTrack;
        }

        public Boolean ReadFromFile(String fileName)
        {
            try
            {
                Byte[] tag = new Byte[TagLength];
                using (FileStream inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Exists is cleared before the check, so a file without a tag reports false; a
                    // missing tag or a short read still returns true, and false is returned only
                    // on exceptions.
                    _tagInfo.Exists = false;
                    if (!HasTag(inputStream))
                        return true;
                    inputStream.Seek(-TagLength, SeekOrigin.End);
                    if (inputStream.Read(tag, 0, TagLength) < TagLength)
                        return true;
                }
                _tagInfo.Exists = true;
                // The offsets follow the fixed layout: three marker bytes, then title, artist and
                // album at 30 bytes each, the year at 4, and the comment from byte 97.
                Title = ReadField(tag, 3, 30);
                Artist = ReadField(tag, 33, 30);
                Album = ReadField(tag, 63, 30);
                Year = ReadField(tag, 93, 4);
                // ID3v1.1: a zero before the last comment byte marks that byte as the track
                Boolean hasTrack = tag[125] == 0;
                // Without a track the comment takes all 30 bytes and Track reads as 0.
                Comment = ReadField(tag, 97, hasTrack ? 28 : 30);
                Track = hasTrack ? tag[126] : (Byte)0;
                _genre = tag[127];
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public Task<Boolean> SaveToFileAsync(String fileName)
        {
            return Task.Run(() =>
            {
                Byte[] tag = new Byte[TagLength];
                // The array starts zeroed, so byte 125 stays 0 and a later read takes byte 126 as
                // the track; unused field bytes stay 0 as well.
                TagEncoding.GetBytes(ID3v1ID).CopyTo(tag, 0);
                WriteField(tag, 3, 30, Title);
                WriteField(tag, 33, 30, Artist);
                WriteField(tag, 63, 30, Album);
                WriteField(tag, 93, 4, Year);
                // The comment is always written in 28 bytes, so a 30-byte comment read from a tag
                // without a track loses its last two bytes here.
                WriteField(tag, 97, 28, Comment);
                tag[126] = Track;
                tag[127] = _genre;
                try
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        // HasTag moves the stream position, so this seek is needed: -128 from the
                        // end overwrites the old tag, and 0 from the end appends a new one.
                        stream.Seek(HasTag(stream) ? -TagLength : 0, SeekOrigin.End);
                        stream.Write(tag, 0, TagLength);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                _tagInfo.Exists = true;
                return true;
            });
        }

        public Task<Boolean> RemoveFromFileAsync(String fileName)
        {
            return Task.Run(() =>
            {
                try
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        // Cutting 128 bytes drops exactly the tag block; a file without a tag is
                        // left as it is and still counts as success.
                        if (HasTag(stream))
                            stream.SetLength(stream.Length - TagLength);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                _tagInfo.Exists = false;
                return true;
            });
        }

        private static Encoding TagEncoding { get { return ID3v2.ISOEncoding; } }

        private static Boolean HasTag(FileStream stream)
        {
            // A file shorter than one tag cannot hold one; otherwise the three bytes at end minus
            // 128 are compared with the marker.
            if (stream.Length < TagLength)
                return false;
            Byte[] id = new Byte[3];
            stream.Seek(-TagLength, SeekOrigin.End);
            stream.Read(id, 0, id.Length);
            return TagEncoding.GetString(id) == ID3v1ID;
        }

        private static String ReadField(Byte[] tag, Int32 offset, Int32 length)
        {
            // Text stops at the first zero byte and loses trailing spaces, so zero-padded and
            // space-padded fields read the same; for example, "Song" followed by 26 zeros gives
            // "Song".
            return TagEncoding.GetString(tag, offset, length).Split('\0')[0].TrimEnd(' ');
        }

        private static void WriteField(Byte[] tag, Int32 offset, Int32 length, String value)
        {
            Byte[] bytes = TagEncoding.GetBytes(value ?? String.Empty);
            // Longer text is cut to the field width, so a 40-byte title keeps its first 30 bytes;
            // shorter text leaves the rest zero. The length is counted in encoded bytes, not
            // characters.
            Array.Copy(bytes, 0, tag, offset, Math.Min(bytes.Length, length));
        }
    }
}
