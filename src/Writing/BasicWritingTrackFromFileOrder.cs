namespace ID3renamer.Writing
{
    /// <summary>
    /// Writes the checked fields like BasicWriting, but a checked track gets the file's place in
    /// the sorted file order (1..n) instead of the typed text.
    /// </summary>
    internal class BasicWritingTrackFromFileOrder : BasicWriting
    {
        public BasicWritingTrackFromFileOrder(Core.MP3FileConfiguration mp3FileConfiguration, BasicWritingTrackFromFileOrderConfiguration bwConfiguration)
            : base(mp3FileConfiguration, bwConfiguration)
        {
        }

        protected override void FillTag1(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            base.FillTag1(fileInfo, fileName, loopCounter);
            if (WritingConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v1.Track = Core.ID3v1.ParseTrack(loopCounter.ToString(), 0);
        }
        protected override void FillTag2(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            base.FillTag2(fileInfo, fileName, loopCounter);
            if (WritingConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v2.Track = loopCounter.ToString();
        }
    }
}
