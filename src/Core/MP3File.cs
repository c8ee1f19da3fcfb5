/*
 * Reads an MP3 file's ID3v1 and ID3v2 tags and estimates its playing time by walking the audio
 * frame headers. ReadFromFileAsync runs the blocking ReadFromFile on the thread pool. ReadFromFile
 * lets each tag object read the file, clears the counters, then scans the audio. The scan starts
 * after the ID3v2 tag and finds the first valid header. It then steps from header to header by the
 * length each header encodes, summing bit rates to derive Duration.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ID3renamer.Threading;

namespace ID3renamer.Core
{
    internal sealed class MP3FileConfiguration
    {
        public ID3v2Configuration ID3v2Configuration { get; set; }
    }

    internal sealed class ID3v2Configuration
    {
        public Encoding DefaultNewFrameEncoding { get; set; }

        public static ID3v2Configuration Create(bool noUnicode)
        {
            return new ID3v2Configuration
            {
                DefaultNewFrameEncoding = noUnicode ? ID3v2.ISOEncoding : ID3v2.UTF8Encoding
            };
        }
    }

    internal class MP3File
    {
        public TimeSpan Duration { get { return TimeSpan.FromMilliseconds(_duration); } }

        private ID3v1 _v1;
        private ID3v2 _v2;

        private const Int32 TagV1Size = 128;
        private const Int32 MP3FrameBuffer = 4;
        private const Int32 AmountToShift = 1;

        private Int64 _MP3FileStart;
        private Int64 _MP3FileEnd;
        private Int32 _bitRateSum;
        private Int32 _framesCount;
        private Int32 _sampleRate;
        private Int64 _duration; // milliseconds

        public MP3File(MP3FileConfiguration configuration)
        {
            _v1 = new ID3v1();
            _v2 = new ID3v2(configuration.ID3v2Configuration);
            ResetData();
        }

        /// <summary>
        /// Reads the tags and the duration; a file that can't be read or parsed throws ReadingFileException.
        /// </summary>
        public static Task<MP3File> ReadFromFileAsync(String fileName, MP3FileConfiguration configuration)
        {
            // Any exception from reading becomes a ReadingFileException with the original as its
            // inner exception. A false result becomes one with no inner exception, and the task is
            // faulted either way.
            return Task.Run(() =>
            {
                MP3File file = new MP3File(configuration);
                Boolean success;
                try
                {
                    success = file.ReadFromFile(fileName);
                }
                catch (Exception e)
                {
                    throw new ReadingFileException("Could not read the file " + fileName, e);
                }
                if (!success)
                    throw new ReadingFileException("Could not parse the file " + fileName);
                return file;
            });
        }

        private void ResetData()
        {
            _MP3FileStart = 0;
            _MP3FileEnd = 0;
            _bitRateSum = 0;
            _framesCount = 0;
            _duration = 0;
        }

        public Boolean ReadFromFile(String fileName)
        {
            // The non-short-circuit &= runs all three readers even after one fails, and the result
            // is true only if each one succeeded.
            Boolean success = true;
            success &= _v1.ReadFromFile(fileName);
            success &= _v2.ReadFromFile(fileName);
            // Clears counters left by an earlier read, so repeated calls don't add up bit rates
            // and frame counts.
            ResetData();
            success &= ReadMP3File(fileName);
            return success;
        }

        public ID3v1 ID3v1
        {
            get { return _v1; }
        }

        public ID3v2 ID3v2
        {
            get { return _v2; }
        }

        private Boolean ReadMP3File(String fileName)
        {
            try
            {
                Byte[] buffer = new Byte[MP3FrameBuffer];
                using (Stream inputStream = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), 16384))
                {
                    // A file with an ID3v2 tag starts the search after that tag; buffer is a
                    // four-byte window over the stream.
                    inputStream.Seek(_v2.Exists ? _v2.TagSize : 0, SeekOrigin.Begin);
                    inputStream.Read(buffer, 0, buffer.Length);
                    // Slides the window one byte at a time until its four bytes form a valid
                    // header or the stream ends.
                    while (!IsValidFrame(buffer) && inputStream.Position < inputStream.Length)
                    {
                        ShiftArray(buffer);
                        buffer[buffer.Length - AmountToShift] = (Byte)inputStream.ReadByte();
                    }

                    if (!IsValidFrame(buffer))
                        return false;

                    _MP3FileStart = inputStream.Position - buffer.Length;
                    // The 128-byte ID3v1 tag at the end, if present, is left out of the audio
                    // range.
                    _MP3FileEnd = inputStream.Length - (_v1.Exists ? TagV1Size : 0);

                    while (inputStream.Position + buffer.Length <= _MP3FileEnd)
                    {
                        _bitRateSum += GetBitRate(buffer);
                        _framesCount++;
                        _sampleRate = GetSampleRate(buffer);
                        // Gives the frame size in bytes, with integer division. At 128 kbps and
                        // 44100 Hz, 144 * 128 * 1000 / 44100 = 417, plus 1 when the padding bit is
                        // set.
                        Int32 frameLength = 144 * GetBitRate(buffer) * 1000 / _sampleRate + (GetPadding(buffer) ? 1 : 0);
                        // The four header bytes have already been read, so the seek skips the rest
                        // of the frame and lands on the next header.
                        inputStream.Seek(frameLength - buffer.Length, SeekOrigin.Current);
                        inputStream.Read(buffer, 0, buffer.Length);
                        if (!IsValidFrame(buffer))
                            break;
                    }
                    // The end becomes the start of the last header read, the one that was not
                    // counted, so the byte span matches the frames walked.
                    _MP3FileEnd = inputStream.Position - buffer.Length;

                    // Bytes times 8, divided by the average bit rate in kbps, gives milliseconds:
                    // 4,000,000 bytes at an average of 128 gives 32,000,000 / 128 = 250,000 ms. If
                    // no frame was counted, the division by zero is caught below and the method
                    // returns false.
                    _duration = 8 * (_MP3FileEnd - _MP3FileStart) / (_bitRateSum / _framesCount);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private Boolean GetPadding(Byte[] frameHeader)
        {
            // Padding is the second-lowest bit (mask 0x02) of the third header byte.
            return BitFromByte(frameHeader[2], 7);
        }

        private Int32 GetSampleRate(Byte[] frameHeader)
        {
            // Bits 3-2 of the third byte are the sample-rate index. Index 3 is rejected by
            // IsValidFrame, so a frame that passed it never gets 0 here.
            Byte sampleRate = (Byte)((frameHeader[2] >> 2) & 0x3);
            switch (sampleRate)
            {
                case 0:
                    return 44100;
                case 1:
                    return 48000;
                case 2:
                    return 32000;
                default:
                    return 0;
            }
        }

        private void ShiftArray(Byte[] frameHeader)
        {
            for (Int32 i = 1; i < frameHeader.Length; i++)
            {
                frameHeader[i - 1] = frameHeader[i];
            }
        }

        private Boolean IsValidFrame(Byte[] frameHeader)
        {
            // Requires the eleven sync bits to be set, a bit-rate index other than 0 or all ones,
            // and a sample-rate index other than 3.
            if (BitFromByte(frameHeader[0], 1) &&
                BitFromByte(frameHeader[0], 2) &&
                BitFromByte(frameHeader[0], 3) &&
                BitFromByte(frameHeader[0], 4) &&
                BitFromByte(frameHeader[0], 5) &&
                BitFromByte(frameHeader[0], 6) &&
                BitFromByte(frameHeader[0], 7) &&
                BitFromByte(frameHeader[0], 8) &&
                BitFromByte(frameHeader[1], 1) &&
                BitFromByte(frameHeader[1], 2) &&
                BitFromByte(frameHeader[1], 3) &&
                GetBitRate(frameHeader) != 0 && // free format (index 0) has no frame length to step by
                !(BitFromByte(frameHeader[2], 1) &&
                  BitFromByte(frameHeader[2], 2) &&
                  BitFromByte(frameHeader[2], 3) &&
                  BitFromByte(frameHeader[2], 4)) &&
                !(BitFromByte(frameHeader[2], 5) &&
                  BitFromByte(frameHeader[2], 6)))
                return true;
            else
                return false;
        }

        private Boolean BitFromByte(Byte b, Byte position)
        {
            // Position 1 is the most significant bit (0x80) and position 8 the least (0x01); any
            // other position throws.
            switch (position)
            {
                case 1:
                    return (b & 0x80) != 0;
                case 2:
                    return (b & 0x40) != 0;
                case 3:
                    return (b & 0x20) != 0;
                case 4:
                    return (b & 0x10) != 0;
                case 5:
                    return (b & 0x08) != 0;
                case 6:
                    return (b & 0x04) != 0;
                case 7:
                    return (b & 0x02) != 0;
                case 8:
                    return (b & 0x01) != 0;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private Int32 GetBitRate(Byte[] frameHeader)
        {
            // The upper four bits of the third byte index this table of MPEG-1 Layer III rates in
            // kbps. For example, 0x90 gives index 9 and 128, while indexes 0 and 15 give 0.
            Byte bitRate = (Byte)(frameHeader[2] >> 4);
            switch (bitRate)
            {
                case 1:
                    return 32;
                case 2:
                    return 40;
                case 3:
                    return 48;
                case 4:
                    return 56;
                case 5:
                    return 64;
                case 6:
                    return 80;
                case 7:
                    return 96;
                case 8:
                    return 112;
                case 9:
                    return 128;
                case 10:
                    return 160;
                case 11:
                    return 192;
                case 12:
                    return 224;
                case 13:
                    return 256;
                case 14:
                    return 320;
                default:
                    return 0;
            }
        }
    }
}
