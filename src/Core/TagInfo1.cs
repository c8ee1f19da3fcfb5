/*
 * Holds one public flag, Exists, and no logic.
 */
namespace ID3renamer.Core
{
    internal class TagInfo1
    {
        public bool Exists;
    }
}
