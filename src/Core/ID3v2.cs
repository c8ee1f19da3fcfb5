/*
 * Reads an ID3v2 tag of version 2.2, 2.3 or 2.4 from the start of an audio file into a set of
 * frames keyed by v2.3 frame IDs. It exposes common text fields as properties and writes the
 * frames back as a v2.3 tag. ReadHeader parses the 10-byte tag header into a TagInfo2. ReadFrames2
 * or ReadFrames34 then walks the frame headers and hands each frame to SetTagItem, which renames
 * older IDs and splits off the text encoding byte. Saving goes through PrepareDataForWriting,
 * which serializes all frames with padding; then either ReplaceTag overwrites the old tag in place
 * when the new bytes are exactly as long, or RebuildFile rewrites the file through a temporary
 * copy.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ID3renamer.Core
{
    /// <summary>
    /// Holds one tag's header in _tagInfo and its frames in _frames; ReadFromFile replaces both,
    /// while the property setters only change the in-memory frames until SaveToFile or
    /// SaveToFileAsync writes them.
    /// </summary>
    internal class ID3v2
    {
        /// <summary>
        /// Latin-1, used for text-encoding byte 0 and for URLs, and the fallback for unknown
        /// encoding bytes.
        /// </summary>
        public static readonly Encoding ISOEncoding = Encoding.GetEncoding("ISO-8859-1");
        /// <summary>
        /// UTF-8 without a byte-order mark, so GetPreamble is empty and no BOM bytes go into frame
        /// content; its code page identifies encoding byte 3 when writing.
        /// </summary>
        public static readonly Encoding UTF8Encoding = new System.Text.UTF8Encoding(false);

        /// <summary>
        /// Target size in bytes for a rebuilt tag: new tags are padded up to it, and an existing
        /// tag larger than it is always rebuilt rather than reused.
        /// </summary>
        const Int32 MaxTagSizeForSaving = 4 * 1024;
        const String ID3v2ID = "ID3";
        const Byte TagHeaderLength = 10;
        /// <summary>
        /// Added to the tag size only when a v2.4 header has the footer flag set.
        /// </summary>
        const Byte TagFooterLength = 10;
        const Byte Frame2HeaderLength = 6;
        const byte Frame34HeaderLength = 10;
        const Byte Version2_2 = 2;
        const Byte Version2_3 = 3;
        const Byte Version2_4 = 4;
        /// <summary>
        /// Bit 4 (0x10) of the header flags byte, checked only for v2.4 tags.
        /// </summary>
        const Byte FooterMask = 16;

        private TagInfo2 _tagInfo;
        private ID3v2Configuration _configuration;
        private FramesDictionary _frames;
        /// <summary>
        /// Maps 3-character v2.2 frame IDs to v2.3 IDs; FillConversionFrames adds 62 entries.
        /// </summary>
        private Dictionary<String, String> _frames2to3 = new Dictionary<String, String>(62);
        /// <summary>
        /// Maps six v2.4 IDs to v2.3 IDs; TMCL and TIPL both become IPLS, so whichever is read
        /// later replaces the other.
        /// </summary>
        private Dictionary<String, String> _frames4to3 = new Dictionary<String, String>(6);

        public ID3v2(ID3v2Configuration configuration)
        {
            _configuration = configuration;
            _tagInfo = new TagInfo2();
            _frames = new FramesDictionary();
            // The conversion tables must be filled before any read, since SetTagItem looks IDs up
            // in them.
            FillConversionFrames();
            ResetData();
        }

        /// <summary>
        /// Returns true when the first 10 bytes could be read, even if they hold no ID3v2 tag, so
        /// check Exists for presence. Frames are read only for versions 2, 3 and 4 with a positive
        /// tag size; ReadHeader stores 0 when the size would exceed the file length, so such a tag
        /// yields no frames.
        /// </summary>
        public Boolean ReadFromFile(String fileName)
        {
            // Clears frames and header first so nothing from a previously read file survives a
            // failed or tagless read.
            ResetData();
            Boolean headerRead = ReadHeader(fileName, _tagInfo);

            if (headerRead && _tagInfo.Exists)
            {
                if (_tagInfo.Version == Version2_2 || 
                    _tagInfo.Version == Version2_3 || 
                    _tagInfo.Version == Version2_4)
                {
                    if (_tagInfo.TagSize > 0)
                    {
                        switch (_tagInfo.Version)
                        {
                            case Version2_2:
                                ReadFrames2(fileName);
                                break;
                            case Version2_3:
                            case Version2_4:
                                ReadFrames34(fileName);
                                break;
                        }
                    }
                }
            }

            return headerRead;
        }

        public Task<Boolean> SaveToFileAsync(String fileName)
        {
            // Runs SaveToFile on a thread-pool thread; nothing locks _frames or _tagInfo, so the
            // instance should not be used again until the task completes.
            return Task.Run(() => SaveToFile(fileName));
        }

        public Task<Boolean> RemoveFromFileAsync(String fileName)
        {
            return Task.Run(() => RemoveFromFile(fileName));
        }

        public void RemoveAllFrames()
        {
            // Leaves the header info untouched; a later save still writes a tag, holding just an
            // empty title frame, because PrepareDataForWriting adds one when no frames remain.
            _frames.Clear();
        }

        /// <summary>
        /// Reads the file's current header into a separate TagInfo2 so the size of the tag now on
        /// disk decides between in-place replacement and a rebuild, without disturbing _tagInfo. If
        /// that header cannot be read, info.Exists stays false, which forces a rebuild. After
        /// success, _tagInfo describes the written v2.3 tag.
        /// </summary>
        public Boolean SaveToFile(String fileName)
        {
            Boolean needRewrite;
            List<Byte> tagBytes = new List<Byte>();
            TagInfo2 info = new TagInfo2();
            ReadHeader(fileName, info);
            
            PrepareDataForWriting(info, tagBytes, out needRewrite);

            Boolean success;
            if (needRewrite)
                success = RebuildFile(fileName, tagBytes.ToArray());
            else
                success = ReplaceTag(fileName, tagBytes.ToArray());
            
            if (success)
            {
                // TagSize now counts the header and padding of the written tag, the same value
                // ReadHeader would compute when reading it again.
                _tagInfo.TagSize = tagBytes.Count;
                _tagInfo.Flags = 0;
                _tagInfo.Exists = true;
                _tagInfo.ID = ID3v2ID;
                _tagInfo.Version = Version2_3;
                _tagInfo.Revision = 0;
            }

            return success;
        }

        public Boolean RemoveFromFile(String fileName)
        {
            // An empty tag makes RebuildFile copy only the bytes after the existing tag; frames in
            // memory are cleared only if that succeeds.
            if (RebuildFile(fileName, new Byte[0]))
            {
                ResetData();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Serializes a v2.3 header plus every frame into tagBytes and decides whether the file
        /// must be rebuilt. dataSize counts 10 header bytes plus, per frame, a 10-byte frame
        /// header, the content, and one encoding byte for text frames. Example: two text frames of
        /// 20 and 30 content bytes give 10 + 31 + 41 = 82. With no tag in the file a rebuild
        /// follows with 4096 - 82 = 4014 padding bytes. An existing 2000-byte tag is reused with
        /// 1918 bytes of padding, so the new tag exactly covers the old one.
        /// </summary>
        private void PrepareDataForWriting(TagInfo2 tagInfo, List<Byte> tagBytes, out Boolean needRewrite)
        {
            Int32 paddingSize = 0;
            Int32 dataSize = TagHeaderLength;

            if (_frames.Count == 0)
                Title = String.Empty;

            foreach (var item in _frames.Values)
            {
                dataSize += item.FrameData.BinaryContent.Length;
                dataSize += Frame34HeaderLength + (item.FrameEncoding != null ? 1 : 0); //Frame header + encoding of text frames
            }

            // tagInfo.TagSize includes the tag header and any v2.4 footer, just as dataSize
            // includes the header, so the two compare directly.
            if (tagInfo.Exists && tagInfo.TagSize >= dataSize)
                needRewrite = tagInfo.TagSize > MaxTagSizeForSaving;
            else
                needRewrite = true;

            if (needRewrite)
            {
                // Data of 4096 bytes or more gets no padding, so the tag is exactly as large as
                // its frames.
                if (dataSize < MaxTagSizeForSaving)
                    paddingSize = MaxTagSizeForSaving - dataSize;
                else
                    paddingSize = 0;
            }
            else
            {
                // Fills the rest of the old tag so the written bytes end exactly where the old tag
                // ended, which ReplaceTag relies on.
                paddingSize = tagInfo.TagSize - dataSize;
            }

            dataSize += paddingSize;

            tagBytes.AddRange(Encoding.ASCII.GetBytes(ID3v2ID));
            tagBytes.AddRange(new Byte[] { Version2_3, 0 }); //version 3 revision 0
            tagBytes.Add(0); //without any flags
            // The stored size excludes the 10-byte header: a 4096-byte tag stores 4086, written as
            // 00 00 1F 76.
            tagBytes.AddRange(WriteInt28(dataSize - TagHeaderLength)); //tag size is known as BE syncsafe integer (4 bytes)

            foreach (Frame item in _frames.Values)
            {
                tagBytes.AddRange(Encoding.ASCII.GetBytes(item.FrameHeader.ID));
                // v2.3 frame sizes are plain 4-byte big-endian integers and include the encoding
                // byte of text frames.
                tagBytes.AddRange(WriteInt32(item.FrameData.BinaryContent.Length + (item.FrameEncoding != null ? 1 : 0)));
                // Both frame flag bytes are written as zero; the StatusFlags and FormatFlags read
                // from the file are not written back.
                tagBytes.AddRange(new Byte[2]);
                if (item.FrameEncoding != null)
                    tagBytes.Add(GetFrameEncodingNumber(item.FrameEncoding));
                tagBytes.AddRange(item.FrameData.BinaryContent);
            }
            tagBytes.AddRange(new byte[paddingSize]);
        }

        /// <summary>
        /// Builds a Frame from a raw header and its data and stores it in _frames under its v2.3
        /// ID. It replaces any earlier frame with that ID, so only the last frame per ID is kept.
        /// It throws ID3v2InvalidFrameException for empty data or for an ID that is not four
        /// characters long; the frame readers catch this and skip just that frame. v2.2 and v2.4
        /// IDs are translated through the conversion tables, and an ID with no entry is kept
        /// unchanged.
        /// </summary>
        private void SetTagItem(Byte[] header, Byte[] data)
        {
            if (data.Length == 0) throw new ID3v2InvalidFrameException("Frame has invalid length");
            Frame newFrame = new Frame();

            switch (_tagInfo.Version)
            {
                case Version2_2:
                    // A v2.2 header has a 3-character ID and no flag bytes, so the flags stay 0;
                    // an ID missing from the table stays three characters long and is rejected
                    // after the switch.
                    if (_frames2to3.ContainsKey(Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2] })))
                        newFrame.FrameHeader.ID = _frames2to3[Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2] })];
                    else
                        newFrame.FrameHeader.ID = Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2] });
                    newFrame.FrameData.BinaryContent = data;
                    break;
                case Version2_3:
                    newFrame.FrameHeader.ID = Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2], header[3] });
                    newFrame.FrameData.BinaryContent = data;
                    // Only v2.3 and v2.4 headers carry flags, in bytes 8 and 9 after the 4-byte ID
                    // and the 4-byte size.
                    newFrame.FrameHeader.StatusFlags = header[8];
                    newFrame.FrameHeader.FormatFlags = header[9];
                    break;
                case Version2_4:
                    if (_frames4to3.ContainsKey(Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2], header[3] })))
                        newFrame.FrameHeader.ID = _frames4to3[Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2], header[3] })];
                    else
                        newFrame.FrameHeader.ID = Encoding.ASCII.GetString(new Byte[] { header[0], header[1], header[2], header[3] });

                    newFrame.FrameData.BinaryContent = data;
                    newFrame.FrameHeader.StatusFlags = header[8];
                    newFrame.FrameHeader.FormatFlags = header[9];
                    break;
            }
            // a v2.2 frame with no v2.3 ID would break the v2.3 tag that saving writes
            if (newFrame.FrameHeader.ID.Length != 4) throw new ID3v2InvalidFrameException("Frame has no v2.3 ID");

            // Only text frames start with an encoding byte; other frames are kept as they are
            if (newFrame.FrameHeader.ID.StartsWith("T") || newFrame.FrameHeader.ID == Frame.CommentFrameID || newFrame.FrameHeader.ID == Frame.LinkFrameID)
            {
                // The encoding byte selects FrameEncoding and is dropped from the stored content;
                // PrepareDataForWriting writes it back from FrameEncoding. A text frame holding
                // only its encoding byte ends up with empty content.
                newFrame.FrameEncoding = GetFrameEncoding(data[0]);
                newFrame.FrameData.BinaryContent = data.Skip(1).ToArray();
            }

            if (!_frames.ContainsKey(newFrame.FrameHeader.ID))
                _frames.Add(newFrame.FrameHeader.ID, newFrame);
            else
                _frames[newFrame.FrameHeader.ID] = newFrame;
        }

        /// <summary>
        /// Maps the ID3v2 encoding byte to an Encoding, and any value outside 0 to 3 falls back to
        /// ISO-8859-1. Byte 1 gives little-endian UTF-16 whose GetPreamble returns FF FE;
        /// GetTextValueOrEmpty skips that many bytes and InsertFrameContent writes them.
        /// </summary>
        private Encoding GetFrameEncoding(Byte frameEncoding)
        {
            switch (frameEncoding)
            {
                case 0x00:
                    return ISOEncoding; //ISO-8859-1
                case 0x01:
                    return new UnicodeEncoding(false, true); //UTF-16 plus BOM
                case 0x02:
                    return new UnicodeEncoding(true, false); //UTF-16BE without BOM
                case 0x03:
                    return UTF8Encoding; //UTF-8 without BOM
            }
            return ISOEncoding;
        }

        /// <summary>
        /// Inverse of GetFrameEncoding for writing: UTF-8 gives 3, a UnicodeEncoding with a BOM
        /// preamble gives 1 and one without gives 2, and every other encoding, ISO-8859-1 included,
        /// gives 0.
        /// </summary>
        private byte GetFrameEncodingNumber(Encoding frameEncoding)
        {
            if (frameEncoding.CodePage == UTF8Encoding.CodePage)
                return 3;
            if (frameEncoding is UnicodeEncoding)
                return (Byte)(frameEncoding.GetPreamble().Length > 0 ? 1 : 2);
            return 0;
        }

        /// <summary>
        /// Walks v2.2 frames from the end of the tag header. Each 6-byte frame header holds a
        /// 3-character ID and a 24-bit big-endian size, so size bytes 00 01 02 give 258. The loop
        /// stops at the first non-alphanumeric ID, which covers zero padding, or at a size reaching
        /// past the tag end. Stream positions are absolute file offsets, comparable with TagSize
        /// because TagSize includes the 10-byte header.
        /// </summary>
        private void ReadFrames2(String fileName)
        {
            using (Stream inputStream = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
            {
                inputStream.Seek(TagHeaderLength, SeekOrigin.Begin);
                Byte[] header = new Byte[Frame2HeaderLength];
                while (inputStream.Position < _tagInfo.TagSize && inputStream.Position < inputStream.Length)
                {
                    inputStream.Read(header, 0, Frame2HeaderLength);
                    if (!IsValid2FrameBeginning(header))
                        break;
                    Int32 dataSize = (header[3] << 16) + (header[4] << 8) + header[5];
                    if (dataSize < 0 || dataSize > _tagInfo.TagSize - inputStream.Position)
                        break;
                    Byte[] data = new Byte[dataSize];
                    inputStream.Read(data, 0, dataSize);
                    try
                    {
                        // A rejected frame is skipped and reading goes on with the next header,
                        // since its data has already been consumed.
                        SetTagItem(header, data);
                    }
                    catch (ID3v2InvalidFrameException) { }
                }
            }
        }

        /// <summary>
        /// Decodes a 4-byte syncsafe integer, where each byte adds its low 7 bits, most significant
        /// first: 00 00 02 01 gives 2 * 128 + 1 = 257, and the largest value is 2^28 - 1. A byte
        /// with its high bit set raises ID3v2SyncSafeException, which ReadFrames34 uses to retry
        /// the size as a plain integer.
        /// </summary>
        private Int32 ReadInt28(Byte[] buffer)
        {
            if ((buffer[0] & 0x80) != 0 || 
                (buffer[1] & 0x80) != 0 || 
                (buffer[2] & 0x80) != 0 || 
                (buffer[3] & 0x80) != 0)
            {
                throw new ID3v2SyncSafeException("Found invalid sync safe integer");
            }

            return ((buffer[0] << 21) | 
                    (buffer[1] << 14) | 
                    (buffer[2] <<  7) | 
                     buffer[3]);
        }

        /// <summary>
        /// Inverse of ReadInt28: splits n into four 7-bit groups, most significant first, so 4086 =
        /// 31 * 128 + 118 gives 00 00 1F 76. Only the low 28 bits of n are kept.
        /// </summary>
        private Byte[] WriteInt28(Int32 n)
        {
            Byte[] bytes = new Byte[4];

            bytes[3] = (Byte)(n & 0x7F);
            n = n >> 7;
            bytes[2] = (Byte)(n & 0x7F);
            n = n >> 7;
            bytes[1] = (Byte)(n & 0x7F);
            n = n >> 7;
            bytes[0] = (Byte)(n & 0x7F);

            return bytes;
        }

        /// <summary>
        /// Reads four bytes as a big-endian integer by reversing them for BitConverter, which uses
        /// the machine's byte order; on a little-endian machine 00 00 01 00 gives 256. A size with
        /// the top bit set comes out negative, and the frame readers stop there.
        /// </summary>
        private Int32 ReadInt32(Byte[] buffer)
        {
            return BitConverter.ToInt32(Enumerable.Reverse(buffer).ToArray(), 0);
        }

        private Byte[] WriteInt32(Int32 n)
        {
            // Inverse of ReadInt32: writes n as four big-endian bytes under the same byte-order
            // assumption.
            return Enumerable.Reverse(BitConverter.GetBytes(n)).ToArray();
        }

        /// <summary>
        /// Reads v2.3 and v2.4 frames. It first slides forward one byte at a time from offset 10
        /// until four alphanumeric characters appear, which passes over bytes such as an extended
        /// header. If none appear before the tag end or the file end, it reads nothing. The main
        /// loop then reads 10-byte frame headers whose size is in bytes 4 to 7, and stops at
        /// padding or at a size past the tag end.
        /// </summary>
        private void ReadFrames34(String fileName)
        {
            using (Stream inputStream = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
            {
                inputStream.Seek(TagHeaderLength, SeekOrigin.Begin);
                Byte[] header = new Byte[Frame34HeaderLength];
                inputStream.Read(header, 0, Frame34HeaderLength);
                while (!IsValid34FrameBeginning(header))
                {
                    // After a 10-byte read, seeking back 9 puts the next window one byte past the
                    // previous one.
                    inputStream.Seek(1 - Frame34HeaderLength, SeekOrigin.Current);
                    if (inputStream.Position + Frame34HeaderLength > _tagInfo.TagSize ||
                        inputStream.Read(header, 0, Frame34HeaderLength) < Frame34HeaderLength)
                        return;
                }
                // Steps back over the header just found so the main loop reads it again.
                inputStream.Seek(-Frame34HeaderLength, SeekOrigin.Current);
                Int32 dataSize = 0;
                while (inputStream.Position < _tagInfo.TagSize && inputStream.Position < inputStream.Length)
                {
                    inputStream.Read(header, 0, Frame34HeaderLength);
                    if (!IsValid34FrameBeginning(header))
                        break;

                    switch (_tagInfo.Version)
                    {
                        case Version2_3:
                            dataSize = ReadInt32(new[] { header[4], header[5], header[6], header[7] });
                            break;
                        case Version2_4:
                            try
                            {
                                // v2.4 sizes are syncsafe; when a size byte has its high bit set
                                // the bytes cannot be syncsafe, so they are read again as a plain
                                // integer.
                                dataSize = ReadInt28(new[] { header[4], header[5], header[6], header[7] });
                            }
                            catch (ID3v2SyncSafeException)
                            {
                                dataSize = ReadInt32(new[] { header[4], header[5], header[6], header[7] });
                            }
                            break;
                    }

                    // A negative size or a frame running past the tag end stops the walk, keeping
                    // the frames read so far.
                    if (dataSize < 0 || dataSize > _tagInfo.TagSize - inputStream.Position)
                        break;

                    Byte[] data = new Byte[dataSize];
                    inputStream.Read(data, 0, dataSize);
                    try
                    {
                        SetTagItem(header, data);
                    }
                    catch (ID3v2InvalidFrameException) { }
                }
            }
        }

        /// <summary>
        /// Gives the total tag length in bytes: the syncsafe size from the header, which excludes
        /// the header itself, plus 10, plus 10 more for a v2.4 footer. Example: 00 00 1F 76 gives
        /// 4086 + 10 = 4096.
        /// </summary>
        private Int32 GetTagSize(Byte[] bytes, TagInfo2 header)
        {
            Int32 tagSize = ReadInt28(bytes);
            tagSize += TagHeaderLength;

            if (header.Version == Version2_4 && (header.Flags & FooterMask) != 0)
                tagSize += TagFooterLength;

            return tagSize;
        }

        /// <summary>
        /// Fills header from the first 10 bytes of the file and returns true only when all 10 could
        /// be read; any exception, such as a missing file, also gives false. Exists needs the "ID3"
        /// marker, version and revision below 0xFF, and all four size bytes below 0x80. A tag size
        /// larger than the file is stored as 0, which stops frame reading and makes RebuildFile
        /// keep the whole old file, old tag bytes included, after the new tag.
        /// </summary>
        private Boolean ReadHeader(String fileName, TagInfo2 header)
        {
            Boolean success = false;
            try
            {
                Byte[] buffer = new Byte[TagHeaderLength];
                Int64 fileLength;
                using (Stream inputStream = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
                {
                    success = (inputStream.Read(buffer, 0, TagHeaderLength) == TagHeaderLength);
                    fileLength = inputStream.Length;
                }
                if (success)
                {
                    header.ID = Encoding.ASCII.GetString(new Byte[] { buffer[0], buffer[1], buffer[2] });
                    header.Version = buffer[3];
                    header.Revision = buffer[4];
                    header.Exists = ((header.ID == ID3v2ID) && (header.Version < 0xFF) && (header.Revision < 0xFF) && (buffer[6] < 0x80) && (buffer[7] < 0x80) && (buffer[8] < 0x80) && (buffer[9] < 0x80));
                    if (header.Exists)
                    {
                        // Flags are read only for a real tag; GetTagSize needs them to detect a
                        // v2.4 footer.
                        header.Flags = buffer[5];
                        Int32 tagSize = GetTagSize(new Byte[] { buffer[6], buffer[7], buffer[8], buffer[9] }, header);
                        header.TagSize = tagSize > fileLength ? 0 : tagSize;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return success;
        }

        private void ResetData()
        {
            // Clears the header info and all frames, leaving the object as if no tag had been
            // read.
            _tagInfo.ID = "";
            _tagInfo.Version = 0;
            _tagInfo.Revision = 0;
            _tagInfo.Flags = 0;
            _tagInfo.TagSize = 0;
            _tagInfo.Exists = false;
            _frames.Clear();
        }

        /// <summary>
        /// Overwrites the start of the file with tagData without truncating it. The file stays well
        /// formed only when tagData is exactly as long as the existing tag, which
        /// PrepareDataForWriting arranges when it reports no rebuild. Any I/O error gives false.
        /// </summary>
        private Boolean ReplaceTag(String fileName, Byte[] tagData)
        {
            try
            {
                using (Stream os = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Write, FileShare.Write), 16384))
                {
                    os.Seek(0, SeekOrigin.Begin);
                    os.Write(tagData, 0, tagData.Length);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes tagData, followed by everything after the existing tag, into fileName plus "~",
        /// then deletes the original and renames the copy into its place. CreateNew makes the call
        /// fail if that temporary name already exists. When no tag header is recognized,
        /// info.Exists stays false and the whole original file is copied after the new tag.
        /// </summary>
        private Boolean RebuildFile(String fileName, Byte[] tagData)
        {
            String tempFileName = fileName + "~";
            try
            {
                TagInfo2 info = new TagInfo2();
                ReadHeader(fileName, info);

                using (Stream inputStream = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
                using (Stream outputStream = new BufferedStream(new FileStream(tempFileName, FileMode.CreateNew, FileAccess.Write, FileShare.Write), 16384))
                {
                    outputStream.Write(tagData, 0, tagData.Length);
                    if (info.Exists)
                        inputStream.Seek(info.TagSize, SeekOrigin.Begin);

                    // Copies in 1 MiB blocks until Read returns 0 at the end of the file.
                    Byte[] buffer = new Byte[1024 * 1024];
                    Int32 cnt;
                    while ((cnt = inputStream.Read(buffer, 0, 1024 * 1024)) != 0)
                    {
                        outputStream.Write(buffer, 0, cnt);
                    }
                }
                File.Delete(fileName);
                File.Move(tempFileName, fileName);
                return true;
            }
            catch
            {
                // The temporary file is deleted only while the original still exists; if the
                // failure came after the original was deleted, the temporary file holds the only
                // copy and is kept.
                if (File.Exists(tempFileName) && File.Exists(fileName))
                    File.Delete(tempFileName);
                return false;
            }
        }

        /// <summary>
        /// Accepts four leading bytes that decode as ASCII letters or digits; zero padding and
        /// bytes above 127, which ASCII decoding turns into '?', fail and end frame reading.
        /// </summary>
        private Boolean IsValid34FrameBeginning(Byte[] data)
        {
            if (data.Length < 4)
                return false;

            String frameID = Encoding.ASCII.GetString(new Byte[] { data[0], data[1], data[2], data[3] });
            if (!Char.IsLetterOrDigit(frameID, 0) || 
                !Char.IsLetterOrDigit(frameID, 1) || 
                !Char.IsLetterOrDigit(frameID, 2) || 
                !Char.IsLetterOrDigit(frameID, 3))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same check as IsValid34FrameBeginning, applied to the 3-character v2.2 ID.
        /// </summary>
        private Boolean IsValid2FrameBeginning(Byte[] data)
        {
            if (data.Length < 3)
                return false;

            String frameID = Encoding.ASCII.GetString(new Byte[] { data[0], data[1], data[2] });
            if (!Char.IsLetterOrDigit(frameID, 0) || 
                !Char.IsLetterOrDigit(frameID, 1) || 
                !Char.IsLetterOrDigit(frameID, 2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True after a read that found a tag, or after a successful save.
        /// </summary>
        public Boolean Exists { get { return _tagInfo.Exists; } }
        public Int32 TagSize { get { return _tagInfo.TagSize; } }

        public String Title
        {
            get { return _frames.GetTextValueOrEmpty(Frame.TitleFrameID); }
            set { _frames.InsertTextValue(Frame.TitleFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Artist
        {
            get { return _frames.GetTextValueOrEmpty(Frame.ArtistFrameID); }
            set { _frames.InsertTextValue(Frame.ArtistFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Album
        {
            get { return _frames.GetTextValueOrEmpty(Frame.AlbumFrameID); }
            set { _frames.InsertTextValue(Frame.AlbumFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Track
        {
            get { return _frames.GetTextValueOrEmpty(Frame.TrackFrameID); }
            set { _frames.InsertTextValue(Frame.TrackFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Year
        {
            get { return _frames.GetTextValueOrEmpty(Frame.YearFrameID); }
            set { _frames.InsertTextValue(Frame.YearFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        // As specified by id3, id3v1 genres are also supported, so removing them
        // to get only the name of the genre
        public String Genre
        {
            get
            {
                // Group 1 absorbs leading numeric references, so "(17)(18)Rock" gives "Rock", and
                // a value made only of references gives an empty string.
                Regex regex = new Regex(@"(\(\d+\))*(.*)", RegexOptions.Compiled);
                var groupCollection = regex.Match(_frames.GetTextValueOrEmpty(Frame.GenreFrameID)).Groups;
                return groupCollection[2].Value;
            }
            set { _frames.InsertTextValue(Frame.GenreFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        // COMM: encoding, 3-byte language, description, text
        public String Comment
        {
            // Scanning for the description terminator starts after the 3-byte language code; the
            // text is decoded with the frame's own encoding.
            get { return GetTextAfterDescription(Frame.CommentFrameID, 3, null); }
            set
            {
                // made anew so that language and empty description ("eng", "\0") are written in an ASCII-compatible encoding
                _frames.Remove(Frame.CommentFrameID);
                _frames.InsertTextValue(Frame.CommentFrameID, "eng\0", value, _configuration.DefaultNewFrameEncoding);
            }
        }

        public String Composer
        {
            get { return _frames.GetTextValueOrEmpty(Frame.ComposerFrameID); }
            set { _frames.InsertTextValue(Frame.ComposerFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Encoder
        {
            get { return _frames.GetTextValueOrEmpty(Frame.EncoderFrameID); }
            set { _frames.InsertTextValue(Frame.EncoderFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Copyright
        {
            get { return _frames.GetTextValueOrEmpty(Frame.CopyrightFrameID); }
            set { _frames.InsertTextValue(Frame.CopyrightFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String Language
        {
            get { return _frames.GetTextValueOrEmpty(Frame.LanguageFrameID); }
            set { _frames.InsertTextValue(Frame.LanguageFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        // WXXX: encoding, description, URL (always ISO-8859-1)
        public String Link
        {
            // The description starts right after the encoding byte and is scanned in the frame's
            // encoding, while the URL after its terminator is always decoded as ISO-8859-1.
            get { return GetTextAfterDescription(Frame.LinkFrameID, 0, ISOEncoding); }
            set
            {
                _frames.Remove(Frame.LinkFrameID);
                // Removing first drops whatever encoding the old frame had before ISOEncoding is
                // passed for the new one.
                _frames.InsertTextValue(Frame.LinkFrameID, "\0", value, ISOEncoding);
            }
        }

        public String DiscNumber
        {
            get { return _frames.GetTextValueOrEmpty(Frame.DiscNumberFrameID); }
            set { _frames.InsertTextValue(Frame.DiscNumberFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        public String AlbumArtist
        {
            get { return _frames.GetTextValueOrEmpty(Frame.AlbumArtistFrameID); }
            set { _frames.InsertTextValue(Frame.AlbumArtistFrameID, String.Empty, value, _configuration.DefaultNewFrameEncoding); }
        }

        /// <summary>
        /// "3/12" gives "3" here and "12" from TrackTotal; with no slash the total is empty.
        /// </summary>
        public String TrackTrack { get { return Track.Split('/')[0]; } }
        public String TrackTotal { get { return Track.Split('/').ElementAtOrDefault(1) ?? String.Empty; } }
        /// <summary>
        /// DiscNumber splits the same way, so "1/2" gives "1" and "2".
        /// </summary>
        public String DiscNumberDiscNumber { get { return DiscNumber.Split('/')[0]; } }
        public String DiscNumberTotal { get { return DiscNumber.Split('/').ElementAtOrDefault(1) ?? String.Empty; } }

        /// <summary>
        /// Text of a frame whose text follows a terminated description (starting at descriptionStart);
        /// textEncoding null means the frame's own encoding.
        /// </summary>
        private String GetTextAfterDescription(String id, Int32 descriptionStart, Encoding textEncoding)
        {
            // An absent frame gives an empty string.
            if (!_frames.ContainsKey(id))
                return String.Empty;
            Frame frame = _frames[id];
            Byte[] content = frame.FrameData.BinaryContent;
            // The terminator is one zero byte, or two for UTF-16, so the scan moves in 2-byte
            // steps for UnicodeEncoding and stops where both bytes are zero.
            Int32 step = frame.FrameEncoding is UnicodeEncoding ? 2 : 1;
            Int32 textStart = descriptionStart;
            // Example: for an ISO-8859-1 COMM frame holding "eng\0hi", the scan starts at 3 and
            // finds a zero there at once.
            while (textStart + step <= content.Length && (content[textStart] != 0 || content[textStart + step - 1] != 0))
                textStart += step;
            // Skips the terminator, so the example's text starts at 4 and reads "hi"; without a
            // terminator textStart ends at the content length and an empty range is decoded.
            textStart = Math.Min(textStart + step, content.Length);
            return FramesDictionary.DecodeText(textEncoding ?? frame.FrameEncoding, content, textStart, content.Length - textStart);
        }

        /// <summary>
        /// Only IDs listed here are renamed; SetTagItem keeps other v2.4 IDs unchanged and rejects
        /// other v2.2 IDs, whose 3-character names are not v2.3 IDs.
        /// </summary>
        private void FillConversionFrames()
        {
            //ID3v2 v2.2 to v2.3 converting frame names
            _frames2to3.Add("BUF", "RBUF");
            _frames2to3.Add("CNT", "PCNT");
            _frames2to3.Add("COM", "COMM");
            _frames2to3.Add("CRA", "AENC");
            _frames2to3.Add("ETC", "ETCO");
            _frames2to3.Add("EQU", "EQUA");
            _frames2to3.Add("GEO", "GEOB");
            _frames2to3.Add("IPL", "IPLS");
            _frames2to3.Add("LNK", "LINK");
            _frames2to3.Add("MCI", "MCDI");
            _frames2to3.Add("MLL", "MLLT");
            _frames2to3.Add("PIC", "APIC");
            _frames2to3.Add("POP", "POPM");
            _frames2to3.Add("REV", "RVRB");
            _frames2to3.Add("RVA", "RVAD");
            _frames2to3.Add("SLT", "SYLT");
            _frames2to3.Add("STC", "SYTC");
            _frames2to3.Add("TAL", "TALB");
            _frames2to3.Add("TBP", "TBPM");
            _frames2to3.Add("TCM", "TCOM");
            _frames2to3.Add("TCO", "TCON");
            _frames2to3.Add("TCR", "TCOP");
            _frames2to3.Add("TDA", "TDAT");
            _frames2to3.Add("TDY", "TDLY");
            _frames2to3.Add("TEN", "TENC");
            _frames2to3.Add("TFT", "TFLT");
            _frames2to3.Add("TIM", "TIME");
            _frames2to3.Add("TKE", "TKEY");
            _frames2to3.Add("TLA", "TLAN");
            _frames2to3.Add("TLE", "TLEN");
            _frames2to3.Add("TMT", "TMED");
            _frames2to3.Add("TOA", "TOPE");
            _frames2to3.Add("TOF", "TOFN");
            _frames2to3.Add("TOL", "TOLY");
            _frames2to3.Add("TOR", "TORY");
            _frames2to3.Add("TOT", "TOAL");
            _frames2to3.Add("TP1", "TPE1");
            _frames2to3.Add("TP2", "TPE2");
            _frames2to3.Add("TP3", "TPE3");
            _frames2to3.Add("TP4", "TPE4");
            _frames2to3.Add("TPA", "TPOS");
            _frames2to3.Add("TPB", "TPUB");
            _frames2to3.Add("TRC", "TSRC");
            _frames2to3.Add("TRD", "TRDA");
            _frames2to3.Add("TRK", "TRCK");
            _frames2to3.Add("TSI", "TSIZ");
            _frames2to3.Add("TSS", "TSSE");
            _frames2to3.Add("TT1", "TIT1");
            _frames2to3.Add("TT2", "TIT2");
            _frames2to3.Add("TT3", "TIT3");
            _frames2to3.Add("TXT", "TEXT");
            _frames2to3.Add("TXX", "TXXX");
            _frames2to3.Add("TYE", "TYER");
            _frames2to3.Add("UFI", "UFID");
            _frames2to3.Add("ULT", "USLT");
            _frames2to3.Add("WAF", "WOAF");
            _frames2to3.Add("WAR", "WOAR");
            _frames2to3.Add("WAS", "WOAS");
            _frames2to3.Add("WCM", "WCOM");
            _frames2to3.Add("WCP", "WCOP");
            _frames2to3.Add("WPB", "WPUB");
            _frames2to3.Add("WXX", "WXXX");

            //ID3v2 v2.4 to v2.3 converting frame names
            _frames4to3.Add("EQU2", "EQUA");
            // Only the ID changes; the frame content is kept as read.
            _frames4to3.Add("TMCL", "IPLS");
            _frames4to3.Add("TIPL", "IPLS");
            _frames4to3.Add("RVA2", "RVAD");
            _frames4to3.Add("TDOR", "TORY");
            _frames4to3.Add("TDRC", "TYER");
        }
    }
}
