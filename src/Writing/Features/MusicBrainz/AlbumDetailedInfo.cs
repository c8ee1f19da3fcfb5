using System;

namespace ID3renamer.Writing.Features.MusicBrainz
{
	/// <summary>
	/// A looked-up release: title, artist, the date of its first release (null when unknown) and
	/// its tracks in album order.
	/// </summary>
	internal class AlbumDetailedInfo
	{
		public Guid Id { get; private set; }
		public string Title { get; private set; }
		public string Artist { get; private set; }
		public DateTime? FirstRelease { get; private set; }
		public AlbumDetailedInfoTrack[] Tracks { get; private set; }

		public AlbumDetailedInfo(Guid id, string title, string artist, DateTime? releaseDate, AlbumDetailedInfoTrack[] tracks)
		{
			Id = id;
			Title = title;
			Artist = artist;
			FirstRelease = releaseDate;
			Tracks = tracks;
		}
	}

	/// <summary>
	/// One track of a release; Duration is null when the service gives none.
	/// </summary>
	internal class AlbumDetailedInfoTrack
	{
		public Guid Id { get; private set; }
		public string Name { get; private set; }
		public TimeSpan? Duration { get; private set; }

		public AlbumDetailedInfoTrack(Guid id, string name, TimeSpan? duration)
		{
			Id = id;
			Name = name;
			Duration = duration;
		}
	}
}
