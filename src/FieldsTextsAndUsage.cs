/*
 * Holds one string per tag field, and the indexer uses the integer constants below directly as
 * array slots.
 */
using System.Text;

namespace ID3renamer
{
	internal class FieldsTextsAndUsage
	{
		public const int Artist = 0;
		public const int Album = 1;
		public const int Title = 2;
		/// <summary>
		/// Year is 4 and Track 3, so slot order differs from declaration order.
		/// </summary>
		public const int Year = 4;
		public const int Track = 3;
        public const int Genre = 5;
		public const int Comment = 6;
        public const int Composer = 7;
        public const int Copyright = 8;
        public const int Link = 9;
        public const int Language = 10;
        public const int Encoder = 11;
        public const int DiscNumber = 12;
        public const int AlbumArtist = 13;
		
		/// <summary>
		/// Slots start null; an index outside 0 to 13 throws.
		/// </summary>
		private string[] _fieldsTextsAndUsage = new string[14];

		public string this[int index]
		{
			get
			{
				return _fieldsTextsAndUsage[index];
			}
			set
			{
				_fieldsTextsAndUsage[index] = value;
			}
		}
	}
}
