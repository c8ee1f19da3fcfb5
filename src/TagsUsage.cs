/*
 * Bit flags naming which ID3 tag versions to use; All equals ID3v1 | ID3v2.
 */
using System;

namespace ID3renamer
{
	[Flags]
	public enum TagsUsage
	{
		None = 0,
		ID3v1 = 1,
		ID3v2 = 2,
		All = 3
	}
}
