/*
 * Checks NewVersionCheck against answers the local server takes from StandInServer.VersionData.
 * Each check writes one answer line and runs with the program's own version. The test then
 * compares the kind of result, the parsed server version and the message.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ID3renamer.Configuration;
using Xunit;

namespace ID3renamer.Tests
{
    /// <summary>
    /// NewVersionCheck as MainForm runs it, posting to its fixed address through the proxy, which
    /// is the stand-in stubs/server.py answering from the data file the test writes.
    /// </summary>
    [Collection("stand-in")]
    public class NewVersionTests
    {
        public NewVersionTests()
        {
            StandInServer.Start();
        }

        private Task<NewVersionCheckResult> CheckWith(string data)
        {
            File.WriteAllText(StandInServer.VersionData, data);
            // A new Guid goes with each check; the version sent is the program's own, and the
            // expected results follow from it.
            return new NewVersionCheck(AssemblyInfo.Version, Guid.NewGuid()).CheckAsync();
        }

        [Fact]
        public async Task CheckComparesServerVersionWithOwn()
        {
            var newer = await CheckWith("renamer 7.10.0 Faster renaming.\n");
            Assert.Equal(NewVersionCheckResultResult.LocalVersionOlder, newer.Result);
            // 7.10.0 counts as newer than 7.4.x, so the parts are compared as numbers, and the
            // missing fourth part reads as 0.
            Assert.Equal(new Version(7, 10, 0, 0), newer.VersionOnServer);
            Assert.Equal(new[] { "Faster renaming." }, newer.ServerMessage);
            Assert.Equal(NewVersionCheckResultResult.SameVersions, (await CheckWith("renamer 7.4.1 Same.\n")).Result);
            Assert.Equal(NewVersionCheckResultResult.LocalVersionNewer, (await CheckWith("renamer 7.4.0 Older.\n")).Result);
        }

        [Fact]
        public async Task CheckGivesErrorForForeignAnswerOrNoServer()
        {
            // The answer's first word is not the program's, so the check gives Error and parses no
            // version.
            var foreign = await CheckWith("other 7.5.0 Not for this program.\n");
            Assert.Equal(NewVersionCheckResultResult.Error, foreign.Result);
            Assert.Null(foreign.VersionOnServer);
            await StandInServer.WithoutServerAsync(async () =>
                Assert.Equal(NewVersionCheckResultResult.Error, (await CheckWith("renamer 7.5.0 Newer.\n")).Result));
        }
    }
}
