/*
 * Runs the MusicBrainz steps in the order the searching form uses them. GetInitialInfoFromFiles
 * counts the files of a folder, and LoadAlbums searches by album, artist and track count.
 * LoadAlbumDetail fetches one release by its id, and WriteAlbumInfoToFiles writes it into the
 * files. Every request goes to the local server StandInServer starts. The tests check how tracks
 * are paired with files, by duration or by file order, and that missing data ends as null results
 * or empty tag values.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.Writing.Features.MusicBrainz;
using Xunit;
using static ID3renamer.Tests.RenamingTests;

namespace ID3renamer.Tests
{
    /// <summary>
    /// MusicBrainz searching (job 18) as MusicBrainzSearchingForm runs it, against the stand-in
    /// reached through http_proxy like the program's start does.
    /// </summary>
    [Collection("stand-in")]
    public class MusicBrainzTests
    {
        /// <summary>
        /// Id of the release the server knows as "Night #2", which has no release dates and one
        /// track without a duration.
        /// </summary>
        private static readonly Guid Night2 = new Guid("3f1c2a4e-8b7d-4c11-9e5a-0a6b2c3d4e04");

        public MusicBrainzTests()
        {
            // Each test instance starts the server before it sends any request.
            StandInServer.Start();
        }

        [Fact]
        public async Task SearchPickAndWriteMatchesTracksByDuration()
        {
            var dir = TestMp3.NewFolder();
            // About 1 s, 3 s and 5 s; the release's tracks last 5 s, 1 s and 3 s.
            TestMp3.Create(Path.Combine(dir, "01.mp3"), 40);
            TestMp3.Create(Path.Combine(dir, "02.mp3"), 120);
            TestMp3.Create(Path.Combine(dir, "03.mp3"), 200);
            // One client object serves both the search and the detail request of this test.
            var mb = new MusicBrainzClass();

            var initial = new GetInitialInfoFromFiles(Mp3Config, new GetInitialInfoFromFilesConfiguration(dir, false, false));
            await initial.ExecuteAsync(new Progress<WorkingUnitProgress>());
            Assert.Equal(3, initial.NumberOfFiles);
            // TagV2 is null because the newly made files carry no ID3v2 tag.
            Assert.Null(initial.TagV2);

            // The file count from the first step goes into the search along with the album and
            // artist texts.
            var search = new LoadAlbums(new LoadAlbumsConfiguration(mb, "Harbour Lights", "Salt & Pepper Trio", initial.NumberOfFiles));
            await search.ExecuteAsync(new Progress<WorkingUnitProgress>());
            var album = Assert.Single(search.Result);
            Assert.Equal("Salt & Pepper Trio / Harbour Lights", album.Artist + " / " + album.Title);

            var detail = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(mb, album.Id));
            await detail.ExecuteAsync(new Progress<WorkingUnitProgress>());
            // bestMatchForTracks pairs files with tracks by duration. 01.mp3 (about 1 s) gets
            // track 2, 02.mp3 (3 s) gets track 3 and 03.mp3 (5 s) gets track 1.
            await Write(dir, detail.Result, bestMatchForTracks: true);

            var expected = new[] { "01.mp3|2|Gulls & Ropes", "02.mp3|3|Lamplighter", "03.mp3|1|Low Tide" };
            foreach (var line in expected.Select(e => e.Split('|')))
            {
                var file = await MP3File.ReadFromFileAsync(Path.Combine(dir, line[0]), Mp3Config);
                // The year is that of the earliest release event (1998-05-04, listed after 1999).
                Assert.Equal(new[] { "Salt & Pepper Trio", "Harbour Lights", line[2], line[1], "1998" },
                    new[] { file.ID3v2.Artist, file.ID3v2.Album, file.ID3v2.Title, file.ID3v2.Track, file.ID3v2.Year });
                // ID3v1 keeps the track as a number, so it is turned into text before the
                // comparison.
                Assert.Equal(new[] { "Salt & Pepper Trio", "Harbour Lights", line[2], line[1], "1998" },
                    new[] { file.ID3v1.Artist, file.ID3v1.Album, file.ID3v1.Title, file.ID3v1.Track.ToString(), file.ID3v1.Year });
            }
        }

        /// <summary>
        /// "#" and "&amp;" reach the service inside their values (else the request fails and the
        /// result is null); no criterion at all gives an empty list.
        /// </summary>
        [Theory]
        [InlineData("Night #2", "Salt & Pepper Trio", 2, "Night #2")]
        [InlineData(" ", null, null, "")]
        public async Task SearchSendsEncodedQuery(string album, string artist, int? count, string titles)
        {
            var search = new LoadAlbums(new LoadAlbumsConfiguration(new MusicBrainzClass(), album, artist, count));
            await search.ExecuteAsync(new Progress<WorkingUnitProgress>());
            // Select would throw on a null Result, so an empty titles string here means an empty
            // list was returned.
            Assert.Equal(titles, string.Join(";", search.Result.Select(a => a.Title)));
        }

        [Fact]
        public async Task ReleaseWithoutDatesOrDurationsIsWrittenInFileOrder()
        {
            var dir = TestMp3.NewFolder();
            foreach (var name in new[] { "a.mp3", "b.mp3", "c.mp3" })
                TestMp3.Create(Path.Combine(dir, name));
            var mb = new MusicBrainzClass();

            // A random id the server has no release for gives a null Result rather than an error.
            var missing = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(mb, Guid.NewGuid()));
            await missing.ExecuteAsync(new Progress<WorkingUnitProgress>());
            Assert.Null(missing.Result);

            var detail = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(mb, Night2));
            await detail.ExecuteAsync(new Progress<WorkingUnitProgress>());
            // With no release dates FirstRelease is null, so no year can be written.
            Assert.Null(detail.Result.FirstRelease);
            Assert.Equal(new TimeSpan?[] { null, TimeSpan.FromSeconds(9) }, detail.Result.Tracks.Select(t => t.Duration));
            // Without best matching, files take tracks in the order of their names: a, b, c.
            await Write(dir, detail.Result, bestMatchForTracks: false);

            // The file beyond the last track gets an empty title.
            var titles = new[] { "Night #2|1", "Night #2 (Reprise)|2", "|3" };
            for (int i = 0; i < 3; i++)
            {
                var file = await MP3File.ReadFromFileAsync(Path.Combine(dir, "abc"[i] + ".mp3"), Mp3Config);
                // Every expected line ends in an empty year. c.mp3 still gets track number 3,
                // though the release has only two tracks.
                Assert.Equal(titles[i] + "|", file.ID3v2.Title + "|" + file.ID3v2.Track + "|" + file.ID3v2.Year);
            }
        }

        private static async Task Write(string dir, AlbumDetailedInfo album, bool bestMatchForTracks)
        {
            // Artist, album, title, track and year checked, as MainForm.TextsAndUsage gives them.
            var fields = new FieldsTextsAndUsage();
            for (int i = 0; i <= 4; i++)
                fields[i] = string.Empty;
            var boxes = new Boxes();
            // Both tag versions are written, and any question the job asks is answered yes by
            // Boxes.
            await new WriteAlbumInfoToFiles(Mp3Config, new WriteAlbumInfoToFilesConfiguration(boxes, dir, false,
                TagsUsage.ID3v1 | TagsUsage.ID3v2, false, false, fields, album, bestMatchForTracks))
                .ExecuteAsync(new Progress<WorkingUnitProgress>());
            // Any error box during the write fails the calling test.
            Assert.Equal(0, boxes.Errors);
        }
    }
}
