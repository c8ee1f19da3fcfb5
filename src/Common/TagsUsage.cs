/*
 * Bit flags choosing ID3v1, ID3v2 or both; All equals 3, None 0.
 */
namespace ID3renamer.Common
{
	#region using

	using System;

	#endregion using

	[Flags]
	public enum TagsUsage
	{
		None = 0,
		ID3v1 = 1 << 0,
		ID3v2 = 1 << 1,
		All = ID3v1 | ID3v2,
	}
}
