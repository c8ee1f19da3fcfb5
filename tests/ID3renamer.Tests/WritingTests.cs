/*
 * Tests for the Writing tab's jobs. Each test makes a fresh folder of MP3 files with TestMp3 and
 * with Tagged, Run, Boxes and Mp3Config from the statically imported RenamingTests. It then builds
 * one job with a configuration and a set of checked fields, runs it, and reads every file back
 * from disk to assert on its ID3v2 and ID3v1 values. Boxes keeps the count of errors a job
 * reports.
 */
using System.IO;
using System.Linq;
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.Writing;
using ID3renamer.Writing.Features;
using ID3renamer.Writing.Features.TagFromFilename;
using Xunit;
using static ID3renamer.Tests.RenamingTests;
using F = ID3renamer.Common.FieldsTextsAndUsage;

namespace ID3renamer.Tests
{
    /// <summary>
    /// The Writing tab's jobs, built as MainForm builds them, with the tags read back from the files.
    /// </summary>
    public class WritingTests
    {
        /// <summary>The checked fields, as MainForm.TextsAndUsage gives them.</summary>
        private static F Fields(params (int slot, string text)[] checkedFields)
        {
            // Each listed pair puts its text into that field's slot, and slots not listed keep
            // what a new instance holds. The text matters only for jobs that write it, such as
            // "$1" in the regular-expression test. Elsewhere "" just marks the field as checked.
            var fields = new F();
            foreach (var (slot, text) in checkedFields)
                fields[slot] = text;
            return fields;
        }

        /// <summary>
        /// Blocks on the async read, so every assertion sees what is on disk after Run returns.
        /// </summary>
        private static MP3File Read(string path) => MP3File.ReadFromFileAsync(path, Mp3Config).Result;

        /// <summary>
        /// Returns the paths in the order the names are given, not sorted, which lets a caller line
        /// results up with its own list.
        /// </summary>
        private static string[] Mp3s(string dir, params string[] names) => names.Select(n => TestMp3.Create(Path.Combine(dir, n + ".mp3"))).ToArray();

        [Fact]
        public void Go_WritesCheckedFieldsOnly_InAnyCaseOfExtension_AndReportsUnreadableFile()
        {
            var dir = TestMp3.NewFolder();
            // The first action fills the ID3v2 tag and the second fills ID3v1, as the Album
            // asserts below show ("Kept" in v2, "Kept1" in v1).
            var a = Tagged(Path.Combine(dir, "a.mp3"), t => { t.Artist = "Old"; t.Album = "Kept"; }, t => t.Album = "Kept1");
            var b = TestMp3.Create(Path.Combine(dir, "B.MP3"));
            // 3000 'x' characters are not a readable MP3, so this file is the single error the job
            // must count.
            File.WriteAllText(Path.Combine(dir, "broken.mp3"), new string('x', 3000));
            var boxes = new Boxes();

            Run(new BasicWriting(Mp3Config, new BasicWritingConfiguration(boxes, dir, false, TagsUsage.All, true, false,
                Fields((F.Artist, "New"), (F.Track, "5"), (F.Composer, "Comp")))));

            foreach (var mf in new[] { Read(a), Read(b) })
            {
                // Both files get the values, including B.MP3 with its upper-case extension.
                Assert.Equal(("New", "5", "Comp"), (mf.ID3v2.Artist, mf.ID3v2.Track, mf.ID3v2.Composer));
                // The ID3v1 track is a byte, so the text "5" is stored as 5.
                Assert.Equal(("New", (byte)5), (mf.ID3v1.Artist, mf.ID3v1.Track));
            }
            // Album was not checked, so each tag keeps its own old album.
            Assert.Equal(("Kept", "Kept1"), (Read(a).ID3v2.Album, Read(a).ID3v1.Album));
            // Unchecked Title stays empty on the file that had no tags.
            Assert.Equal(("", ""), (Read(b).ID3v2.Title, Read(b).ID3v1.Title));
            Assert.Equal(1, boxes.Errors);
        }

        [Fact]
        public void TrackFromFileOrder_NumbersFilesInSortedOrder_EvenWithTrackUnchecked()
        {
            var dir = TestMp3.NewFolder();
            // Created in the order c, a, b, so numbering by creation order would not give the
            // expected 1, 2, 3.
            Mp3s(dir, "c", "a", "b");

            Run(new BasicWritingTrackFromFileOrder(Mp3Config, new BasicWritingTrackFromFileOrderConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false,
                Fields((F.Album, "X")))));

            // Read back in sorted name order, so file "a" must hold track 1.
            var files = new[] { "a", "b", "c" }.Select(n => Read(Path.Combine(dir, n + ".mp3"))).ToArray();
            Assert.Equal(new[] { "1", "2", "3" }, files.Select(f => f.ID3v2.Track));
            Assert.Equal(new byte[] { 1, 2, 3 }, files.Select(f => f.ID3v1.Track));
            Assert.All(files, f => Assert.Equal("X", f.ID3v2.Album));
        }

