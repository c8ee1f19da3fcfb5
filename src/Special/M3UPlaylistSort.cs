/*
 * Sort keys for playlists; no explicit values are given, so members number from 0.
 */
namespace ID3renamer.Special
{
	/// <summary>
	/// Represents allowed playlist sorting
	/// </summary>
	internal enum M3UPlaylistSort
	{
		Alphabetical,
		Track,
		Title,
		AlbumTitle,
		DiscTrack
	}
}
