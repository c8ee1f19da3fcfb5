/*
 * Loads one album's detailed record into an AlbumDetailedInfo, either from a FreeDB server by
 * category and disc ID or from a saved reply file. Both working units share ParseReply.
 * LoadAlbumDetail sends a cddb read request and parses the reply only if it was accepted.
 * LoadAlbumDetailFromFile first runs the file text through FreeDBClass.ProcessData, on a pool
 * thread. Callers read AlbumInfo after the unit has run, and on the server path it stays null if
 * the request failed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.IO;

namespace ID3renamer.Writing.Features.FreeDB
{
	internal class LoadAlbumDetailConfiguration
	{
		public string FreeDBServer { get; private set; }
		public string Category { get; private set; }
		public string DiscId { get; private set; }

		public LoadAlbumDetailConfiguration(string freeDBServer, string category, string discId)
		{
			FreeDBServer = freeDBServer;
			Category = category;
			DiscId = discId;
		}
	}

	internal class LoadAlbumDetail : WorkingUnit
	{
		protected LoadAlbumDetailConfiguration Configuration { get; private set; }

		public LoadAlbumDetail(LoadAlbumDetailConfiguration configuration)
		{
			Configuration = configuration;
		}

		public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
		{
			progress.Report(new WorkingUnitProgress(50));

			var freeDB = new FreeDBClass(Configuration.FreeDBServer);
			Tuple<bool, string[]> tuple = await freeDB.FreeDBRequestAsync(freeDB.CddbRead(
				Configuration.Category, Configuration.DiscId)).ConfigureAwait(false);

			if (tuple.Item1)
				AlbumInfo = ParseReply(tuple.Item2);
			
			progress.Report(new WorkingUnitProgress(100));
		}

		public static AlbumDetailedInfo ParseReply(string[] albumDetailResponse)
		{
			var info = new AlbumDetailedInfo();
			// Group 1 is the key up to its trailing digits, group 2 is those digits, and group 3
			// is the value. For example, "TTITLE3=Song / Singer" gives "TTITLE", "3" and "Song /
			// Singer".
			var regex = new Regex(@"([^#]\D+)([\d]*)=(.*)");
			// Skips the first and last lines, which in a server reply are the status line and the
			// closing ".".
			for (int i = 1; i < albumDetailResponse.Length - 1; i++) {
				Match match = regex.Match(albumDetailResponse[i]);

				if (match.Success) {
					int? trackIndex = null;

					if (match.Groups[2].Value != string.Empty)
						trackIndex = int.Parse(match.Groups[2].Value);

					switch (match.Groups[1].Value) {
						case "DTITLE":
							// A DTITLE without " / " leaves both Artist and AlbumName empty,
							// because a failed match's groups return empty strings.
							Match dmatch = Regex.Match(match.Groups[3].Value, @"(.*) / (.*)");
							info.Artist = dmatch.Groups[1].Value;
							info.AlbumName = dmatch.Groups[2].Value;
							break;

						case "DYEAR":
							info.Year = match.Groups[3].Value;
							break;

						case "DGENRE":
							info.Genre = match.Groups[3].Value;
							break;

						case "TTITLE":
							// The lazy title group takes everything before an optional " / artist"
							// tail. "Song / Singer" gives "Song" and "Singer", and "Song" alone
							// gives an empty track artist.
							Match tmatch = Regex.Match(match.Groups[3].Value, @"(.+?)( / (.*))?$");
							info.Titles.ForceInsert(trackIndex.Value, tmatch.Groups[1].Value);
							info.TitleArtists.ForceInsert(trackIndex.Value, tmatch.Groups[3].Value);
							break;

						case "EXTT":
							// Repeated EXTT keys for one track are appended, so EXTT0=ab followed
							// by EXTT0=cd stores "abcd".
							info.ExtTitles.ForceInsert(trackIndex.Value, (info.ExtTitles.ElementAtOrDefault(trackIndex.Value) ?? string.Empty) + match.Groups[3].Value);
							break;
					}
				}
			}

			return info;
		}

		public AlbumDetailedInfo AlbumInfo { get; protected set; }
	}

	internal class LoadAlbumDetailFromFileConfiguration
	{
		public string Filename { get; private set; }

		public LoadAlbumDetailFromFileConfiguration(string filename)
		{
			Filename = filename;
		}
	}

	internal class LoadAlbumDetailFromFile : WorkingUnit
	{
		protected LoadAlbumDetailFromFileConfiguration Configuration { get; private set; }

		public LoadAlbumDetailFromFile(LoadAlbumDetailFromFileConfiguration configuration)
		{
			Configuration = configuration;
		}

		public override Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
		{
			return Task.Run(() => {
				progress.Report(new WorkingUnitProgress(50));

				string[] lines = FreeDBClass.ProcessData(File.ReadAllText(Configuration.Filename));

				AlbumInfo = LoadAlbumDetail.ParseReply(lines);
				progress.Report(new WorkingUnitProgress(100));
			});
		}

		public AlbumDetailedInfo AlbumInfo { get; protected set; }
	}
}
