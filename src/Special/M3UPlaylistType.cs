/*
 * Playlist formats; numbering starts at 1, so Extended is 2 and 0 names no member.
 */
namespace ID3renamer.Special
{
	/// <summary>
	/// Represents exported playlist type.
	/// </summary>
	internal enum M3UPlaylistType
	{
		Simple = 1,
		Extended
	}
}
