using System;
using System.Threading.Tasks;

namespace ID3renamer.Writing.Features.MusicBrainz
{
	internal class LoadAlbumDetailConfiguration
	{
		public MusicBrainzClass MusicBrainz { get; private set; }
		public Guid Id { get; private set; }

		public LoadAlbumDetailConfiguration(MusicBrainzClass musicBrainz, Guid id)
		{
			MusicBrainz = musicBrainz;
			Id = id;
		}
	}

	/// <summary>
	/// Looks up one release with its tracks, artist and release events.
	/// </summary>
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

			Result = await Configuration.MusicBrainz.LoadAlbumDetailAsync(Configuration.Id).ConfigureAwait(false);

			progress.Report(new WorkingUnitProgress(100));
		}

		// Returns null if there was a connection problem
		public AlbumDetailedInfo Result { get; protected set; }
	}
}
