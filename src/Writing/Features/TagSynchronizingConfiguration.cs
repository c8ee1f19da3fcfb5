/*
 * Holds the settings for copying tag fields between ID3v1 and ID3v2, and derives the tag version
 * to write from the chosen direction.
 */
namespace ID3renamer.Writing.Features {
    using ID3renamer.Common;

    /// <summary>
    /// Tags follows Direction: only the target tag is written (ID3v2 for From1To2, ID3v1 for
    /// From2To1).
    /// </summary>
    internal class TagSynchronizingConfiguration : BasicWritingConfiguration {
        public enum TagSynchronizingDirection {
            From1To2,
            From2To1
        }

        public TagSynchronizingDirection Direction { get; private set; }

        /// <summary>
        /// Any direction other than From1To2 selects ID3v1, and Direction is set only here, so the
        /// two cannot drift apart after construction.
        /// </summary>
        public TagSynchronizingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage, TagSynchronizingDirection direction)
            : base(messageBoxes, directory, subdirectories, direction == TagSynchronizingDirection.From1To2 ? Common.TagsUsage.ID3v2 : Common.TagsUsage.ID3v1, confirmations, ignoreErrors, fieldsTextsAndUsage) {
            this.Direction = direction;
        }
    }
}
