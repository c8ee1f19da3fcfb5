using System;
using System.IO;

namespace ID3renamer.Tests
{
    /// <summary>
    /// Makes small MP3 files for the tests: MPEG-1 Layer III frames (128 kbit/s, 44.1 kHz, 417 bytes,
    /// 1152 samples each) with no tag, so that the program's own classes write the tags.
    /// </summary>
    internal static class TestMp3
    {
        public const int FrameLength = 417;

        public static TimeSpan DurationOf(int frames)
        {
            return TimeSpan.FromSeconds(frames * 1152 / 44100.0);
        }

        public static string Create(string path, int frames = 40)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var data = new byte[frames * FrameLength];
            for (int i = 0; i < frames; i++)
            {
                data[i * FrameLength] = 0xFF;
                data[i * FrameLength + 1] = 0xFB;
                data[i * FrameLength + 2] = 0x90;
                data[i * FrameLength + 3] = 0x00;
            }
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>A new empty folder under the temp folder.</summary>
        public static string NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "id3r-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
