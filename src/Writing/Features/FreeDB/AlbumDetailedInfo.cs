using System.Collections.Generic;
using System.Linq;

namespace ID3renamer.Writing.Features.FreeDB
{
	/// <summary>
	/// A parsed disc record. The lists are indexed by track number from 0, as in the record's
	/// TTITLE and EXTT lines.
	/// </summary>
	internal class AlbumDetailedInfo
	{
		public string Artist { get; set; }
		public string AlbumName { get; set; }
		public string Year { get; set; }
		public string Genre { get; set; }

		public IList<string> Titles { get; private set; }
		public IList<string> TitleArtists { get; private set; }
		public IList<string> ExtTitles { get; private set; }

		public AlbumDetailedInfo()
		{
			Titles = new List<string>();
			TitleArtists = new List<string>();
			ExtTitles = new List<string>();
		}

		/// <summary>
		/// The track's own artist when its title carries one, else the album artist.
		/// </summary>
		public string GetTrackArtistOrAlbumArtist(int track)
		{
			string artist = TitleArtists.ElementAtOrDefault(track);

			return string.IsNullOrEmpty(artist) ? Artist : artist;
		}
	}
}
