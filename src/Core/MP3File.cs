using System.Text;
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

        /// <summary>
        /// With noUnicode set, newly created frames use ISO encoding instead of UTF-8.
        /// </summary>
        public static ID3v2Configuration Create(bool noUnicode)
        {
            return new ID3v2Configuration
            {
                DefaultNewFrameEncoding = noUnicode ? ID3v2.ISOEncoding : ID3v2.UTF8Encoding
            };
        }
    }
}