        [Fact]
        public void TitleFromFile_TakesLinesInFileOrder_EvenWithTitleUnchecked()
        {
            var dir = TestMp3.NewFolder();
            var files = Mp3s(dir, "a", "b");
            // Only two lines are written for three files. The third file, c, keeps its "Kept"
            // title in both tags.
            files = files.Append(Tagged(Path.Combine(dir, "c.mp3"), t => t.Title = "Kept", t => t.Title = "Kept")).ToArray();
            var lines = Path.Combine(dir, "titles.txt");
            File.WriteAllLines(lines, new[] { "First", "Second" });

            Run(new BasicWritingTitleFromFile(Mp3Config, new BasicWritingTitleFromFileConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false,
                Fields((F.Artist, "A")), lines)));

            Assert.Equal(new[] { "First", "Second", "Kept" }, files.Select(f => Read(f).ID3v2.Title));
            Assert.Equal(new[] { "First", "Second", "Kept" }, files.Select(f => Read(f).ID3v1.Title));
            Assert.All(files, f => Assert.Equal("A", Read(f).ID3v2.Artist));
        }

        [Fact]
        public void TagRemove_RemovesOnlyTheChosenTags()
        {
            var dir = TestMp3.NewFolder();
            var a = Tagged(Path.Combine(dir, "a.mp3"), t => t.Title = "Two", t => t.Title = "One");
            TestMp3.Create(Path.Combine(dir, "b.mp3"));
            var boxes = new Boxes();

            // Removing only ID3v2 leaves the ID3v1 title readable.
            Run(new TagRemove(Mp3Config, new TagRemoveConfiguration(boxes, dir, false, TagsUsage.ID3v2, true, false)));
            Assert.False(Read(a).ID3v2.Exists);
            Assert.Equal("One", Read(a).ID3v1.Title);

            Run(new TagRemove(Mp3Config, new TagRemoveConfiguration(boxes, dir, false, TagsUsage.All, true, false)));
            // With both tags gone, only the 40 audio frames TestMp3 wrote are left in the file.
            Assert.Equal(40 * TestMp3.FrameLength, new FileInfo(a).Length);
            // Neither pass counts the untagged b.mp3, or a file with no tags left, as an error.
            Assert.Equal(0, boxes.Errors);
        }

        [Fact]
        public void TagSynchronizing_CopiesCheckedFieldsBothWays()
        {
            var dir = TestMp3.NewFolder();
            // A null ID3v2 action leaves v1.mp3 with only an ID3v1 tag.
            var v1 = Tagged(Path.Combine(dir, "v1.mp3"), null, t => { t.Title = "One"; t.Artist = "Art"; t.Track = 4; t.GenreName = "Rock"; });
            var v2 = Tagged(Path.Combine(dir, "v2.mp3"), t => { t.Title = "Two"; t.Artist = "Art2"; t.Track = "3/12"; });
            // Artist is left unchecked, so the asserts can show it is not copied.
            var fields = Fields((F.Title, ""), (F.Track, ""), (F.Genre, ""));

            // From1To2 fills v1.mp3's empty ID3v2 from its ID3v1. The From2To1 run after it fills
            // v2.mp3's ID3v1 from its ID3v2.
            Run(new TagSynchronizing(Mp3Config, new TagSynchronizingConfiguration(new Boxes(), dir, false, false, false, fields, TagSynchronizingConfiguration.TagSynchronizingDirection.From1To2)));
            Run(new TagSynchronizing(Mp3Config, new TagSynchronizingConfiguration(new Boxes(), dir, false, false, false, fields, TagSynchronizingConfiguration.TagSynchronizingDirection.From2To1)));

            // The byte track 4 becomes the text "4", and unchecked Artist stays "".
            Assert.Equal(("One", "4", "Rock", ""), (Read(v1).ID3v2.Title, Read(v1).ID3v2.Track, Read(v1).ID3v2.Genre, Read(v1).ID3v2.Artist));
            // The ID3v2 track "3/12" keeps only the number before the slash, 3, in the ID3v1 byte.
            Assert.Equal(("Two", (byte)3, ""), (Read(v2).ID3v1.Title, Read(v2).ID3v1.Track, Read(v2).ID3v1.Artist));
        }

        [Fact]
        public void TrackPadding_PadsAndTrimsID3v2Track()
        {
            var dir = TestMp3.NewFolder();
            var a = Tagged(Path.Combine(dir, "a.mp3"), t => t.Track = "7", t => t.Track = 7);
            // b has only an ID3v2 tag. Its "0012" is longer than the width of 3, so a leading zero
            // is trimmed to give "012".
            var b = Tagged(Path.Combine(dir, "b.mp3"), t => t.Track = "0012");

            Run(new TrackPadding(Mp3Config, new TrackPaddingConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false, Fields(), 3)));

            // "7" is padded to "007", while the ID3v1 byte track stays 7.
            Assert.Equal(("007", "012", (byte)7), (Read(a).ID3v2.Track, Read(b).ID3v2.Track, Read(a).ID3v1.Track));
        }

        [Fact]
        public void RemoveDiacritics_ChangesCheckedFieldsOnly()
        {
            var dir = TestMp3.NewFolder();
            var a = Tagged(Path.Combine(dir, "a.mp3"), t => { t.Title = "Žluťoučký kůň"; t.Artist = "Dvořák"; }, t => t.Title = "Café");

            Run(new RemoveDiacritics(Mp3Config, new RemoveDiacriticsConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false, Fields((F.Title, "")))));

            // Title loses its marks in both tags, while unchecked Artist keeps "ř".
            Assert.Equal(("Zlutoucky kun", "Dvořák", "Cafe"), (Read(a).ID3v2.Title, Read(a).ID3v2.Artist, Read(a).ID3v1.Title));
        }

        [Fact]
        public void CharacterSubstitution_ReplacesAndDropsCharactersInCheckedFieldsOnly()
        {
            var dir = TestMp3.NewFolder();
            var a = Tagged(Path.Combine(dir, "a.mp3"), t => { t.Title = "abba cd"; t.Artist = "abba"; }, t => t.Album = "a-b");

            // Going by the asserted result, 'a' becomes 'x'. 'b' and 'c' have no counterpart in
            // "x" and are dropped: "abba cd" gives "xx d".
            Run(new CharacterSubstitution(Mp3Config, new CharacterSubstitutionConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false,
                Fields((F.Title, ""), (F.Album, "")), "abc", "x")));

            // Artist is unchecked and keeps "abba". The ID3v1 Album "a-b" becomes "x-".
            Assert.Equal(("xx d", "abba", "x-"), (Read(a).ID3v2.Title, Read(a).ID3v2.Artist, Read(a).ID3v1.Album));
        }

        [Fact]
        public void KeepOnlyChecked_EmptiesEveryOtherField()
        {
            var dir = TestMp3.NewFolder();
            var a = Tagged(Path.Combine(dir, "a.mp3"), t => { t.Title = "T"; t.Artist = "A"; t.Composer = "C"; t.Track = "1"; }, t => { t.Title = "T1"; t.Artist = "A1"; t.Track = 1; });

            Run(new RemoveTagFieldsExceptSelected(Mp3Config, new RemoveTagFieldsExceptSelectedConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false, Fields((F.Title, "")))));

            var mf = Read(a);
            // Only Title is checked, so every other ID3v2 field, Track included, becomes "".
            Assert.Equal(("T", "", "", ""), (mf.ID3v2.Title, mf.ID3v2.Artist, mf.ID3v2.Composer, mf.ID3v2.Track));
            // An emptied ID3v1 track is stored as byte 0.
            Assert.Equal(("T1", "", (byte)0), (mf.ID3v1.Title, mf.ID3v1.Artist, mf.ID3v1.Track));
        }

        [Fact]
        public void TagFromFilename_FillsFieldsFromGroups_AndBlanksThemWhenTheNameDoesNotMatch()
        {
            var dir = TestMp3.NewFolder();
            var a = TestMp3.Create(Path.Combine(dir, "03 - Queen - Bicycle.mp3"));
            var other = Tagged(Path.Combine(dir, "other.mp3"), t => t.Title = "Old");

            // "$1" to "$3" refer to the pattern's groups, and "Live $2" mixes literal text with a
            // group. "other" has no " - " parts, so it does not match.
            Run(new RegularExpressionFilling(Mp3Config, new RegularExpressionFillingConfiguration(new Boxes(), dir, false, TagsUsage.All, false, false,
                Fields((F.Track, "$1"), (F.Artist, "$2"), (F.Title, "$3"), (F.Album, "Live $2")), @"^(\d+) - (.+) - (.+)$", true, false)));

            var mf = Read(a);
            // The ID3v2 track keeps the leading zero from the name ("03"), while ID3v1 stores the
            // byte 3.
            Assert.Equal(("03", "Queen", "Bicycle", "Live Queen"), (mf.ID3v2.Track, mf.ID3v2.Artist, mf.ID3v2.Title, mf.ID3v2.Album));
            Assert.Equal(((byte)3, "Queen", "Bicycle"), (mf.ID3v1.Track, mf.ID3v1.Artist, mf.ID3v1.Title));
            // The checked Title of a non-matching file is blanked, not left as "Old".
            Assert.Equal("", Read(other).ID3v2.Title);
        }
    }
}
