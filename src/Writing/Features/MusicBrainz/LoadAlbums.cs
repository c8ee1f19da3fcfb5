/*
 * Runs one release search as a working unit. It reports 50 percent before the MusicBrainz request
 * and 100 after it, then leaves the matches in Result for the caller to read once the unit has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ID3renamer.Writing.Features.MusicBrainz
{
	internal class LoadAlbumsConfiguration
	{
		public MusicBrainzClass MusicBrainz { get; private set; }
		public string Album { get; private set; }
		public string Artist { get; private set; }
		/// <summary>
		/// Passed to the search as it is, null included.
		/// </summary>
		public int? Count { get; private set; }

		public LoadAlbumsConfiguration(MusicBrainzClass musicBrainz, string album, string artist, int? count)
		{
			MusicBrainz = musicBrainz;
			Album = album;
			Artist = artist;
			Count = count;
		}
	}

	/// <summary>
	/// Searches releases by album, artist and number of tracks.
	/// </summary>
	internal class LoadAlbums : WorkingUnit
	{
		protected LoadAlbumsConfiguration Configuration { get; private set; }

		public LoadAlbums(LoadAlbumsConfiguration configuration)
		{
			Configuration = configuration;
		}

		public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
		{
			progress.Report(new WorkingUnitProgress(50));

			var albums = await Configuration.MusicBrainz.LoadAlbumsAsync(Configuration.Album, Configuration.Artist, Configuration.Count).ConfigureAwait(false);
			// ToList copies the matches into a list, so Result does not depend on enumerating the
			// service's sequence again.
			Result = albums.SafeMemberAccess(a => a.ToList());

			progress.Report(new WorkingUnitProgress(100));
		}

		// Returns null if there was a connection problem
		public IList<AlbumBasicInfo> Result { get; protected set; }
	}
}
