namespace ID3renamer.Writing.Features {
    using ID3renamer.Common;

    /// <summary>
    /// Tags is fixed to None; Direction alone picks the source and target tag.
    /// </summary>
    internal class TagSynchronizingConfiguration : BasicWritingConfiguration {
        public enum TagSynchronizingDirection {
            From1To2,
            From2To1
        }

        public TagSynchronizingDirection Direction { get; private set; }

        public TagSynchronizingConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage, TagSynchronizingDirection direction)
            : base(messageBoxes, directory, subdirectories, Common.TagsUsage.None, confirmations, ignoreErrors, fieldsTextsAndUsage) {
            // From1To2 copies ID3v1 to ID3v2, and From2To1 the reverse.
            this.Direction = direction;
        }
    }
}
