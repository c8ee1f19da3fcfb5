namespace ID3renamer.Writing
{
    /// <summary>
    /// Writes the checked fields like BasicWriting and then, as the menu item says ("... and track
    /// from file-order"), the track: the file's place in the sorted file order (1..n).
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
            fileInfo.ID3v1.Track = Core.ID3v1.ParseTrack(loopCounter.ToString(), 0);
        }
        protected override void FillTag2(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            base.FillTag2(fileInfo, fileName, loopCounter);
            fileInfo.ID3v2.Track = loopCounter.ToString();
        }
    }
}
