using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using ID3renamer.IO;
using ID3renamer.Common;
using ID3renamer.Core;

namespace ID3renamer.Special
{
    /// <summary>
    /// Generates M3U playlist according to specified parameters.
    /// </summary>
    internal class GenerateM3UPlaylist : WorkingUnit
    {
        /// <summary>
        /// Gets configuration that is used while reading the files.
        /// </summary>
        protected MP3FileConfiguration MP3FileConfiguration
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets configuration that are used for processing.
        /// </summary>
        protected GenerateM3UPlaylistConfiguration Configuration
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes new instance of class <see cref="GenerateM3UPlaylist"/>.
        /// </summary>
        /// <param name="mp3FileConfiguration">File configuration are used during the reading of the file.</param>
        /// <param name="configuration">Configuration that are used for instance.</param>
        public GenerateM3UPlaylist(MP3FileConfiguration mp3FileConfiguration, GenerateM3UPlaylistConfiguration configuration)
        {
            MP3FileConfiguration = mp3FileConfiguration;
            Configuration = configuration;
        }

        /// <summary>
        /// Executes current working unit.
        /// </summary>
        /// <param name="progress">
        /// Interface that should be used during the progress reporting.
        /// </param>
        /// <returns>
        /// Returns asynchronous action.
        /// </returns>
        public async override Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            // Each file adds one progress step while it is read and one while it is written out,
            // plus one more for saving, so total is twice the file count plus one. With 10 files,
            // total is 21.
            int cnt = 0;
            string[] files = FileSystem.GetMP3Files(Configuration.Directory, Configuration.Subdirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly, true).ToArray();
            ConcurrentBag<M3UPlaylistItem> items = new ConcurrentBag<M3UPlaylistItem>();
            // The extra step in total keeps reported progress under 100 until the saving step
            // runs.
            int total = files.Length * 2 + 1;

