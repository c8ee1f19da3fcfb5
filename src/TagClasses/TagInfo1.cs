/*
 * Holds one public boolean flag, Exists, which starts as false.
 */
namespace ID3renamer.TagClasses
{
    class TagInfo1
    {
        public bool Exists = false;
    }
}
