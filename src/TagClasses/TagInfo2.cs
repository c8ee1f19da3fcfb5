/*
 * Holds values parsed from a 10-byte tag header; TagSize covers the header and any footer.
 */
using System;

namespace ID3renamer.TagClasses
{
    class TagInfo2
    {
        public String ID;
        public Byte Version;
        public Byte Revision;
        public Byte Flags;
        public Int32 TagSize;
        public Boolean Exists;
    }
}
