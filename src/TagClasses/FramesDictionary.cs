/*
 * Keeps frames keyed by their ID and reads or replaces a frame's text, creating the frame when it
 * is missing. Text content starts with the encoding's preamble, which is skipped on reading.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ID3renamer.TagClasses
{
    class FramesDictionary : Dictionary<String, Frame>
    {
        /// <summary>
        /// Gives an empty string for an absent frame or one no longer than the preamble; otherwise
        /// decodes after the preamble and trims trailing NULs, so FF FE 41 00 00 00 gives "A".
        /// </summary>
        public String GetTextValueOrEmpty(String key)
        {
            if (ContainsKey(key))
            {
                Frame frame = this[key];
                if (frame.FrameData.BinaryContent.Length <= frame.FrameEncoding.GetPreamble().Length)
                    return String.Empty;

                Int32 preambleLength = frame.FrameEncoding.GetPreamble().Length;
                String textValue = frame.FrameEncoding.GetString(frame.FrameData.BinaryContent,
                                                                  preambleLength,
                                                                  frame.FrameData.BinaryContent.Length - preambleLength);
                return textValue.TrimEnd('\0');
            }
            return String.Empty;
        }

        /// <summary>
        /// An existing frame keeps its own encoding; defaultEncodingForNew applies only to a frame
        /// created here.
        /// </summary>
        public void InsertTextValue(String id, String value, Encoding defaultEncodingForNew)
        {
            if (!ContainsKey(id))
                AddNonexistingFrame(id, defaultEncodingForNew);

            InsertFrameContent(id, value);
        }

        private void AddNonexistingFrame(String id, Encoding encoding)
        {
            Frame newFrame = new Frame();
            newFrame.FrameHeader.ID = id;
            newFrame.FrameEncoding = encoding;
            Add(newFrame.FrameHeader.ID, newFrame);
        }

        private void InsertFrameContent(String id, String value)
        {
            // The content becomes the preamble followed by the encoded text: "A" in little-endian
            // UTF-16 with BOM becomes FF FE 41 00.
            Byte[] preamble = this[id].FrameEncoding.GetPreamble();
            Byte[] stringBytes = this[id].FrameEncoding.GetBytes(value);

            this[id].FrameData.BinaryContent = new Byte[preamble.Length + stringBytes.Length];

            preamble.CopyTo(this[id].FrameData.BinaryContent, 0);
            stringBytes.CopyTo(this[id].FrameData.BinaryContent, preamble.Length);
        }
    }
}
