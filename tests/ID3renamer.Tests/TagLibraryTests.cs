/*
 * Checks the MP3 tag classes against raw files. Tags are written and read back in every field, and
 * hand-built ID3v2.2, v2.3 and v2.4 tags are read. The tests also check that saving keeps unknown
 * frames and the audio after the tag, and that broken input is handled. Frame and WithTag assemble
 * tag bytes by hand and put them in front of a tagless TestMp3 body. IndexOf then finds written
 * bytes in the saved file. Duration checks with one decimal place confirm the audio frames survive
 * each save.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ID3renamer.Common;
using ID3renamer.Core;
using Xunit;

namespace ID3renamer.Tests
{
    public class TagLibraryTests
    {
        private static MP3FileConfiguration Config(bool noUnicode = false)
        {
            return new MP3FileConfiguration { ID3v2Configuration = ID3v2Configuration.Create(noUnicode) };
        }

        [Theory]
        [InlineData(true, "Café Noël")]
        [InlineData(false, "Žluťoučký 日本")]
        public async Task TagsWrittenAreReadBackWithEveryField(bool noUnicode, string text)
        {
            var file = TestMp3.Create(Path.Combine(TestMp3.NewFolder(), "a.mp3"), 40);
            var mf = await MP3File.ReadFromFileAsync(file, Config(noUnicode));
            Assert.False(mf.ID3v1.Exists || mf.ID3v2.Exists);
            string[] values = Enumerable.Range(0, 14).Select(i => text + i).ToArray();
            // Indexes 3, 12 and 9 are the Track, DiscNumber and Link positions of the assignments
            // below, so these constants must match that order for the comparison at the end to
            // line up.
            values[FieldsTextsAndUsage.Track] = "3/12";
            values[FieldsTextsAndUsage.DiscNumber] = "1/2";
            values[FieldsTextsAndUsage.Link] = "http://site.example/";
            var v2 = mf.ID3v2;
            v2.Artist = values[0]; v2.Album = values[1]; v2.Title = values[2]; v2.Track = values[3]; v2.Year = values[4];
            v2.Genre = values[5]; v2.Comment = values[6]; v2.Composer = values[7]; v2.Copyright = values[8]; v2.Link = values[9];
            v2.Language = values[10]; v2.Encoder = values[11]; v2.DiscNumber = values[12]; v2.AlbumArtist = values[13];
            var v1 = mf.ID3v1;
            v1.Artist = "Artist é"; v1.Album = "Album"; v1.Title = "Title"; v1.Year = "1999"; v1.Comment = "Comment";
            // ParseTrack("7/9") keeps only the part before the slash, read back as byte 7; the
            // genre given in lower case reads back as "Hard Rock".
            v1.Track = ID3v1.ParseTrack("7/9"); v1.GenreName = "hard rock";
            Assert.True(await v2.SaveToFileAsync(file));
            Assert.True(await v1.SaveToFileAsync(file));
            // a second save goes over the tags already in the file
            v2.Title = values[2];
            Assert.True(await v2.SaveToFileAsync(file));
            Assert.True(await v1.SaveToFileAsync(file));

            // The file is read back with Unicode allowed whatever was used to write it, so the
            // reader must detect each frame's encoding itself.
            mf = await MP3File.ReadFromFileAsync(file, Config());
            v2 = mf.ID3v2;
            Assert.Equal(values, new[] { v2.Artist, v2.Album, v2.Title, v2.Track, v2.Year, v2.Genre, v2.Comment, v2.Composer,
                v2.Copyright, v2.Link, v2.Language, v2.Encoder, v2.DiscNumber, v2.AlbumArtist });
            Assert.Equal(new[] { "3", "12", "1", "2" }, new[] { v2.TrackTrack, v2.TrackTotal, v2.DiscNumberDiscNumber, v2.DiscNumberTotal });
            v1 = mf.ID3v1;
            Assert.Equal(new object[] { "Artist é", "Album", "Title", "1999", "Comment", (byte)7, "Hard Rock" },
                new object[] { v1.Artist, v1.Album, v1.Title, v1.Year, v1.Comment, v1.Track, v1.GenreName });
            Assert.Equal(TestMp3.DurationOf(40).TotalSeconds, mf.Duration.TotalSeconds, 1);
            byte[] bytes = File.ReadAllBytes(file);
            // The title's bytes are searched in ISO-8859-1 when Unicode is off, else UTF-8; the
            // position is above 0 because the file begins with the "ID3" header.
            Assert.True(IndexOf(bytes, (noUnicode ? ID3v2.ISOEncoding : Encoding.UTF8).GetBytes(values[2])) > 0);
        }

        [Fact]
        public void ID3v1GenreAndTrackRules()
        {
            var v1 = new ID3v1();
            // A name outside the genre list reads back as an empty string.
            v1.GenreName = "Unknown genre";
            Assert.Equal("", v1.GenreName);
            v1.GenreName = "Blues";
            Assert.Equal("Blues", v1.GenreName);
            Assert.Equal(0, ID3v1.ParseTrack("x"));
            // "300" does not fit in a byte, so the second argument, 5, is returned; "x" is not a
            // number and gives 0.
            Assert.Equal(5, ID3v1.ParseTrack("300", 5));
        }

        [Fact]
        public async Task ForeignV23TagIsReadAndKeptOnSave()
        {
            // Little- and big-endian UTF-16, each with a byte order mark, so both orders of
            // encoding byte 1 are covered.
            var le = new UnicodeEncoding(false, true);
            var be = new UnicodeEncoding(true, true);
            // PRIV maps to no field, so finding its exact bytes after a save shows the frames the
            // class does not understand are written back.
            byte[] priv = Frame("PRIV", false, Encoding.ASCII.GetBytes("owner\0"), new byte[] { 1, 2, 3 });
            // Text frames start with an encoding byte. COMM then holds a three-letter language, a
            // terminated description "d" and the text. WXXX holds a terminated description and
            // then the link.
            var file = WithTag(3,
                Frame("TIT2", false, new byte[] { 1 }, le.GetPreamble(), le.GetBytes("Hello"), new byte[2]),
                Frame("TPE1", false, new byte[] { 1 }, be.GetPreamble(), be.GetBytes("Wörld")),
                Frame("COMM", false, new byte[] { 1 }, Encoding.ASCII.GetBytes("eng"), le.GetPreamble(), le.GetBytes("d"), new byte[2], le.GetPreamble(), le.GetBytes("Nice")),
                Frame("WXXX", false, new byte[] { 0 }, Encoding.ASCII.GetBytes("site\0http://x.example/")),
                priv,
                Frame("TYER", false, new byte[] { 0 }, Encoding.ASCII.GetBytes("1999")));
            var mf = await MP3File.ReadFromFileAsync(file, Config());
            Assert.Equal(new[] { "Hello", "Wörld", "Nice", "http://x.example/", "1999" },
                new[] { mf.ID3v2.Title, mf.ID3v2.Artist, mf.ID3v2.Comment, mf.ID3v2.Link, mf.ID3v2.Year });

            mf.ID3v2.Album = "New";
            Assert.True(await mf.ID3v2.SaveToFileAsync(file));
            Assert.True(IndexOf(File.ReadAllBytes(file), priv) > 0);
            mf = await MP3File.ReadFromFileAsync(file, Config());
            Assert.Equal(new[] { "Hello", "Wörld", "Nice", "http://x.example/", "New" },
                new[] { mf.ID3v2.Title, mf.ID3v2.Artist, mf.ID3v2.Comment, mf.ID3v2.Link, mf.ID3v2.Album });
            Assert.Equal(TestMp3.DurationOf(40).TotalSeconds, mf.Duration.TotalSeconds, 1);
        }

        [Fact]
        public async Task ForeignV24TagIsRead()
        {
            // 200 characters plus the encoding byte make 201, which is 00 00 01 49 syncsafe but 00
            // 00 00 C9 plain; a reader taking the syncsafe bytes as plain would read 329.
            string album = new string('a', 200); // its syncsafe size differs from a plain one
            // Encoding bytes 2 and 3 are the v2.4 UTF-16BE without BOM and UTF-8; TDRC is the v2.4
            // date frame, expected as Year.
            var file = WithTag(4,
                Frame("TIT2", true, new byte[] { 2 }, Encoding.BigEndianUnicode.GetBytes("Hello")),
                Frame("TPE1", true, new byte[] { 3 }, Encoding.UTF8.GetBytes("Žluť")),
                Frame("TALB", true, new byte[] { 0 }, Encoding.ASCII.GetBytes(album)),
                Frame("TDRC", true, new byte[] { 0 }, Encoding.ASCII.GetBytes("2004")),
                Frame("TRCK", true, new byte[] { 3 }, Encoding.ASCII.GetBytes("4/10")));
            var v2 = (await MP3File.ReadFromFileAsync(file, Config())).ID3v2;
            Assert.Equal(new[] { "Hello", "Žluť", album, "2004", "4", "10" },
                new[] { v2.Title, v2.Artist, v2.Album, v2.Year, v2.TrackTrack, v2.TrackTotal });
        }

        [Fact]
        public async Task ForeignV22TagIsKeptOnSave()
        {
            // v2.2 frames have a 3-byte ID and size; TCP has no v2.3 ID
            var file = WithTag(2, Encoding.ASCII.GetBytes("TT2\0\0\u0006\0HelloTCP\0\0\u0002\0" + "1TP1\0\0\u0004\0Art"));
            var mf = await MP3File.ReadFromFileAsync(file, Config());
            mf.ID3v2.Album = "New";
            Assert.True(await mf.ID3v2.SaveToFileAsync(file));
            mf = await MP3File.ReadFromFileAsync(file, Config());
            Assert.Equal(new[] { "Hello", "Art", "New" }, new[] { mf.ID3v2.Title, mf.ID3v2.Artist, mf.ID3v2.Album });
        }

        [Fact]
        public async Task SaveFromAnObjectThatReadNoFileFitsTheTagInTheFile()
        {
            var file = WithTag(3, Frame("TIT2", false, new byte[] { 0 }, Encoding.ASCII.GetBytes("Hello")));
            // This ID3v2 never read the file, so its save must still find and replace the existing
            // tag; the duration check shows the audio is not shifted or covered.
            var v2 = new ID3v2(Config().ID3v2Configuration);
            v2.Title = "New";
            Assert.True(await v2.SaveToFileAsync(file));
            var mf = await MP3File.ReadFromFileAsync(file, Config());
            Assert.Equal("New", mf.ID3v2.Title);
            Assert.Equal(TestMp3.DurationOf(40).TotalSeconds, mf.Duration.TotalSeconds, 1);
        }

        [Fact]
        public async Task FreeFormatHeaderIsSkippedNotLoopedOn()
        {
            var file = TestMp3.Create(Path.Combine(TestMp3.NewFolder(), "a.mp3"), 20);
            // Four bytes whose bitrate index is 0, the MPEG free format, come before the real
            // frames; their frame length cannot be read from the header.
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xFB, 0x00, 0x00 }.Concat(File.ReadAllBytes(file)).ToArray());
            var task = MP3File.ReadFromFileAsync(file, Config());
            // The read must finish within 10 seconds, and the duration of 20 frames shows the bad
            // header added none.
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(10000)));
            Assert.Equal(TestMp3.DurationOf(20).TotalSeconds, (await task).Duration.TotalSeconds, 1);
        }

        [Fact]
        public async Task BrokenOrMissingFileGivesReadingFileException()
        {
            var folder = TestMp3.NewFolder();
            var broken = Path.Combine(folder, "broken.mp3");
            // 3000 bytes with no frame sync; both this and a missing file must end in
            // ReadingFileException.
            File.WriteAllBytes(broken, Encoding.ASCII.GetBytes(new string('x', 3000)));
            await Assert.ThrowsAsync<ReadingFileException>(() => MP3File.ReadFromFileAsync(broken, Config()));
            await Assert.ThrowsAsync<ReadingFileException>(() => MP3File.ReadFromFileAsync(Path.Combine(folder, "none.mp3"), Config()));
        }

        /// <summary>
        /// Builds a v2.3 or v2.4 frame: four-letter ID, a big-endian size of the joined parts, two
        /// zero flag bytes, then the data. Syncsafe sizes keep 7 bits per byte with the top bit
        /// clear.
        /// </summary>
        private static byte[] Frame(string id, bool syncSafe, params byte[][] parts)
        {
            byte[] data = parts.SelectMany(p => p).ToArray();
            int n = data.Length, shift = syncSafe ? 7 : 8, mask = syncSafe ? 0x7F : 0xFF;
            byte[] size = { (byte)((n >> 3 * shift) & mask), (byte)((n >> 2 * shift) & mask), (byte)((n >> shift) & mask), (byte)(n & mask) };
            return Encoding.ASCII.GetBytes(id).Concat(size).Concat(new byte[2]).Concat(data).ToArray();
        }

        private static string WithTag(byte version, params byte[][] frames)
        {
            var file = TestMp3.Create(Path.Combine(TestMp3.NewFolder(), "a.mp3"), 40);
            // Sixteen zero bytes of padding follow the frames and count in the tag size.
            byte[] body = frames.SelectMany(f => f).Concat(new byte[16]).ToArray();
            int n = body.Length;
            // "ID3", the major version, revision 0, no flags, then the body size as four syncsafe
            // bytes.
            byte[] header = { (byte)'I', (byte)'D', (byte)'3', version, 0, 0, (byte)((n >> 21) & 0x7F), (byte)((n >> 14) & 0x7F), (byte)((n >> 7) & 0x7F), (byte)(n & 0x7F) };
            File.WriteAllBytes(file, header.Concat(body).Concat(File.ReadAllBytes(file)).ToArray());
            return file;
        }

        /// <summary>
        /// Plain search for the first position where the whole part matches; returns -1 if none,
        /// and 0 for an empty part.
        /// </summary>
        private static int IndexOf(byte[] bytes, byte[] part)
        {
            for (int i = 0; i + part.Length <= bytes.Length; i++)
                if (Enumerable.Range(0, part.Length).All(j => bytes[i + j] == part[j]))
                    return i;
            return -1;
        }
    }
}
