/*
 * Stores nine strings by index 0 to 8; unset slots read as null.
 */
namespace ID3renamer
{
	internal class SpecialChars
	{
		private string[] _specialChars = new string[9];

		public string this[int index]
		{
			get
			{
				return _specialChars[index];
			}
			set
			{
				_specialChars[index] = value;
			}
		}
	}
}
