/*
 * Builds CDDB command strings for a FreeDB server, sends them over HTTP and splits the reply into
 * lines. Each Commands template holds %...% placeholders, and DiscId, CddbQuery and CddbRead fill
 * them with StringBuilder.Replace. A caller hands the finished string to FreeDBRequestAsync. That
 * method posts it through PostDataAsync to the server's cddb.cgi path and keeps the reply only
 * when its status line does not start with 3, 4 or 5. Length2Frames and ProcessData are static
 * helpers, and the local-file loader uses them too.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ID3renamer.Net;
using Core = ID3renamer.Core;

namespace ID3renamer.Writing.Features.FreeDB
{
	class FreeDBClass
	{
		static class Commands
		{
			public static string CddbQuery
			{ get { return CreateFinalCommand("cmd=cddb+query+%discid%+%ntrks%+%offn%+%nsecs%"); } }
			public static string CddbRead
			{ get { return CreateFinalCommand("cmd=cddb+read+%categ%+%discid%"); } }
			public static string DiscId
			{ get { return CreateFinalCommand("cmd=discid+%ntrks%+%offn%+%nsecs%"); } }

			/// <summary>
			/// Adds the client greeting and protocol level 6 after the command, so every
			/// placeholder that is filled in sits before the first '&amp;'.
			/// </summary>
			private static string CreateFinalCommand(string command)
			{
				return string.Format("{0}&hello=user+host.example+ID3_renamer+v{1}&proto=6",
					command, AssemblyInfo.Version.ToString(3));
			}
		}

		#region Fields

		private string _server;

		#endregion

		#region Constructor

		public FreeDBClass(string server)
		{
			_server = server;
		}

		#endregion

		#region Methods

		public string DiscId(int[] offsets, int lengthInSeconds)
		{
			var sb = new StringBuilder(Commands.DiscId);

			sb.Replace("%ntrks%", offsets.Length.ToString());
			// Offsets are joined with '+', so {0, 13500} becomes "0+13500" and %ntrks% becomes 2.
			sb.Replace("%offn%", string.Join("+", offsets.Select(x => x.ToString()).ToArray()));
			sb.Replace("%nsecs%", lengthInSeconds.ToString());

			return sb.ToString();
		}

		public string CddbQuery(string discID, int[] offsets, int lengthInSeconds)
		{
			var sb = new StringBuilder(Commands.CddbQuery);

			sb.Replace("%discid%", discID);
			sb.Replace("%ntrks%", offsets.Length.ToString());
			sb.Replace("%offn%", string.Join("+", offsets.Select(x => x.ToString()).ToArray()));
			sb.Replace("%nsecs%", lengthInSeconds.ToString());

			return sb.ToString();
		}

		public string CddbRead(string category, string discID)
		{
			var sb = new StringBuilder(Commands.CddbRead);

			sb.Replace("%categ%", category);
			sb.Replace("%discid%", discID);

			return sb.ToString();
		}

		/// <summary>
		/// Each frame holds 2352 bytes, so one second is exactly 75 frames, rounded up. For
		/// example, 3.5 s gives 262.5, which becomes 263.
		/// </summary>
		public static long Length2Frames(double length)
		{
			// "Frames" are also known as "sectors"

			// 176400 bytes each second, because:
			// Stereo 16 bit at 44100 Hz equals 44100 * 2 channels * 16 bits/8 = 176400 bytes per second

			return (long)Math.Ceiling(length * 176400 / 2352.0);
		}

		/// <summary>
		/// Turns escaped backslash, newline and tab sequences back into characters, then drops
		/// empty lines. Each sequence is read once, left to right, so an escaped backslash
		/// followed by n yields a backslash and n, not a newline.
		/// </summary>
		public static string[] ProcessData(string data)
		{
			return Regex.Replace(data, @"\\([\\nt])", m => m.Value == @"\n" ? "\n" : m.Value == @"\t" ? "\t" : @"\")
				.Split(Constants.NewLines, StringSplitOptions.RemoveEmptyEntries);
		}

		private async Task<string[]> PostDataAsync(string data)
		{
			var tuple = await MyWebClient.GetDataAsync(
				string.Format("http://{0}/~cddb/cddb.cgi", _server), null, data, null, "application/octet-stream").ConfigureAwait(false);

			// A failed transfer returns an empty array, which FreeDBRequestAsync treats as a
			// failed request.
			if (tuple.Item1)
				return ProcessData(tuple.Item2);
			
			return new string[0];
		}

		public async Task<Tuple<bool, string[]>> FreeDBRequestAsync(string data)
		{
			string[] lines = await PostDataAsync(data).ConfigureAwait(false);

			if (lines.Length > 0) {
				// Only the first digit of the status code is tested, so 200 or 210 passes while
				// any 3xx, 4xx or 5xx code fails.
				if ((((lines[0] != string.Empty) && (lines[0][0] != '4')) && ((lines[0][0] != '5') && (lines[0][0] != '3'))))
					return Tuple.Create(true, lines);
			}

			// A failure returns a null array, so callers must test Item1 before they read Item2.
			return Tuple.Create(false, (string[])null);
		}

		#endregion
	}
}
