/*
 * Tests the playlist generator and the XML tag export and import by running each over real MP3
 * files in a fresh temp folder. The tests then read back what was written. Album builds a folder
 * whose tags give a different order under each sort. Playlist runs the generator and splits the
 * playlist it writes into lines. The import tests first export a folder to XML, then edit the XML
 * and import it again. They check both the changed tags and that a file no entry names keeps its
 * exact bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.Special;
using Xunit;
using static ID3renamer.Tests.RenamingTests;

namespace ID3renamer.Tests
{
    public class SpecialTests
    {
        /// <summary>Three files, one in a subfolder, whose tags order them differently by each sort.</summary>
        private static string Album()
        {
            var dir = TestMp3.NewFolder();
            // Each sort gives a different order over these three files. Track compares numbers, so
            // 1, 2, 10 puts a before b before c; as text, "10" would come before "2". AlbumTitle
            // groups Y (Bravo, Charlie) before Z, giving c, a, b. DiscTrack puts disc 1 (tracks 2
            // and 10) before disc 2, giving b, c, a.
            Tagged(Path.Combine(dir, "b.mp3"), t => { t.Artist = "Arté"; t.Title = "Alpha"; t.Album = "Z"; t.Track = "2"; t.DiscNumber = "1"; });
            Tagged(Path.Combine(dir, "sub", "a.mp3"), t => { t.Artist = "Arté"; t.Title = "Charlie"; t.Album = "Y"; t.Track = "1"; t.DiscNumber = "2"; });
            Tagged(Path.Combine(dir, "c.mp3"), t => { t.Artist = "Arté"; t.Title = "Bravo"; t.Album = "Y"; t.Track = "10"; t.DiscNumber = "1"; });
            return dir;
        }

        /// <summary>
        /// Returns the playlist's lines with empty lines dropped; the m3u8 flag picks both the file
        /// extension and the encoding used to decode it.
        /// </summary>
        private static string[] Playlist(string dir, string sort, bool extended, bool fullPath, bool m3u8)
        {
            var output = Path.Combine(dir, m3u8 ? "list.m3u8" : "list.m3u");
            Run(new GenerateM3UPlaylist(Mp3Config, new GenerateM3UPlaylistConfiguration(new Boxes(), output, dir, TagsUsage.All,
                new M3UPlaylistOptions((M3UPlaylistSort)Enum.Parse(typeof(M3UPlaylistSort), sort), extended ? M3UPlaylistType.Extended : M3UPlaylistType.Simple, fullPath, m3u8), true, false)));
            // Decoded by hand, so that a byte order mark stays in the first line; "é" is E9 in a plain M3U.
            var text = (m3u8 ? new UTF8Encoding(false) : Encoding.GetEncoding("ISO-8859-1")).GetString(File.ReadAllBytes(output));
            // Splitting on Environment.NewLine means a playlist written with other line endings
            // would come back as one line and fail the comparisons.
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Theory]
        [InlineData("Track", true, false, "sub/a.mp3 b.mp3 c.mp3")]
        [InlineData("Title", false, true, "b.mp3 c.mp3 sub/a.mp3")]
        [InlineData("AlbumTitle", true, false, "c.mp3 sub/a.mp3 b.mp3")]
        [InlineData("DiscTrack", true, true, "b.mp3 c.mp3 sub/a.mp3")]
        [InlineData("Alphabetical", false, false, "b.mp3 c.mp3 sub/a.mp3")]
        public void GenerateM3UPlaylist_WritesFilesInSortOrder(string sort, bool extended, bool fullPath, string expected)
        {
            var dir = Album();
            // The fullPath flag is also passed as m3u8, so the full-path cases also cover UTF-8
            // output, and the relative cases cover ISO-8859-1.
            var lines = Playlist(dir, sort, extended, fullPath, fullPath);

            // The expected relative paths use "/" for the subfolder, and the full-path cases
            // expect the folder prefixed to that same form.
            var paths = expected.Split(' ').Select(p => fullPath ? Path.Combine(dir, p) : p).ToArray();
            Assert.Equal(paths, lines.Where(l => !l.StartsWith("#")));
            if (extended)
            {
                var titles = new Dictionary<string, string> { { "a.mp3", "Charlie" }, { "b.mp3", "Alpha" }, { "c.mp3", "Bravo" } };
                // The first entry's #EXTINF carries the whole seconds of 40 frames, 40 × 1152 /
                // 44100 ≈ 1.04 s, cast to 1, and "artist - title". In the UTF-8 case this also
                // proves no byte order mark, which the decoding would leave in front of "#EXTM3U".
                Assert.Equal(new[] { "#EXTM3U", "#EXTINF:" + (int)TestMp3.DurationOf(40).TotalSeconds + ",Arté - " + titles[Path.GetFileName(paths[0])] }, lines.Take(2));
            }
        }

        [Fact]
        public void GenerateM3UPlaylist_KeepsEveryFileOfALargeFolder()
        {
            var dir = TestMp3.NewFolder();
            var first = Tagged(Path.Combine(dir, "0000.mp3"), t => t.Title = "T", frames: 2);
            // Copies the first file 1499 times as 0001.mp3 to 1499.mp3, giving 1500 files with
            // identical tags.
            for (int i = 1; i < 1500; i++)
                File.Copy(first, Path.Combine(dir, i.ToString("0000") + ".mp3"));

            // Counting the #EXTINF lines checks that none of the 1500 files is dropped from the
            // playlist.
            Assert.Equal(1500, Playlist(dir, "Track", true, false, false).Count(l => l.StartsWith("#EXTINF")));
        }

        [Fact]
        public void TagsExport_WritesID3v1AndID3v2FieldsOfEveryFile()
        {
            var dir = TestMp3.NewFolder();
            // The first action fills the ID3v2 tag and the second the ID3v1 tag, as the asserts
            // below read Title "Two" from ID3v2 and "One" from ID3v1.
            Tagged(Path.Combine(dir, "a.mp3"), t => { t.Title = "Two"; t.Composer = "Comp"; }, t => { t.Title = "One"; t.Track = 7; });
            Tagged(Path.Combine(dir, "sub", "b.mp3"), t => t.AlbumArtist = "Various");
            var xml = Path.Combine(dir, "tags.xml");

            Run(new TagsExport(Mp3Config, new TagsExportConfiguration(new Boxes(), xml, dir, TagsUsage.All, true, false)));

            // Entries are keyed by RelativePath; ToDictionary would throw if two entries had the
            // same path.
            var tags = XDocument.Load(xml).Root.Elements("Tag").ToDictionary(e => e.Attribute("RelativePath").Value);
            Assert.Equal(new[] { "a.mp3", "sub/b.mp3" }, tags.Keys.OrderBy(k => k));
            Assert.Equal("One", tags["a.mp3"].Element("ID3v1").Element("Title").Value);
            Assert.Equal("7", tags["a.mp3"].Element("ID3v1").Element("Track").Value);
            Assert.Equal("Two", tags["a.mp3"].Element("ID3v2").Element("Title").Value);
            Assert.Equal("Comp", tags["a.mp3"].Element("ID3v2").Element("Composer").Value);
            Assert.Equal("Various", tags["sub/b.mp3"].Element("ID3v2").Element("AlbumArtist").Value);
            // b.mp3 was given no ID3v1 fields, so its ID3v1 element is present but holds no
            // children.
            Assert.Empty(tags["sub/b.mp3"].Element("ID3v1").Elements());
        }

        [Fact]
        public void TagsImport_WritesChangedFieldsBack_AndLeavesFilesNoEntryMatches()
        {
            var dir = TestMp3.NewFolder();
            var file = Tagged(Path.Combine(dir, "a.mp3"), t => { t.Title = "Old"; t.Album = "Kept"; }, t => t.Artist = "Old");
            var xml = Path.Combine(dir, "tags.xml");
            Run(new TagsExport(Mp3Config, new TagsExportConfiguration(new Boxes(), xml, dir, TagsUsage.All, false, false)));
            var doc = XDocument.Load(xml);
            var tag = doc.Root.Element("Tag");
            // Only the ID3v2 Title and the ID3v1 Artist change; Album stays "Kept" in the XML, so
            // the read-back checks that unchanged fields are written back as they were.
            tag.Element("ID3v2").Element("Title").Value = "New";
            tag.Element("ID3v1").Element("Artist").Value = "New artist";
            doc.Save(xml);

            Run(new TagsImport(Mp3Config, new TagsImportConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false, xml)));

            var mf = MP3File.ReadFromFileAsync(file, Mp3Config).Result;
            Assert.Equal(new[] { "New", "Kept", "New artist" }, new[] { mf.ID3v2.Title, mf.ID3v2.Album, mf.ID3v1.Artist });

            // Both path attributes are moved to other.mp3, which does not exist, so no entry
            // matches a.mp3 and its bytes must stay as they were.
            tag.Element("ID3v2").Element("Title").Value = "Other";
            tag.Attribute("RelativePath").Value = "other.mp3";
            tag.Attribute("FullPath").Value = Path.Combine(dir, "other.mp3");
            doc.Save(xml);
            var before = File.ReadAllBytes(file);

            Run(new TagsImport(Mp3Config, new TagsImportConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false, xml)));

            Assert.Equal(before, File.ReadAllBytes(file));
        }

        [Fact]
        public void TagsImport_ShowsAnErrorForATruncatedFile()
        {
            var dir = TestMp3.NewFolder();
            var xml = Path.Combine(dir, "tags.xml");
            // The XML ends inside the first element, so loading it fails; the import must report
            // exactly one error rather than throw.
            File.WriteAllText(xml, "<Tags><Tag FullPath=\"a.mp3\"");
            var boxes = new Boxes();

            Run(new TagsImport(Mp3Config, new TagsImportConfiguration(boxes, dir, false, TagsUsage.All, false, false, xml)));

            Assert.Equal(1, boxes.Errors);
        }
    }
}
