/*
 * Holds a frame's content bytes, without the encoding byte of text frames.
 */
using System;

namespace ID3renamer.TagClasses
{
    class FrameData
    {
        public Byte[] BinaryContent;
    }
}
