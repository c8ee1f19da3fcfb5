using System;
using System.Linq;

namespace ID3renamer
{
    /// <summary>
    /// This parser is used to parse named and positional parameters of the executable.
    /// It doesn't care about a given order of parameters and tries its best to parse them.
    /// Used for executing of the ID3renamer without GUI.
    /// </summary>
    /// <remarks>
    /// Currently implementations of the indexers are case-insensitive,
    /// and also of the parameters too.
    /// </remarks>
    internal sealed class CommandLineArgumentsParser
    {
        #region Static fields

        /// <summary>
        /// Characters that can be used to start a text of a named parameter.
        /// </summary>
        private static readonly char[] NamedParameterStarters = new[] { '/', '-' };
        /// <summary>
        /// Characters that can be used to declare the end of a text of a named parameter.
        /// </summary>
        private static readonly char[] NamedParameterEnders = new[] { ':' };

        #endregion

        #region Instance fields

        /// <summary>
        /// Every lookup rescans this array; it is assumed non-null, since a null array would throw
        /// on the first indexer access.
        /// </summary>
        private string[] _args;

        #endregion

        public CommandLineArgumentsParser(string[] args)
        {
            _args = args;
        }

        /// <summary>
        /// Determines whether the given parameter is proper named parameter or not.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="name">
        /// (Optional) The name of the parameter.
        /// </param>
        /// <returns>
        ///   <c>true</c> if the given parameter is proper named parameter, <c>false</c> if otherwise.
        /// </returns>
        private bool IsProperNamedParameter(string parameter, char? name)
        {
            // A named parameter is exactly one starter, one name character and one ender, e.g.
            // "/o:path" or "-O:path"; anything shorter than three characters is treated as
            // positional.
            var result = (parameter.Length >= 3) &&
                         NamedParameterStarters.Contains(parameter[0]) &&
                         NamedParameterEnders.Contains(parameter[2]);
            if (name != null)
            {
                // Only the single character after the starter is compared, case-insensitively, so
                // "/ab:x" is never a named parameter.
                result &= (Char.ToUpperInvariant(parameter[1]) == Char.ToUpperInvariant(name.Value));
            }

            return result;
        }

        /// <summary>
        /// Indexer by the name of the parameter.
        /// </summary>
        /// <value>
        /// The value of the parameter.
        /// </value>
        /// <param name="name">
        /// The name of the parameter.
        /// </param>
        public string this[char name]
        {
            get
            {
                // The value is everything after the three-character prefix, so "/o:" yields an
                // empty string, while an absent name yields null. When a name repeats, the first
                // occurrence wins.
                return _args
                    .Where(a => IsProperNamedParameter(a, name))
                    .Select(a => a.Substring(3))
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Indexer by the position of the parameter.
        /// </summary>
        /// <value>
        /// The value of the parameter.
        /// </value>
        /// <param name="positional">
        /// The position of the parameter.
        /// </param>
        public string this[int positional]
        {
            // Positions count only non-named arguments, so in { "a", "/x:1", "b" } position 1 is
            // "b". A position beyond the end, or a negative one, yields null or the first entry
            // rather than throwing.
            get
            {
                // skip named parameters and then ommit by position
                return _args
                    .Where(a => !IsProperNamedParameter(a, null))
                    .Skip(positional).Take(1)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Environment.GetCommandLineArgs puts the executable path at index 0, hence the +1 so that
        /// position 0 is the first real argument.
        /// </summary>
        public static string GetPositionalArgument(int positional)
        {
            return new CommandLineArgumentsParser(Environment.GetCommandLineArgs())[positional + 1];
        }

    }
}
