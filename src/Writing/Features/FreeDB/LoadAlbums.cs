/*
 * Finds FreeDB albums matching the MP3 files of a folder by treating the files, in listing order,
 * as the tracks of one disc. It reads every file's duration concurrently, converts each duration
 * to CD frames and chains the frame counts into start offsets. It then asks the server for a disc
 * ID and runs a cddb query with that ID, the offsets and the total seconds. Each query line
 * becomes an AlbumBasicInfo of category, disc ID and title in Result. Progress climbs to 50 while
 * files are read, then reaches 67, 83 and 100 across the two requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Core = ID3renamer.Core;
using System.IO;
using ID3renamer.IO;
using System.Threading.Tasks;
using System.Threading;

namespace ID3renamer.Writing.Features.FreeDB
{
    internal class LoadAlbumsConfiguration
    {
        public IMessageBoxes MessageBoxes { get; private set; }
        public string FreeDBServer { get; private set; }
        public string Directory { get; private set; }
        public bool Subdirectories { get; private set; }
        public bool IgnoreErrors { get; private set; }

        public LoadAlbumsConfiguration(IMessageBoxes messageBoxes, string freeDBServer,
            string directory, bool subdirectories, bool ignoreErrors)
        {
            MessageBoxes = messageBoxes;
            FreeDBServer = freeDBServer;
            Directory = directory;
            Subdirectories = subdirectories;
            IgnoreErrors = ignoreErrors;
        }
    }

	internal class LoadAlbums : WorkingUnit
	{
		protected Core.MP3FileConfiguration MP3FileConfiguration { get; private set; }

		protected LoadAlbumsConfiguration Configuration { get; private set; }

		public LoadAlbums(Core.MP3FileConfiguration mp3FileConfiguration,
			LoadAlbumsConfiguration configuration)
		{
			MP3FileConfiguration = mp3FileConfiguration;
			Configuration = configuration;
		}

		public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
		{
			int cnt = 0;
			int done = 0;
			string[] files = FileSystem.GetMP3Files(Configuration.Directory,
				Configuration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();

			// An empty folder yields an empty list rather than null, so the form reports "Nothing
			// found." instead of a connection error.
			if (files.Empty()) {
				Result = new List<AlbumBasicInfo>(0);
				return;
			}

			int totalLength = 0;

			int[] offsets = new int[files.Length];
			// A file that fails to read keeps 0 frames and adds nothing to totalLength, so later
			// offsets are computed as if that file were empty.
			int[] frames = new int[files.Length];

			// for all MP3 filenames...
			await Task.WhenAll(files.Select(async file => {
				// Each file gets its own slot in the frames array, in the order its reading task
				// starts.
				int lcnt = Interlocked.Increment(ref cnt);

				try {
					Core.MP3File mp3File = await Core.MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false);

					// Seconds are truncated per file before summing, while frames round up. For
					// example, 200.6 s adds 200 to totalLength but 15045 frames.
					Interlocked.Add(ref totalLength, (int)mp3File.Duration.TotalSeconds);
					frames[lcnt - 1] = (int)FreeDBClass.Length2Frames(mp3File.Duration.TotalSeconds);
				} catch (Core.ReadingFileException) {
					if (Configuration.IgnoreErrors == false) {
						// Wait blocks this reading task until the error box is dismissed.
						Configuration.MessageBoxes.ErrorBoxAsync(string.Format(
							"Could not read the file {0} .", Path.GetFileName(file))).Wait();
					}
				}

				// File reading fills the first half of the progress bar, so with 4 files each
				// completed file adds 12.5.
				progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref done) * 100d / files.Length / 2d));
			})).ConfigureAwait(false);

			// Each track starts where the tracks before it in file order end.
			for (int i = 1; i < files.Length; i++)
				offsets[i] = offsets[i - 1] + frames[i - 1];

			//LET'S SEE THE RESULTS !
			progress.Report(new WorkingUnitProgress(67));

			// get freedb entry // Category // discid
			var freedb = new FreeDBClass(Configuration.FreeDBServer);
			// The first offset stays 0, so frames {100, 250, 300} give offsets {0, 100, 350}.
			Tuple<bool, string[]> tuple = await freedb.FreeDBRequestAsync(freedb.DiscId(offsets, totalLength)).ConfigureAwait(false);

			if (tuple.Item1) {
				// The disc ID is taken as the last space-separated word of the reply's first line.
				string discId = Regex.Match(tuple.Item2[0], @"([^ ]+)$").Groups[1].Value;
				progress.Report(new WorkingUnitProgress(83));

				tuple = await freedb.FreeDBRequestAsync(freedb.CddbQuery(discId, offsets, totalLength)).ConfigureAwait(false);

				if (tuple.Item1) {
					// Result is created only after both requests succeed, so it stays null when
					// either one fails.
					Result = new List<AlbumBasicInfo>();
					// Splits off category and disc ID at the first two spaces and keeps the rest,
					// spaces included, as the title. For example, "rock abc123 Artist / Album"
					// gives "rock", "abc123" and "Artist / Album".
					var regex = new Regex("([^ ]*) ([^ ]*) (.+)");
					// An exact match (200) is the status line itself, "200 categ discid title";
					// close or several matches (210, 211) come on the lines between the status
					// line and the closing ".".
					var lines = tuple.Item2[0].StartsWith("200 ") ? new[] { tuple.Item2[0].Substring(4) }
						: tuple.Item2.Skip(1).Take(tuple.Item2.Length - 2);
					foreach (string line in lines) {
						Match match = regex.Match(line);
						Result.Add(new AlbumBasicInfo(match.Groups[1].Value,
							match.Groups[2].Value, match.Groups[3].Value));
					}
				}
			}

			progress.Report(new WorkingUnitProgress(100));
		}

		// Returns null if there was a connection problem
		public IList<AlbumBasicInfo> Result { get; protected set; }
	}
}
