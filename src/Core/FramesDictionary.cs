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
            if (ContainsKey(key))
            {
                Frame frame = this[key];
                return DecodeText(frame.FrameEncoding, frame.FrameData.BinaryContent, 0, frame.FrameData.BinaryContent.Length);
            }
            return string.Empty;
        }

        /// <summary>
        /// Decodes count bytes from index. A byte order mark is skipped only when the bytes start
        /// with one (a UTF-16 mark FE FF selects big-endian); trailing NUL characters are stripped,
        /// so a terminated string compares equal to the bare text.
        /// </summary>
        public static string DecodeText(Encoding encoding, byte[] bytes, int index, int count)
        {
            if (encoding is UnicodeEncoding && count >= 2 && bytes[index] == 0xFE && bytes[index + 1] == 0xFF)
            {
                encoding = Encoding.BigEndianUnicode;
            }
            byte[] preamble = encoding.GetPreamble();
            int preambleLength = count >= preamble.Length && bytes.Skip(index).Take(preamble.Length).SequenceEqual(preamble) ? preamble.Length : 0;
            return encoding.GetString(bytes, index + preambleLength, count - preambleLength).TrimEnd('\0');
        }

        /// <summary>
        /// A null value removes the frame, while an empty string keeps it with only prefix and
        /// preamble bytes. The default encoding is used only when the frame does not yet exist.
        /// </summary>
        public void InsertTextValue(string id, string prefix, string value, Encoding defaultEncodingForNew)
        {
            if (value == null)
            {
                Remove(id);
            }
            else
            {
                if (!ContainsKey(id))
                {
                    AddNonexistingFrame(id, defaultEncodingForNew);
                }
                InsertFrameContent(id, prefix, value);
            }
        }

        private void AddNonexistingFrame(string id, Encoding encoding)
        {
            Frame newFrame = new Frame();
            newFrame.FrameHeader.ID = id;
            newFrame.FrameHeader.StatusFlags = 0;
            newFrame.FrameHeader.FormatFlags = 0;
            newFrame.FrameEncoding = encoding;
            Add(newFrame.FrameHeader.ID, newFrame);
        }

        private void InsertFrameContent(string id, string prefix, string value)
        {
            byte[] prefixBytes = this[id].FrameEncoding.GetBytes(prefix);
            byte[] preamble = this[id].FrameEncoding.GetPreamble();
            byte[] valueBytes = this[id].FrameEncoding.GetBytes(value);
            // Byte order is prefix, then preamble, then value; frames with a prefix (COMM, WXXX)
            // are read past their prefix before the preamble is looked for.
            this[id].FrameData.BinaryContent = prefixBytes.Concat(preamble).Concat(valueBytes).ToArray();
        }
    }
}
