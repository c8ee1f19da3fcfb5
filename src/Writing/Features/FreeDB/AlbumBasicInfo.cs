namespace ID3renamer.Writing.Features.FreeDB
{
	/// <summary>
	/// One match of a disc query: the category and disc id that a detail request needs, and the
	/// "Artist / Album" title shown in the list.
	/// </summary>
	internal class AlbumBasicInfo
	{
		public string Category { get; private set; }
		public string DiscId { get; private set; }
		public string Title { get; private set; }

		public AlbumBasicInfo(string category, string discId, string title)
		{
			Category = category;
			DiscId = discId;
			Title = title;
		}
	}
}
