/*
 * Carries what a FreeDB write needs: the common writing options, which are passed to
 * BasicWritingConfiguration, plus the AlbumDetailedInfo to write. The search form fills that info
 * either from the server or from a file.
 */
using ID3renamer.IO;
using ID3renamer.Common;
using Core = ID3renamer.Core;

namespace ID3renamer.Writing.Features.FreeDB
{
	class WriteInfoFromFreeDBToFilesConfiguration : BasicWritingConfiguration
	{
		public AlbumDetailedInfo AlbumInfo { get; private set; }

		public WriteInfoFromFreeDBToFilesConfiguration(IMessageBoxes messageBoxes,
			string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors,
			FieldsTextsAndUsage fieldsTextsAndUsage, AlbumDetailedInfo albumInfo)
			: base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage)
		{
			AlbumInfo = albumInfo;
		}
	}
}
