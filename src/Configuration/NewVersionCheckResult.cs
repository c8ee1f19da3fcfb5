/*
 * Holds one check's outcome, the server version and the message lines; on Error, CheckAsync leaves
 * the last two null.
 */
using System;

namespace ID3renamer.Configuration
{
    internal struct NewVersionCheckResult
    {
        public NewVersionCheckResultResult Result
        {
            get;
            set;
        }

        public Version VersionOnServer
        {
            get;
            set;
        }

        public string[] ServerMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Chaining to this() zeroes the backing fields before the properties are assigned.
        /// </summary>
        public NewVersionCheckResult(NewVersionCheckResultResult result, Version versionOnServer, string[] serverMessage)
            : this()
        {
            this.Result = result;
            this.VersionOnServer = versionOnServer;
            this.ServerMessage = serverMessage;
        }
    }
}
