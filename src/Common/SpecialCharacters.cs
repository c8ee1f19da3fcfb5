/*
 * Turns a text into a usable file name by swapping each character that Windows forbids in file
 * names. The nine common ones are replaced by configurable strings held in the public properties.
 * A second pass then replaces every other character that Path.GetInvalidFileNameChars reports with
 * an underscore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ID3renamer.Common
{
	/// <summary>
	/// Represents replacers for special characters which appears in filenames.
	/// </summary>
	internal sealed class SpecialCharacters
	{
		#region Constants (9)

		private const char BackslashChar = '\\';
		private const char SlashChar = '/';
		private const char ColonChar = ':';
		private const char StarChar = '*';
		private const char QuestionMarkChar = '?';
		private const char DoubleQuoteChar = '"';
		private const char LessThanChar = '<';
		private const char GreaterThanChar = '>';
		private const char PipeChar = '|';

		#endregion

		#region Properties (10)

		/// <summary>
		/// Lists the nine characters that have their own replacement so the second pass can skip
		/// them; as an iterator, each read yields a fresh sequence.
		/// </summary>
		private IEnumerable<char> CharsHandledByMe
		{
			get
			{
				yield return BackslashChar;
				yield return SlashChar;
				yield return ColonChar;
				yield return StarChar;
				yield return QuestionMarkChar;
				yield return DoubleQuoteChar;
				yield return LessThanChar;
				yield return GreaterThanChar;
				yield return PipeChar;
			}
		}

		public string Backslash { get; set; }
		public string Slash { get; set; }
		public string Colon { get; set; }
		public string Star { get; set; }
		public string QuestionMark { get; set; }
		public string DoubleQuote { get; set; }
		public string LessThan { get; set; }
		public string GreaterThan { get; set; }
		public string Pipe { get; set; }

		#endregion

		#region Methods (2)

		/// <summary>
		/// Example: with QuestionMark set to "_" and Colon to "-", "Who?:Me" becomes "Who_-Me".
		/// </summary>
		public string ReplaceSpecialCharacters(string s)
		{
			s = s
				.Replace(BackslashChar, Backslash)
				.Replace(SlashChar, Slash)
				.Replace(ColonChar, Colon)
				.Replace(StarChar, Star)
				.Replace(QuestionMarkChar, QuestionMark)
				.Replace(DoubleQuoteChar, DoubleQuote)
				.Replace(LessThanChar, LessThan)
				.Replace(GreaterThanChar, GreaterThan)
				.Replace(PipeChar, Pipe);

			// Runs after the named replacements, so a replacement string that contains another
			// invalid character, such as a tab, still has it turned into an underscore.
			s = ReplaceReservedCharacters(s);

			return s;
		}

		private string ReplaceReservedCharacters(string s)
		{
			// Except drops the nine handled characters and any duplicates, leaving control
			// characters and whatever else the platform reports.
			var unhandledInvalidChars = Path.GetInvalidFileNameChars().Except(CharsHandledByMe);

			foreach (var invalidChar in unhandledInvalidChars)
			{
				s = s.Replace(invalidChar, '_');
			}

			return s;
		}

		#endregion
	}
}
