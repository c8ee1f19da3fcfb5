/*
 * Represents one frame of a tag: its header, its content bytes and its text encoding, which stays
 * null until a reader or writer sets it.
 */
using System.Text;

namespace ID3renamer.TagClasses
{
    class Frame
    {
        public FrameHeader FrameHeader { get { return _frameHeader; } }
        public FrameData FrameData { get { return _frameData; } }
        public Encoding FrameEncoding { get { return _encoding; } set { _encoding = value; } }

        private FrameHeader _frameHeader;
        private FrameData _frameData;
        private Encoding _encoding;

        public Frame()
        {
            _frameHeader = new FrameHeader();
            _frameData = new FrameData();
        }
    }
}
