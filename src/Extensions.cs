using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ID3renamer
{
    internal static class Extensions
    {
        #region Generic extensions

        /// <summary>
        /// Safely retrieve substring from the given string starting from the given position.
        /// </summary>
        /// <param name="s">
        /// The processed string.
        /// </param>
        /// <param name="startIndex">
        /// Start position of the returned substring.
        /// </param>
        /// <returns>
        /// Substring of the given string, starting from the given position.
        /// </returns>
        internal static string SafeSubstring(this string s, int startIndex)
        {
            // A start equal to the length returns an empty string through Substring; only a start
            // past the end is caught here. A negative start still throws.
            return (startIndex > s.Length) ? string.Empty : s.Substring(startIndex);
        }

        /// <summary>
        /// Safely retrieve substring from the given string with given length and starting from the given position.
        /// </summary>
        /// <param name="s">
        /// The processed string.
        /// </param>
        /// <param name="startIndex">
        /// Start position of the returned substring.
        /// </param>
        /// <param name="length">
        /// Length of the returned substring.
        /// </param>
        /// <returns>
        /// Substring of the given string, with given length and starting from the given position.
        /// </returns>
        internal static string SafeSubstring(this string s, int startIndex, int length)
        {
            s = s.SafeSubstring(startIndex);
            // The length is clamped to what remains, e.g. "abc".SafeSubstring(1, 10) gives "bc". A
            // negative length still throws.
            return s.Substring(0, Math.Min(s.Length, length));
        }

        /// <summary>
        /// Removes the diacritics from the given string.
        /// </summary>
        /// <param name="s">
        /// The processed string.
        /// </param>
        /// <returns>
        /// Input string without diacritics.
        /// </returns>
        internal static string RemoveDiacritics(this string s)
        {
            // FormD splits accented letters into a base letter plus combining marks, so dropping
            // the NonSpacingMark characters turns "é" into "e". Letters without a decomposition,
            // such as "ø", pass through unchanged.
            var normalizedString = s.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder(normalizedString.Length);
            foreach (var c in normalizedString.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark))
            {
                stringBuilder.Append(c);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Title cases the specified string based on the current UI culture which is used while
        /// this application is being executed.
        /// 
        /// For example: This is a "STRING" that should be TITLE-CASED -> This Is A "String" That Should Be Title-Cased
        /// </summary>
        /// <param name="s">
        /// The string to be title-cased.
        /// </param>
        /// <returns>
        /// The title-cased string.
        /// </returns>
        internal static string TitleCase(this string s)
        {
            // The result depends on the UI culture of the running thread, so the same tag can be
            // cased differently on different machines. Lowering first lets words in capitals be
            // title-cased too, which ToTitleCase alone keeps as they are.
            return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(s.ToLower(CultureInfo.CurrentUICulture));
        }

        /// <summary>
        /// Simple wrapper of a string array, mainly for debug purposes where we sometimes need
        /// to debug an array of strings. Puts all the strings from the given array into the single line.
        /// </summary>
        /// <param name="ss">
        /// The processed string array.
        /// </param>
        /// <returns>
        /// Single string representation of the given array.
        /// </returns>
        internal static string WrapStringArray(this string[] ss)
        {
            var sb = new StringBuilder();
            foreach (var s in ss)
            {
                // AppendLine adds Environment.NewLine after every element, including the last, so
                // the result always ends with a line break unless the array is empty.
                sb.AppendLine(s);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Minimizes the given path to fit the given width with a given font using ellipsis.
        /// </summary>
        /// <param name="path">
        /// The path to be minimized.
        /// </param>
        /// <param name="font">
        /// Font to be used for measuring.
        /// </param>
        /// <param name="width">
        /// Maximal available width which the path should fit.
        /// </param>
        /// <returns>
        /// The given path minimized to fit the given width.
        /// </returns>
        internal static string MinimizePath(this string path, Font font, double width)
        {
            var s = path;
            // The kept root is the first three characters, e.g. "C:\". The path must have at least
            // three characters or Substring throws.
            var root = path.Substring(0, 3);
            var j = root.Length + "...".Length;
            // Each pass drops one more character after the root until the text fits. If the path
            // never fits, the passes stop at the root and the ellipsis alone.
            while (j <= path.Length && TextRenderer.MeasureText(s, font).Width > width)
            {
                // The index starts at root length plus the ellipsis length and is incremented
                // after use, so the first shortened form puts the ellipsis in place of the three
                // characters after the root: "C:\Music\a.mp3" becomes "C:\" + "..." + "ic\a.mp3".
                s = root + "..." + path.Substring(j++);
            }

            return s;
        }

        /// <summary>
        /// If the given (es "a/b") string clearly uses "x/y" notation, then this method splits the
        /// given string to a two-members array with boundaries on the single occurrence of a "/" character.
        /// If the given string is null, 0 members array is returned.
        /// </summary>
        /// <param name="s">
        /// The processed string.
        /// </param>
        /// <returns>
        /// Splitted string array with boundaries on a single occurrence of "/".
        /// </returns>
        internal static string[] SplitXinSet(this string s)
        {
            if (s == null)
            {
                return new string[] { };
            }

            // The result always has two slots for non-null input. Text without "/" gives { s, null
            // }, "3/12" gives { "3", "12" }, and "1/2/3" gives { "1", "2/3" } because of the split
            // limit of 2.
            var result = new string[2];
            s.Split(new[] { '/' }, 2, StringSplitOptions.None).CopyTo(result, 0);

            return result;
        }

        /// <summary>
        /// Extended version of the built-in string.PadLeft, moreover it can trim(left-only) the processed string.
        /// For this functionality reason this solution is convenient for padding & trimming of the track number tags.
        /// </summary>
        /// <param name="track">
        /// The track number to be processed.
        /// </param>
        /// <param name="trimLeft">
        /// If set to <c>true</c> the given string will be also trimmed from left.
        /// </param>
        /// <param name="leftPaddingCount">
        /// (Optional) The wanted count of left characters.
        /// </param>
        /// <returns>
        /// Processed track number string.
        /// </returns>
        /// <seealso cref="String.PadLeft"/>
        internal static string TrackPadding(this string track, bool trimLeft, int? leftPaddingCount)
        {
            // Trimming first and padding after normalises both directions, e.g. "007" with padding
            // 2 becomes "7" and then "07". An all-zero track such as "000" trims to an empty
            // string and pads to "00".
            var result = (trimLeft) ? track.TrimStart('0') : track;
            // A null padding count means no padding. PadLeft never shortens the string, so "123"
            // with padding 2 stays "123".
            return result.PadLeft(leftPaddingCount ?? 0, '0');
        }

        /// <summary>
        /// Safe member access. Returns null(or default TResult) if the given item is null.
        /// </summary>
        /// <typeparam name="T">Type of the input item.</typeparam>
        /// <typeparam name="TResult">Type of the result returned by the lambda.</typeparam>
        /// <param name="item">the input item.</param>
        /// <param name="memberAccess">the required member access.</param>
        /// <param name="defaultResult">What will be returned in case of the input item is null.</param>
        /// <returns>The result of member access or default value.</returns>
        internal static TResult SafeMemberAccess<T, TResult>(this T item, Func<T, TResult> memberAccess, TResult defaultResult = default(TResult))
        {
            // For value types the null comparison is always false, so the member access always
            // runs.
            return (item == null) ? defaultResult : memberAccess(item);
        }

        /// <summary>
        /// Determines whether the given sequence contains no elements or not.
        /// </summary>
        /// <typeparam name="T">Type of the processed IEnumerable.</typeparam>
        /// <param name="source">the source sequence.</param>
        /// <returns><c>true</c> if the given sequence contains no elements, <c>false</c> otherwise.</returns>
        internal static bool Empty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        #endregion
        #region Mp3 Specific extensions

        /// <summary>
        /// Makes a duration string representation of the given timespan.
        /// </summary>
        /// <param name="ts">the given timespan to be converted.</param>
        /// <returns>the duration string representation of the given timespan.</returns>
        /// <example>
        /// 4:50 | 54:31 | 1:20:43
        /// </example>
        internal static string ToDurationString(this TimeSpan ts)
        {
            // The hours field appears from one hour on, so 1:00:00 prints as "1:00:00".
            var isHours = (ts.TotalHours >= 1);
            // The inner Format builds the real format, "{0}:{1:0#}:{2:0#}" with hours and
            // "{0}{1:0}:{2:0#}" without, so 0:45 shows as "0:45", and 1:05:03 as "1:05:03".
            return string.Format(
                    String.Format(
                        "{0}{{1:{1}}}:{{2:0#}}",
                        (isHours) ? "{0}:" : "{0}",
                        (isHours) ? "0#" : "0"),
                    (isHours) ? ((int)ts.TotalHours).ToString() : String.Empty, ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// ForceInsert a given item into the given list to the nth position.
        /// </summary>
        /// <typeparam name="T">Type of the input item.</typeparam>
        /// <param name="list">Source list.</param>
        /// <param name="index">Required position of the given item.</param>
        /// <param name="item">The given item.</param>
        internal static void ForceInsert<T>(this IList<T> list, int index, T item)
        {
            // The list is grown with default values so that the index becomes assignable; existing
            // items are overwritten, not shifted, e.g. inserting at 3 into a two-item list adds
            // two defaults and then sets the last one.
            while (list.Count <= index)
            {
                list.Add(default(T));
            }

            list[index] = item;
        }

        /// <summary>
        /// Gets the specified replacement string if the given Match signifies successful match,
        /// otherwise it returns the given Ill-Match replacement string.
        /// </summary>
        /// <param name="match">Input Match object.</param>
        /// <param name="replacement">Wanted replacement string.</param>
        /// <param name="ifNot">Ill-Match replacement string.</param>
        /// <returns>Match result string, if not successful match, the given Ill-Match replacement string.</returns>
        internal static string ResultIfMatched(this Match match, string replacement, string ifNot = "")
        {
            // The replacement uses Regex substitution syntax, such as "$1", and is applied only to
            // a successful match.
            return match.Success ? match.Result(replacement) : ifNot;
        }

        /// <summary>
        /// Formats the value of the specified instance by using the default format.
        /// </summary>
        /// <param name="obj">Object to process.</param>
        /// <returns>
        /// The string representation of the value of this instance in the default format, using the invariant culture.
        /// </returns>
        internal static string ToStringInvariant(this IFormattable obj)
        {
            // A null format selects the type's general format, and the invariant culture keeps the
            // output independent of the machine's locale.
            return obj.ToString(null, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Determines whether the given item is a member of the specified source or not.
        /// </summary>
        /// <typeparam name="T">The type of the processed item.</typeparam>
        /// <param name="item">The given item.</param>
        /// <param name="source">The source sequence.</param>
        /// <returns>
        ///   <c>true</c> if the given item is a member of the specified source, <c>false</c> otherwise.
        /// </returns>
        internal static bool In<T>(this T item, IEnumerable<T> source)
        {
            return source.Contains(item);
        }

        /// <summary>
        /// Replaces the specified character with the replacement string.
        /// </summary>
        /// <param name="s">
        /// The string to be processed.
        /// </param>
        /// <param name="oldChar">
        /// The character to be replaced.
        /// </param>
        /// <param name="newString">
        /// The new replacement string.
        /// </param>
        /// <returns>
        /// The string with given character replaced with the replacement string.
        /// </returns>
        internal static string Replace(this string s, char oldChar, string newString)
        {
            // This overload exists because string.Replace has no char-to-string form, and it lets
            // a single character expand into several.
            return s.Replace(oldChar.ToString(), newString);
        }
        #endregion

        #region FileStream extensions

        /// <summary>
        /// Reads the byte extended async.
        /// </summary>
        /// <param name="fs">
        /// The file stream.
        /// </param>
        /// <returns>
        /// Read byte.
        /// </returns>
        /// <exception cref="EndOfStreamException">Thrown when "end of stream" is read.</exception>
        internal static async Task<byte> ReadByteExAsync(this FileStream fs)
        {
            var buffer = new byte[1];
            // ReadAsync returning 0 is the only end-of-stream signal, so it is turned into an
            // exception instead of returning a fake byte.
            if (await fs.ReadAsync(buffer, 0, 1).ConfigureAwait(false) == 0)
            {
                throw new EndOfStreamException();
            }

            return buffer[0];
        }

        /// <summary>
        /// Reads the bytes extended.
        /// </summary>
        /// <param name="fs">
        /// The file stream.
        /// </param>
        /// <param name="count">
        /// Member count.
        /// </param>
        /// <returns>
        /// Byte array.
        /// </returns>
        internal static async Task<byte[]> ReadBytesExAsync(this FileStream fs, int count)
        {
            var buffer = new byte[count];

            int read, sum = 0;
            do
            {
                // ReadAsync may return fewer bytes than requested, so the loop keeps filling from
                // the current offset until the count is reached or the stream ends.
                read = await fs.ReadAsync(buffer, sum, count - sum).ConfigureAwait(false);
                if (read == 0)
                {
                    break;
                }

                sum += read;
            }
            while (sum < count);

            // At end of stream the array is shrunk to the bytes actually read, so callers must
            // check the length rather than assume the requested count.
            Array.Resize(ref buffer, sum);

            return buffer;
        }

        /// <summary>
        /// Writes the bytes extended.
        /// </summary>
        /// <param name="fs">
        /// The file stream.
        /// </param>
        /// <param name="buffer">
        /// Byte array to write.
        /// </param>
        internal static Task WriteBytesExAsync(this FileStream fs, byte[] buffer)
        {
            return fs.WriteAsync(buffer, 0, buffer.Length);
        }
        #endregion
    }
}
