using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ID3renamer.Core
{
    /// <summary>
    /// Maps frame IDs to frames; lookups and inserts here treat each ID as holding at most one
    /// frame.
    /// </summary>
    internal class FramesDictionary : Dictionary<string, Frame>
    {
        public string GetTextValueOrEmpty(string key)
        {
            if (base.ContainsKey(key))
            {
                Frame frame = base[key];
                if (frame.FrameData.BinaryContent.Length == 0)
                {
                    return string.Empty;
                }
                // The preamble length is skipped on read because the content is treated as
                // starting with the encoding's byte order mark, which the decoder would otherwise
                // return as a character.
                int preambleLength = frame.FrameEncoding.GetPreamble().Length;
                if (frame.FrameData.BinaryContent.Length - preambleLength <= 0)
                {
                    return string.Empty;
                }
                // Trailing NUL characters are stripped, so a terminated string compares equal to
                // the bare text.
                return frame.FrameEncoding.GetString(frame.FrameData.BinaryContent, preambleLength, frame.FrameData.BinaryContent.Length - preambleLength).TrimEnd(new char[1]);
            }
            return string.Empty;
        }

        /// <summary>
        /// A null value removes the frame, while an empty string keeps it with only prefix and
        /// preamble bytes. The default encoding is used only when the frame does not yet exist.
        /// </summary>
        public void InsertTextValue(string id, string prefix, string value, Encoding defaultEncodingForNew)
        {
            if (value == null)
            {
                base.Remove(id);
            }
            else
            {
                if (!base.ContainsKey(id))
                {
                    AddNonexistingFrame(id, defaultEncodingForNew);
                }
                InsertFrameContent(id, prefix, value);
            }
        }

        private void AddNonexistingFrame(string id, Encoding encoding)
        {
            Frame value = new Frame();
            value.FrameHeader.ID = id;
            value.FrameHeader.StatusFlags = 0;
            value.FrameHeader.FormatFlags = 0;
            value.FrameEncoding = encoding;
            base.Add(value.FrameHeader.ID, value);
        }

        private void InsertFrameContent(string id, string prefix, string value)
        {
            byte[] bytes = base[id].FrameEncoding.GetBytes(prefix);
            byte[] preamble = base[id].FrameEncoding.GetPreamble();
            byte[] bytes2 = base[id].FrameEncoding.GetBytes(value);
            // Byte order is prefix, then preamble, then value. The prefix goes before the
            // preamble, so a non-empty prefix means a later read skips prefix bytes instead of the
            // preamble.
            base[id].FrameData.BinaryContent = (from b in new byte[0].Concat(bytes).Concat(preamble).Concat(bytes2)
                                                select b).ToArray();
        }
    }
}
