/*
 * Exercises each renaming job on folders of generated MP3 files and checks the names left on disk.
 * The helpers here are shared with the other test classes. Boxes takes the place of the message
 * boxes and counts errors. Mp3Config gives the tag settings, Tagged writes tags through the tag
 * library, and Run executes a job with a time limit. Basic builds a BasicRenaming configuration
 * from a few choices, and Names lists a folder in a fixed order so expected arrays compare
 * directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.Renaming;
using ID3renamer.Renaming.Features;
using Xunit;
using Policy = ID3renamer.Renaming.BaseRenamingConfiguration.RewritePolicy;

namespace ID3renamer.Tests
{
    public class RenamingTests
    {
        /// <summary>Message boxes that count errors and answer every question with yes.</summary>
        internal sealed class Boxes : IMessageBoxes
        {
            /// <summary>
            /// Incremented with Interlocked, so no count is lost when error boxes are reported from
            /// more than one thread.
            /// </summary>
            public int Errors;
            public Task ErrorBoxAsync(string s, params object[] args) { System.Threading.Interlocked.Increment(ref Errors); return Task.CompletedTask; }
            public Task InfoBoxAsync(string s, params object[] args) => Task.CompletedTask;
            /// <summary>
            /// Answering yes lets a job go on wherever it asks for confirmation.
            /// </summary>
            public Task<bool> QuestionBoxAsync(string s, params object[] args) => Task.FromResult(true);
        }

        /// <summary>
        /// A new configuration on each read, so no test sees changes another test made to it.
        /// </summary>
        internal static MP3FileConfiguration Mp3Config => new MP3FileConfiguration { ID3v2Configuration = ID3v2Configuration.Create(false) };

        /// <summary>Makes an MP3 file and writes the tags set by the given actions through the tag library.</summary>
        internal static string Tagged(string path, Action<ID3v2> v2, Action<ID3v1> v1 = null, int frames = 40)
        {
            // frames defaults to 40, about one second of audio; the policy test relies on every
            // tagged file having that length.
            TestMp3.Create(path, frames);
            var mf = MP3File.ReadFromFileAsync(path, Mp3Config).Result;
            // Each save must report success, or the test stops here before the job runs.
            if (v2 != null) { v2(mf.ID3v2); Assert.True(mf.ID3v2.SaveToFileAsync(path).Result); }
            if (v1 != null) { v1(mf.ID3v1); Assert.True(mf.ID3v1.SaveToFileAsync(path).Result); }
            return path;
        }

        internal static void Run(WorkingUnit unit)
        {
            // Blocks for up to 60 seconds; a job that never finishes fails the test with "the job
            // hung" and does not stall the run.
            Assert.True(unit.ExecuteAsync(new Progress<WorkingUnitProgress>()).Wait(TimeSpan.FromSeconds(60)), "the job hung");
        }

        /// <summary>
        /// Every character not allowed in names maps to "_", so a slash in a tag value becomes "_"
        /// in the file name.
        /// </summary>
        private static SpecialCharacters Chars() => new SpecialCharacters { Backslash = "_", Slash = "_", Colon = "_", Star = "_", QuestionMark = "_", DoubleQuote = "_", LessThan = "_", GreaterThan = "_", Pipe = "_" };

        private static BasicRenamingConfiguration Basic(Boxes boxes, string dir, string formula, Policy rewrite = Policy.NoRewrite, bool ignoreBlanks = false, int? padding = null, string folderFormula = null)
        {
            // Folder renaming is switched on only when a folder formula is given, and padding only
            // when a count is given; otherwise the folder formula is empty.
            return new BasicRenamingConfiguration(boxes, dir, false, false, false, rewrite, folderFormula != null, Chars(), TagsUsage.All, formula, ignoreBlanks, padding != null, padding, folderFormula ?? "");
        }

        /// <summary>
        /// The ordinal sort puts capitals before lower case, so "B C.mp3" comes before "b c.mp3"
        /// and "Queen - Bicycle.mp3" before "blank.mp3".
        /// </summary>
        private static string[] Names(string dir) => Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        [Fact]
        public void Go_RenamesFilesAndFolderByFormulas_AndEndsOnAFileWithoutTag()
        {
            var dir = Path.Combine(TestMp3.NewFolder(), "Old");
            Tagged(Path.Combine(dir, "a.mp3"), t => { t.Artist = "AC/DC"; t.Album = "Back"; t.Title = "Hells Bells"; t.Track = "1/10"; });
            Tagged(Path.Combine(dir, "b.mp3"), t => { t.Artist = "AC/DC"; t.Album = "Back"; t.Title = "Shoot"; t.Track = "2/10"; });
            TestMp3.Create(Path.Combine(dir, "c.mp3"));
            var boxes = new Boxes();

            // Padding 2 turns track "1/10" into "01" with total "10"; the folder formula takes its
            // values from the tagged files.
            Run(new BasicRenaming(Mp3Config, Basic(boxes, dir, "%Track of %TrackTotal %Artist - %Title", padding: 2, folderFormula: "%Artist - %Album")));

            var renamed = Path.Combine(Path.GetDirectoryName(dir), "AC_DC - Back");
            // c.mp3 has no tag, so it keeps its name and causes the single error; the folder is
            // renamed anyway.
            Assert.Equal(new[] { "01 of 10 AC_DC - Hells Bells.mp3", "02 of 10 AC_DC - Shoot.mp3", "c.mp3" }, Names(renamed));
            Assert.Equal(1, boxes.Errors);
        }

        [Fact]
        public void Go_KeepsPlaceholderTextInATagValue()
        {
            var dir = TestMp3.NewFolder();
            Tagged(Path.Combine(dir, "a.mp3"), t => t.Title = "100 %Title");

            Run(new BasicRenaming(Mp3Config, Basic(new Boxes(), dir, "%Title")));

            // The tag value goes in as it is and is not scanned again for placeholders.
            Assert.Equal(new[] { "100 %Title.mp3" }, Names(dir));
        }

        [Fact]
        public void Go_SkipsFileWithBlankFieldUnderIgnoreBlanks_AndFallsBackToID3v1()
        {
            var dir = TestMp3.NewFolder();
            Tagged(Path.Combine(dir, "blank.mp3"), t => t.Title = "No artist");
            Tagged(Path.Combine(dir, "v1.mp3"), null, t => { t.Artist = "Queen"; t.Title = "Bicycle"; });

            Run(new BasicRenaming(Mp3Config, Basic(new Boxes(), dir, "%Artist - %Title", ignoreBlanks: true)));

            // blank.mp3 has no artist, so under ignoreBlanks it keeps its name. v1.mp3 has only an
            // ID3v1 tag, whose values are used under TagsUsage.All.
            Assert.Equal(new[] { "Queen - Bicycle.mp3", "blank.mp3" }, Names(dir));
        }

        [Theory]
        [InlineData("NoRewrite", false, false)]
        [InlineData("RewriteOnlyIfAudioLengthEquals", true, false)]
        [InlineData("RewriteAlways", true, true)]
        public void Go_OverwritesExistingTargetsAsThePolicySays(string policy, bool sameLengthOverwritten, bool otherLengthOverwritten)
        {
            var dir = TestMp3.NewFolder();
            // Same.mp3 has the 40 frames of the tagged files; Other.mp3 has 20 frames, a different
            // audio length.
            TestMp3.Create(Path.Combine(dir, "Same.mp3"), 40);
            TestMp3.Create(Path.Combine(dir, "Other.mp3"), 20);
            Tagged(Path.Combine(dir, "x1.mp3"), t => t.Title = "Same");
            Tagged(Path.Combine(dir, "x2.mp3"), t => t.Title = "Other");
            Tagged(Path.Combine(dir, "x3.mp3"), t => t.Title = "New");

            Run(new BasicRenaming(Mp3Config, Basic(new Boxes(), dir, "%Title", (Policy)Enum.Parse(typeof(Policy), policy))));

            // A renamed source no longer exists, so its absence shows that the target was
            // overwritten.
            Assert.Equal(sameLengthOverwritten, !File.Exists(Path.Combine(dir, "x1.mp3")));
            // Same.mp3 was made without a tag, so an empty title means it was kept.
            Assert.Equal(sameLengthOverwritten ? "Same" : "", MP3File.ReadFromFileAsync(Path.Combine(dir, "Same.mp3"), Mp3Config).Result.ID3v2.Title);
            Assert.Equal(otherLengthOverwritten, !File.Exists(Path.Combine(dir, "x2.mp3")));
            // New.mp3 did not exist before, so x3.mp3 is renamed under every policy.
            Assert.Equal("New", MP3File.ReadFromFileAsync(Path.Combine(dir, "New.mp3"), Mp3Config).Result.ID3v2.Title);
        }

        [Fact]
        public void GoAllowingPaths_CreatesFoldersFromSeparatorsInFormulaAndTags()
        {
            var dir = TestMp3.NewFolder();
            Tagged(Path.Combine(dir, "a.mp3"), t => { t.Artist = "AC/DC"; t.Album = "Back"; t.Title = "Hells Bells"; });

            // Both separators in the formula create folder levels, and here the slash in the
            // artist value also splits it into two folders.
            Run(new BasicRenamingWithPathCreating(Mp3Config, new BasicRenamingWithPathCreatingConfiguration(new Boxes(), dir, false, false, false, Policy.NoRewrite, false, Chars(), TagsUsage.All, "%Artist/%Album\\%Title", false, false, null, "")));

            Assert.True(File.Exists(Path.Combine(dir, "AC", "DC", "Back", "Hells Bells.mp3")));
        }

        [Fact]
        public void GoHandlingCDG_RenamesCDGWithItsMP3_OverwritingCDGWithoutReadingIt()
        {
            var dir = TestMp3.NewFolder();
            Tagged(Path.Combine(dir, "a.mp3"), t => t.Title = "Song");
            File.WriteAllText(Path.Combine(dir, "a.cdg"), "graphics");
            File.WriteAllText(Path.Combine(dir, "Song.cdg"), "old graphics");

            // The policy allows an overwrite only when audio lengths match. The .cdg files have no
            // audio, yet the renamed a.cdg replaces Song.cdg, as its content shows.
            Run(new BasicRenamingWithCDGFilesHandling(Mp3Config, new BasicRenamingWithCDGFilesHandlingConfiguration(new Boxes(), dir, false, false, false, Policy.RewriteOnlyIfAudioLengthEquals, false, Chars(), TagsUsage.All, "%Title", false, false, null, "")));

            Assert.Equal(new[] { "Song.cdg", "Song.mp3" }, Names(dir));
            Assert.Equal("graphics", File.ReadAllText(Path.Combine(dir, "Song.cdg")));
        }

        [Fact]
        public void RemoveDiacritics_RenamesFilesAndFolder()
        {
            var dir = Path.Combine(TestMp3.NewFolder(), "Crème");
            TestMp3.Create(Path.Combine(dir, "Café Ñandú.mp3"));

            // The last argument true also renames the folder itself, here Crème to Creme.
            Run(new Renaming.Features.RemoveDiacritics(Mp3Config, new RemoveDiacriticsConfiguration(new Boxes(), dir, false, false, false, Policy.NoRewrite, true)));

            Assert.Equal(new[] { "Cafe Nandu.mp3" }, Names(Path.Combine(Path.GetDirectoryName(dir), "Creme")));
        }

        [Fact]
        public void CharacterSubstitution_ReplacesCharactersInNames()
        {
            var dir = TestMp3.NewFolder();
            TestMp3.Create(Path.Combine(dir, "my_song-x.mp3"));

            // Characters pair by position: "_" becomes " ", and "-", which has no partner in " ",
            // is removed, so "my_song-x" gives "my songx".
            Run(new CharacterSubstitution(Mp3Config, new CharacterSubstitutionConfiguration(new Boxes(), dir, false, false, false, Policy.NoRewrite, false, Chars(), "_-", " ")));

            Assert.Equal(new[] { "my songx.mp3" }, Names(dir));
        }

        [Fact]
        public void CharacterSubstitution_RenamesFolderOnlyAfterEveryFile()
        {
            var dir = Path.Combine(TestMp3.NewFolder(), "x_y");
            // "a 1.mp3" and "a_1.mp3" have the same length, so the policy lets a_1.mp3 overwrite
            // "a 1.mp3".
            TestMp3.Create(Path.Combine(dir, "a 1.mp3"), 10000);
            TestMp3.Create(Path.Combine(dir, "a_1.mp3"), 10000);
            TestMp3.Create(Path.Combine(dir, "b_2.mp3"));

            Run(new CharacterSubstitution(Mp3Config, new CharacterSubstitutionConfiguration(new Boxes(), dir, false, false, false, Policy.RewriteOnlyIfAudioLengthEquals, true, Chars(), "_", " ")));

            // Two files remain, and the folder is renamed to "x y" only after both are done.
            Assert.Equal(new[] { "a 1.mp3", "b 2.mp3" }, Names(Path.Combine(Path.GetDirectoryName(dir), "x y")));
        }

        [Fact]
        public void MakeTitleCase_RenamesFilesAndFolder_AndEndsOnAFileThatCannotBeRenamed()
        {
            var dir = Path.Combine(TestMp3.NewFolder(), "my music");
            TestMp3.Create(Path.Combine(dir, "a song.mp3"));
            TestMp3.Create(Path.Combine(dir, "b c.mp3"));
            // "B C.mp3" already exists, so under NoRewrite "b c.mp3" cannot take that name.
            TestMp3.Create(Path.Combine(dir, "B C.mp3"));
            var boxes = new Boxes();

            Run(new MakeTitleCase(Mp3Config, new MakeTitleCaseConfiguration(boxes, dir, false, false, false, Policy.NoRewrite, true)));

            Assert.Equal(new[] { "A Song.mp3", "B C.mp3", "b c.mp3" }, Names(Path.Combine(Path.GetDirectoryName(dir), "My Music")));
            // The blocked rename is the only error.
            Assert.Equal(1, boxes.Errors);
        }
    }
}
