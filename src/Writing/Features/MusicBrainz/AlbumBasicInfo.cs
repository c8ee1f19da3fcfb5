using System;

namespace ID3renamer.Writing.Features.MusicBrainz
{
	/// <summary>
	/// One release found by a search: its id for the detail lookup, and the title and artist shown
	/// in the list.
	/// </summary>
	internal class AlbumBasicInfo
	{
		public Guid Id { get; private set; }
		public string Title { get; private set; }
		public string Artist { get; private set; }

		public AlbumBasicInfo(Guid id, string albumName, string artistName)
		{
			Id = id;
			Title = albumName;
			Artist = artistName;
		}
	}
}