            // The per-file lambdas can run concurrently, so the counter is shared through
            // Interlocked and items is a concurrent bag that every lambda adds to.
            await Task.WhenAll(files.Select(async file =>
            {
                // A simple alphabetical playlist needs no tag data, so the file is not read and
                // its ID is the path with the processed directory removed.
                if (Configuration.PlaylistOptions.Sort == M3UPlaylistSort.Alphabetical && Configuration.PlaylistOptions.Type == M3UPlaylistType.Simple)
                {
                    items.Add(new M3UPlaylistItem(file.Replace(Configuration.Directory, string.Empty), string.Empty, TimeSpan.Zero, file));
                }
                else
                {
                    try
                    {
                        MP3File song = await MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false);

                        // ID3v2 wins when both tag types are allowed and present. A file with no
                        // usable tag of an enabled type adds no item and is left out of the
                        // playlist.
                        if (Configuration.Tags.HasFlag(TagsUsage.ID3v2) && song.ID3v2.Exists)
                        {
                            int cdNum = 0, trackNum = 0;

                            // A track or disc number that does not parse as an int stays 0 and
                            // sorts as "A", ahead of the numbered tracks.
                            int.TryParse(song.ID3v2.TrackTrack, out trackNum);
                            int.TryParse(song.ID3v2.DiscNumberDiscNumber, out cdNum);

                            switch (Configuration.PlaylistOptions.Sort)
                            {
                                case M3UPlaylistSort.Alphabetical:
                                    items.Add(new M3UPlaylistItem(file.Replace(Configuration.Directory, string.Empty), song.ID3v2.Artist + " - " + song.ID3v2.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.Track:
                                    // Track numbers become letter keys so that an ordinal string
                                    // comparison sorts them by number instead of by digits. With
                                    // the keys, 2 sorts before 10.
                                    items.Add(new M3UPlaylistItem(ConvertNumberToAZ(trackNum), song.ID3v2.Artist + " - " + song.ID3v2.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.Title:
                                    items.Add(new M3UPlaylistItem(song.ID3v2.Title, song.ID3v2.Artist + " - " + song.ID3v2.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.AlbumTitle:
                                    items.Add(new M3UPlaylistItem(song.ID3v2.Album + song.ID3v2.Title, song.ID3v2.Artist + " - " + song.ID3v2.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.DiscTrack:
                                    // The disc key comes first and the track key after it, so
                                    // items sort by disc and then by track inside each disc.
                                    items.Add(new M3UPlaylistItem(ConvertNumberToAZ(cdNum) + ConvertNumberToAZ(trackNum), song.ID3v2.Artist + " - " + song.ID3v2.Title, song.Duration, file));
                                    break;
                            }
                        }
                        else if (Configuration.Tags.HasFlag(TagsUsage.ID3v1) && song.ID3v1.Exists)
                        {
                            switch (Configuration.PlaylistOptions.Sort)
                            {
                                case M3UPlaylistSort.Alphabetical:
                                    items.Add(new M3UPlaylistItem(file.Replace(Configuration.Directory, string.Empty), song.ID3v1.Artist + " - " + song.ID3v1.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.Track:
                                    items.Add(new M3UPlaylistItem(ConvertNumberToAZ(song.ID3v1.Track), song.ID3v1.Artist + " - " + song.ID3v1.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.Title:
                                    items.Add(new M3UPlaylistItem(song.ID3v1.Title, song.ID3v1.Artist + " - " + song.ID3v1.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.AlbumTitle:
                                    items.Add(new M3UPlaylistItem(song.ID3v1.Album + song.ID3v1.Title, song.ID3v1.Artist + " - " + song.ID3v1.Title, song.Duration, file));
                                    break;
                                case M3UPlaylistSort.DiscTrack:
                                    items.Add(new M3UPlaylistItem(ConvertNumberToAZ(song.ID3v1.Track), song.ID3v1.Artist + " - " + song.ID3v1.Title, song.Duration, file));
                                    break;
                            }
                        }
                    }
                    catch (ReadingFileException)
                    {
                        // The error box is waited on synchronously inside the per-file lambda, so
                        // that file's processing pauses until the box is closed.
                        if (!Configuration.IgnoreErrors)
                            Configuration.MessageBoxes.ErrorBoxAsync("Could not read the file " + Path.GetFileName(file) + " .").Wait();
                    }
                }

                progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref cnt) * 100.0 / total));

            })).ConfigureAwait(false);

            // Sorting is by ID only, so items with equal IDs, such as two tracks with the same
            // title, end up in an unspecified order. The letter keys of track and disc sorts are
            // compared ordinally, so that no culture reads two letters of a key as one.
            List<M3UPlaylistItem> sortedItems = items.ToList();
            bool ordinal = Configuration.PlaylistOptions.Sort == M3UPlaylistSort.Track || Configuration.PlaylistOptions.Sort == M3UPlaylistSort.DiscTrack;
            sortedItems.Sort((M3UPlaylistItem a, M3UPlaylistItem b) =>
            {
                return ordinal ? string.CompareOrdinal(a.ID, b.ID) : a.ID.CompareTo(b.ID);
            });

            StringBuilder builder = new StringBuilder();

            if (Configuration.PlaylistOptions.Type == M3UPlaylistType.Extended)
                builder.AppendLine("#EXTM3U");

            foreach (var item in sortedItems)
            {
                // cnt continues from the reading phase, so this loop carries progress from about
                // half toward the end.
                progress.Report(new WorkingUnitProgress(++cnt * 100.0 / total));

                if (Configuration.PlaylistOptions.Type == M3UPlaylistType.Extended)
                    builder.AppendLine("#EXTINF:" + ((int)item.Duration.TotalSeconds) + "," + item.Title);

                builder.AppendLine(Configuration.PlaylistOptions.UseFullPath ? item.FileName : FileSystem.CreateRelativePath(item.FileName, Configuration.Directory));
            }

            // Any failure while writing the file is reported in a message box and is not rethrown,
            // so the task completes either way.
            try
            {
                progress.Report(new WorkingUnitProgress(++cnt * 100.0 / total));
                // M3U8 uses UTF-8 and M3U uses ISO-8859-1, both without a byte order mark;
                // characters outside ISO-8859-1 do not survive in M3U.
                using (StreamWriter writer = new StreamWriter(Configuration.OutputFile, false, Configuration.PlaylistOptions.M3U8 ? EncodingUTF8 : ID3v2.ISOEncoding))
                {
                    writer.Write(builder.ToString());
                }
            }
            catch
            {
                Configuration.MessageBoxes.ErrorBoxAsync("Could not save playlist to file: " + Configuration.OutputFile + " .").Wait();
            }

        }

        /// <summary>
        /// Converts numeric track order to <see cref="String"/>.
        /// </summary>
        /// <param name="number">
        /// Number of order.
        /// </param>
        /// <returns>
        /// Returns <see cref="String"/> representation of the given track order.
        /// </returns>
        private static string ConvertNumberToAZ(int number)
        {
            // Each full 26 adds a 'Z' and the remainder maps to 'A'..'Z'. For example, 27 gives
            // "ZB" and 3 gives "D". Longer strings sort after shorter ones because 'Z' is the
            // highest letter, which keeps numeric order.
            var str = new StringBuilder();

            for (var i = number / 26; i > 0; i--)
            {
                str.Append('Z');
            }

            // A negative number has a negative remainder, which gives a character below 'A'.
            str.Append(Convert.ToChar(number % 26 + 65));
            return str.ToString();
        }

        /// <summary>
        /// Encoding instance that represents UTF8.
        /// </summary>
        private static readonly Encoding EncodingUTF8 = new UTF8Encoding(false);
    }
}
