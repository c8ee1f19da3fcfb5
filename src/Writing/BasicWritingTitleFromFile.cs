using System;
using System.Threading.Tasks;

namespace ID3renamer.Writing
{
    /// <summary>
    /// Writes the checked fields like BasicWriting and then, as the menu item says ("... and title
    /// from file"), the title: the line of the text file at the file's place in the sorted file
    /// order. Files past the last line get no title from the text file.
    /// </summary>
    internal class BasicWritingTitleFromFile : BasicWriting
    {
        private readonly string _fileName;
        private string[] _titles;

        public BasicWritingTitleFromFile(Core.MP3FileConfiguration mp3FileConfiguration, BasicWritingTitleFromFileConfiguration bwConfiguration)
            : base(mp3FileConfiguration, bwConfiguration)
        {
            _fileName = bwConfiguration.FileName;
        }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            _titles = System.IO.File.ReadAllLines(_fileName);
            await base.ExecuteAsync(progress).ConfigureAwait(false);
        }

        protected override void FillTag1(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            base.FillTag1(fileInfo, fileName, loopCounter);
            if (loopCounter <= _titles.Length)
                fileInfo.ID3v1.Title = _titles[loopCounter - 1];
        }
        protected override void FillTag2(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            base.FillTag2(fileInfo, fileName, loopCounter);
            if (loopCounter <= _titles.Length)
                fileInfo.ID3v2.Title = _titles[loopCounter - 1];
        }
    }
}
