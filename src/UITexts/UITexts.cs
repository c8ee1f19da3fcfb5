/*
 * User-facing texts kept as format strings with numbered placeholders such as {0}; those without
 * placeholders can be shown as they are. The nested class holds one-line templates for showing
 * album details.
 */
namespace ID3renamer.UITexts
{
	internal static class UITexts
	{
		/// <summary>
		/// Needs two format arguments, placed in the order the rename goes.
		/// </summary>
		public const string WouldYouLikeToRename = "Would you like to rename {0} to {1} ?";
		public const string WouldYouLikeToWriteTagInto = "Would you like to write tag(s) into {0} ?";
		public const string CouldNotReadFile = "Could not read the file {0} .";
		public const string NoTagFound = "No tag found in {0} .";
		public const string ErrorRenamingDirectory = "Error occured during renaming directory {0} .";
		public const string ErrorRenamingFile = "Error occured during renaming file {0} .";
		public const string CouldNotWriteTagToFile = "Could not write tag to the file {0} .";
		public const string NothingFound = "Nothing found.";
		public const string ConnectionError = "Connection error.";
		public const string CouldNotSavePlaylist = "Could not save playlist to file: {0} .";
		public const string RequestingAlbumDetail = "Requesting album detail";
		public const string AreYouSure = "Are you sure?";
		public const string CouldNotRemoveTag = "Could not remove tag from the file {0} .";
		public const string WouldYouLikeToRemoveTags = "Would you like to remove tag(s) from {0} ?";
		public const string CouldNotWriteExportToFile = "Could not write export to file {0} .";
		public const string CouldNotReadExportFromFile = "Could not read import from file {0} .";
		public const string VersionCheckError = "An error occured during version check.";
		public const string UsingLatestVersion = "You're using latest version.";
		/// <summary>
		/// Needs three arguments: {0} appears twice, around {1}, and {2} fills the parentheses.
		/// Because every operand is a constant, the pieces are joined at compile time into one
		/// string.
		/// </summary>
		public const string NewVersionAvailable = "There's a new version ({2}) available:" + "{0}" + "{1}" + "{0}" + "Do you want to go to site to download it?";

		/// <summary>
		/// Each template takes one argument, except Title, which takes a number and then a text.
		/// </summary>
		public static class AlbumDetail
		{
			public const string Album = "Album: {0}";
			public const string Artist = "Artist: {0}";
			public const string Year = "Year: {0}";
			public const string Genre = "Genre: {0}";
			public const string Title = "Title #{0}: {1}";
			public const string TitleArtist = "Artist {0}";
			public const string Comment = "Comment: {0}";
		}
	}
}
