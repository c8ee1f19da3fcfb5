/*
 * Drives the FreeDB steps end to end against the local server that StandInServer starts. Each test
 * gets a fresh folder of generated MP3 files, and their frame counts decide the disc lengths the
 * search sends. Search builds the files and runs LoadAlbums. An album taken from its Result feeds
 * LoadAlbumDetail, and that step's AlbumInfo goes to Write, which fills the files' ID3v1 and ID3v2
 * tags. Failed requests are checked as null results, unlike empty ones, and the form test counts
 * error boxes through the shared Boxes class.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ID3renamer.Common;
using ID3renamer.Writing.Features.FreeDB;
using Xunit;
using static ID3renamer.Tests.RenamingTests;
using Core = ID3renamer.Core;

namespace ID3renamer.Tests
{
    /// <summary>
    /// FreeDB searching as FreeDBSearchingForm runs it (LoadAlbums, LoadAlbumDetail or
    /// LoadAlbumDetailFromFile, WriteInfoFromFreeDBToFiles), against the stand-in stubs/server.py,
    /// whose discs are stubs/freedb/CATEGORY/DISCID. Frame counts of 81, 120 and 160 (about 2.1,
    /// 3.1 and 4.2 seconds) make the offsets of the rock disc, 0, 159 and 395.
    /// </summary>
    [Collection("stand-in")]
    public class FreeDBTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own folder, which
        /// Dispose removes.
        /// </summary>
        private readonly string _folder = TestMp3.NewFolder();
        /// <summary>
        /// Start returns the port the server listens on; the address is given as host and port with
        /// no scheme.
        /// </summary>
        private readonly string _address = $"127.0.0.1:{StandInServer.Start()}";

        public void Dispose()
        {
            // The delete is recursive because the tests leave MP3 files and a copied record in the
            // folder.
            Directory.Delete(_folder, true);
        }

        private async Task<LoadAlbums> Search(string server, params int[] frames)
        {
            // Files are named 01.mp3, 02.mp3 and so on in the order of the frame counts, so the
            // n-th count becomes the n-th track of the disc; 81, 120, 160 gives 01, 02 and 03.
            for (int i = 0; i < frames.Length; i++)
                TestMp3.Create(Path.Combine(_folder, $"{i + 1:00}.mp3"), frames[i]);
            var loadAlbums = new LoadAlbums(Mp3Config, new LoadAlbumsConfiguration(new Boxes(), server, _folder, false, false));
            await loadAlbums.ExecuteAsync(new Progress<WorkingUnitProgress>());
            return loadAlbums;
        }

        private async Task Write(AlbumDetailedInfo albumInfo)
        {
            var fields = new FieldsTextsAndUsage();
            // Each of fields 0 to 6 gets an empty text, so all seven are in use; the first test
            // reads back seven kinds of value per file.
            for (int i = 0; i <= 6; i++) fields[i] = string.Empty;
            await new WriteInfoFromFreeDBToFiles(Mp3Config, new WriteInfoFromFreeDBToFilesConfiguration(new Boxes(),
                _folder, false, TagsUsage.All, false, false, fields, albumInfo)).ExecuteAsync(new Progress<WorkingUnitProgress>());
        }

        [Fact]
        public async Task SearchPickAndWriteFillsFilesInOrder()
        {
            // Assert.Single fails unless the three lengths match exactly one disc.
            var album = Assert.Single((await Search(_address, 81, 120, 160)).Result);
            Assert.Equal(("rock", "07000903", "The Loopbacks / Offset Songs"), (album.Category, album.DiscId, album.Title));

            var detail = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(_address, album.Category, album.DiscId));
            await detail.ExecuteAsync(new Progress<WorkingUnitProgress>());
            // Titles are written in file order, so 01.mp3 gets the first title of the record.
            await Write(detail.AlbumInfo);

            var files = await Task.WhenAll(Enumerable.Range(1, 3).Select(i => Core.MP3File.ReadFromFileAsync(Path.Combine(_folder, $"{i:00}.mp3"), Mp3Config)));
            Assert.Equal(new[] { "First Frame", "Second Sector", "Third Track" }, files.Select(f => f.ID3v2.Title));
            // The second track carries its own artist, which replaces the album artist for that
            // file only.
            Assert.Equal(new[] { "The Loopbacks", "Guest Singer", "The Loopbacks" }, files.Select(f => f.ID3v1.Artist));
            Assert.Equal(new[] { "Opening", "Sung by a guest, in one take", "" }, files.Select(f => f.ID3v2.Comment));
            // Track numbers are written without leading zeros.
            Assert.Equal(new[] { "1", "2", "3" }, files.Select(f => f.ID3v2.Track));
            // With TagsUsage.All both tag versions are written, so album and genre are checked in
            // ID3v1 and year in ID3v2 for every file.
            Assert.All(files, f => Assert.Equal(("Offset Songs", "2003", "Rock"), (f.ID3v1.Album, f.ID3v2.Year, f.ID3v1.GenreName)));
        }

        [Theory]
        [InlineData(new[] { 81, 81, 81, 81 }, "Delta Sampler / Four Blue Minutes|Quartet of Four / Short Standards")]
        [InlineData(new[] { 81, 120 }, "")]
        public async Task SearchListsCloseMatchesOrNothing(int[] frames, string titles)
        {
            // Joining with '|' keeps the order of Result. Four 81-frame files give two close
            // matches, while 81 and 120 give none. An empty string there shows Result was an empty
            // list, since Select on a null Result would throw.
            Assert.Equal(titles, string.Join("|", (await Search(_address, frames)).Result.Select(a => a.Title)));
        }

        [Fact]
        public async Task FailedRequestsGiveNullNotEmpty()
        {
            // A disc id the server has no record for.
            var detail = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(_address, "rock", "0000ffff"));
            await detail.ExecuteAsync(new Progress<WorkingUnitProgress>());
            Assert.Null(detail.AlbumInfo);
            // FreePort gives a port with nothing listening, so the request itself fails and Result
            // is null, unlike the empty list a search with no match returns.
            Assert.Null((await Search($"127.0.0.1:{StandInServer.FreePort()}", 81)).Result);
        }

        [Fact]
        public void FormIgnoresContinueAndInfoWithNoAlbumSelected_AndReportsAFailedRead()
        {
            var file = TestMp3.Create(Path.Combine(_folder, "01.mp3"), 81);
            // frames / 40 names the files 03.mp3 (120 frames) and 04.mp3 (160 frames), so 01.mp3
            // stays first in file order.
            foreach (var frames in new[] { 120, 160 }) TestMp3.Create(Path.Combine(_folder, $"0{frames / 40}.mp3"), frames);
            var boxes = new Boxes();
            UiThread.Run(() =>
            {
                using (var form = new FreeDBSearchingForm(Mp3Config, boxes, _folder, false, TagsUsage.All, false, false, new FieldsTextsAndUsage(), _address))
                {
                    form.Show();
                    // Find with true also searches nested controls; Single fails if the name is
                    // missing or repeated.
                    var list = (ListView)form.Controls.Find("lvAlbums", true).Single();
                    var btnContinue = (Button)form.Controls.Find("btnContinue", true).Single();
                    list.SelectedItems.Clear();
                    // With no album selected, Continue and album info must do nothing. Any read
                    // they started against the server would show through boxes.Errors, which must
                    // end at exactly 1.
                    btnContinue.PerformClick();
                    ((Button)form.Controls.Find("btnAlbumInfo", true).Single()).PerformClick();

                    // The server goes away between the search and the read of the picked album.
                    list.Items[0].Selected = true;
                    // _freeDBServer is private, so reflection points it at a port with nothing
                    // listening; the list still holds the albums found earlier.
                    typeof(FreeDBSearchingForm).GetField("_freeDBServer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, $"127.0.0.1:{StandInServer.FreePort()}");
                    btnContinue.PerformClick();
                }
            });
            // The single error is the failed read after the server change; the clicks with no
            // selection add none.
            Assert.Equal(1, boxes.Errors);
            // Nothing was written, so the first file still has no ID3v2 tag.
            Assert.False(Core.MP3File.ReadFromFileAsync(file, Mp3Config).Result.ID3v2.Exists);
        }

        [Fact]
        public async Task FromFileReadsStoredRecord_AndWritesOneWithoutYearOrGenre()
        {
            var stored = Path.Combine(StandInServer.StubsFolder, "freedb", "rock", "07000903");
            // Reads the same record the server answers with for this disc, straight from the stubs
            // folder.
            var load = new LoadAlbumDetailFromFile(new LoadAlbumDetailFromFileConfiguration(stored));
            await load.ExecuteAsync(new Progress<WorkingUnitProgress>());
            var info = load.AlbumInfo;
            Assert.Equal(("The Loopbacks", "Offset Songs", "2003", "Rock"), (info.Artist, info.AlbumName, info.Year, info.Genre));
            Assert.Equal(new[] { "First Frame", "Second Sector", "Third Track" }, info.Titles);
            // The index counts from 0, so 1 is the second track, the one with its own artist; 5 is
            // past the three tracks and falls back to the album artist.
            Assert.Equal("Guest Singer", info.GetTrackArtistOrAlbumArtist(1));
            Assert.Equal("The Loopbacks", info.GetTrackArtistOrAlbumArtist(5));

            var record = Path.Combine(_folder, "record");
            // Copies the record without its DYEAR and DGENRE lines.
            File.WriteAllLines(record, File.ReadAllLines(stored).Where(l => !l.StartsWith("DYEAR=") && !l.StartsWith("DGENRE=")));
            load = new LoadAlbumDetailFromFile(new LoadAlbumDetailFromFileConfiguration(record));
            await load.ExecuteAsync(new Progress<WorkingUnitProgress>());
            var file = Path.Combine(_folder, "01.mp3");
            // Only one file, so only the first title is written.
            TestMp3.Create(file);
            await Write(load.AlbumInfo);
            var mf = await Core.MP3File.ReadFromFileAsync(file, Mp3Config);
            // Without those lines the year is written empty in both tag versions, and the write
            // still succeeds.
            Assert.Equal(("First Frame", "First Frame", "", ""), (mf.ID3v1.Title, mf.ID3v2.Title, mf.ID3v1.Year, mf.ID3v2.Year));
        }
    }
}
