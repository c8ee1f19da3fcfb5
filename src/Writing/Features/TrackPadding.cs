/*
 * Pads the track number in the ID3v2 tag of each processed file, using the Padding value held in
 * the configuration, by overriding the per-tag hooks of BasicWriting. The ID3v1 hook does nothing,
 * so ID3v1 tags are left as they are.
 */
namespace ID3renamer.Writing.Features {
    using ID3renamer.Core;

    internal class TrackPaddingConfiguration : BasicWritingConfiguration {
        public int Padding { get; private set; }

        public TrackPaddingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, Common.TagsUsage tags, bool confirmations, bool ignoreErrors, Common.FieldsTextsAndUsage fieldsTextsAndUsage,
                                            int padding)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage) {
            this.Padding = padding;
        }
    }

    internal class TrackPadding : BasicWriting {
        /// <summary>
        /// Uses as, so it yields null rather than throwing if the stored configuration has another
        /// type; the constructor accepts only a TrackPaddingConfiguration.
        /// </summary>
        public TrackPaddingConfiguration TrackPaddingConfiguration {
            get {
                return this.WritingConfiguration as TrackPaddingConfiguration;
            }
        }

        public TrackPadding(MP3FileConfiguration mp3FileConfiguration, TrackPaddingConfiguration tpConfiguration)
            : base(mp3FileConfiguration, tpConfiguration) {
        }

        protected override void FillTag1(MP3File fileInfo, string fileName, int loopCounter) {
        }

        protected override void FillTag2(MP3File fileInfo, string fileName, int loopCounter) {
            fileInfo.ID3v2.Track = fileInfo.ID3v2.Track.TrackPadding(true, this.TrackPaddingConfiguration.Padding);

        }
    }
}
