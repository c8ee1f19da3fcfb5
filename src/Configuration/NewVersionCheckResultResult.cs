/*
 * Possible outcomes of a version check: failure, or how the local version compares.
 */
namespace ID3renamer.Configuration
{
	internal enum NewVersionCheckResultResult
	{
		Error,
		LocalVersionNewer,
		SameVersions,
		LocalVersionOlder,
	}
}
