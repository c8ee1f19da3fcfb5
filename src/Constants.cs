/*
 * Holds the config path environment variable name and three line-break sequences.
 */
namespace ID3renamer
{
    internal static class Constants
    {
        internal const string ConfigPathEnvironmentVariable = "ID3RENAMER_CONFIG_PATH";

        internal static readonly string[] NewLines = { "\r\n", "\r", "\n" };
    }
}
