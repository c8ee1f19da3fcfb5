/*
 * Holds the ID, status flags and format flags of one frame header.
 */
using System;

namespace ID3renamer.TagClasses
{
    class FrameHeader
    {
        public String ID;
        public Byte StatusFlags;
        public Byte FormatFlags;
    };
}
