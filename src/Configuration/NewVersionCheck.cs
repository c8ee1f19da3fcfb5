/*
 * Asks an update server how the local version compares with the latest release. CheckAsync awaits
 * PerformRequestAsync, which sends the program name, local version and identifier and splits the
 * reply into lines. CheckAsync then turns those lines into a NewVersionCheckResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ID3renamer.Net;

namespace ID3renamer.Configuration
{
    internal class NewVersionCheck
    {
        /// <summary>
        /// Sent as the program name, and also expected as the first line of a valid reply.
        /// </summary>
        private const string HELLO = "renamer";
        private readonly Version _versionOfID3renamer;
        private readonly Guid _ui;

        public NewVersionCheck(Version versionOfID3renamer, Guid ui)
        {
            this._versionOfID3renamer = versionOfID3renamer;
            this._ui = ui;
        }

        public async Task<NewVersionCheckResult> CheckAsync()
        {
            string[] serverResponse = await this.PerformRequestAsync().ConfigureAwait(continueOnCapturedContext: false);
            // A failed request yields an empty array, so this gives null and the call ends in
            // Error.
            if (serverResponse.ElementAtOrDefault(0) == HELLO)
            {
                string[] serverMessage = serverResponse.SkipWhile((string s, int i) => i < 2).ToArray();
                // The second line holds the server version; appending ".0" turns "2.5.1" into
                // 2.5.1.0.
                Version version = new Version(serverResponse[1] + ".0");
                int comparison = version.CompareTo(this._versionOfID3renamer);
                if (comparison > 0)
                {
                    return new NewVersionCheckResult(NewVersionCheckResultResult.LocalVersionOlder, version, serverMessage);
                }
                if (comparison < 0)
                {
                    return new NewVersionCheckResult(NewVersionCheckResultResult.LocalVersionNewer, version, serverMessage);
                }
                return new NewVersionCheckResult(NewVersionCheckResultResult.SameVersions, version, serverMessage);
            }
            return new NewVersionCheckResult(NewVersionCheckResultResult.Error, null, null);
        }

        private async Task<string[]> PerformRequestAsync()
        {
            // The local version goes out with three components, e.g. 2.5.1.
            Dictionary<string, string> getParams = new Dictionary<string, string>
            {
                {
                    "program",
                    HELLO
                },
                {
                    "ver",
                    this._versionOfID3renamer.ToString(3)
                }
            };
            Dictionary<string, string> postParams = new Dictionary<string, string>
            {
                {
                    "ui",
                    this._ui.ToStringInvariant()
                }
            };
            Tuple<bool, string> response = await MyWebClient.GetDataAsync("http://version.updates.example/", getParams, null, postParams).ConfigureAwait(continueOnCapturedContext: false);
            if (response.Item1)
            {
                // StringSplitOptions.None keeps empty lines, so the version and message lines stay
                // at fixed positions.
                return response.Item2.Split(Constants.NewLines, StringSplitOptions.None);
            }
            return new string[0];
        }
    }
}
