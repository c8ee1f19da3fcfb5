/*
 * Writes the same user-entered field texts into every MP3 file of a directory, optionally
 * including subdirectories. ExecuteAsync lists the files and starts one task per file. Each task
 * reads the file, copies the non-null texts into the enabled tags through FillTag2 and FillTag1,
 * and hands the result to PerformWriteAsync. Read and write failures are caught per file and shown
 * unless IgnoreErrors is set, so the other files continue. FillTag1 and FillTag2 are virtual, so
 * subclasses can change what goes into each tag while reusing the loop, error handling and
 * progress reporting.
 */
using ID3renamer.Common;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ID3renamer.Writing
{
    /// <summary>
    /// Adds the per-field texts to the shared settings; a null entry at an index means that field
    /// is left unchanged.
    /// </summary>
    internal class BasicWritingConfiguration : BaseWritingConfiguration
    {
        public FieldsTextsAndUsage FieldsTextsAndUsage { get; private set; }

        public BasicWritingConfiguration(IMessageBoxes messageBoxes, String directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors)
        {
            FieldsTextsAndUsage = fieldsTextsAndUsage;
        }
    }

    internal class BasicWriting : BaseWriting<BasicWritingConfiguration>
    {
        public BasicWriting(Core.MP3FileConfiguration mp3FileConfiguration, BasicWritingConfiguration bwConfiguration)
            : base(mp3FileConfiguration, bwConfiguration)
        {
        }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            int cnt = 0;
            int done = 0;

            // ToArray fixes the list, so files.Length stays a stable divisor for progress and the
            // search runs only once.
            var files = IO.FileSystem.GetMP3Files(WritingConfiguration.Directory, WritingConfiguration.Subdirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly, true).ToArray();

            // All files start together. Select invokes each lambda in array order, and the
            // increment runs before the first await. So lcnt is the file's 1-based position, for
            // example 3 for files[2], and it is passed on as loopCounter.
            await Task.WhenAll(files.Select(async (file) => {
                var lcnt = System.Threading.Interlocked.Increment(ref cnt);

                try
                {
                    var fileInfo = (await Core.MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false));

                    if (WritingConfiguration.Tags.HasFlag(TagsUsage.ID3v2))
                        FillTag2(fileInfo, file, lcnt);

                    if (WritingConfiguration.Tags.HasFlag(TagsUsage.ID3v1))
                        FillTag1(fileInfo, file, lcnt);

                    await PerformWriteAsync(file, fileInfo).ConfigureAwait(false);
                }
                catch(WritingTagException)
                {
                    // Wait blocks this file's task until the error box is dismissed. Exception
                    // types other than the two caught here propagate, fault Task.WhenAll and skip
                    // this file's progress report.
                    if (!WritingConfiguration.IgnoreErrors)
                        WritingConfiguration.MessageBoxes.ErrorBoxAsync(String.Format("Could not write tag to the file {0} .", System.IO.Path.GetFileName(file))).Wait();
                }
                catch (Core.ReadingFileException)
                {
                    if (!WritingConfiguration.IgnoreErrors)
                        WritingConfiguration.MessageBoxes.ErrorBoxAsync(String.Format("Could not read the file {0} .", System.IO.Path.GetFileName(file))).Wait();
                }

                // done is incremented atomically because tasks can finish on different threads.
                // The 100.0 keeps the division in floating point: after 3 of 8 files, 3 * 100.0 /
                // 8 = 37.5 rather than 37. An empty directory starts no tasks and reports nothing.
                progress.Report(new WorkingUnitProgress((System.Threading.Interlocked.Increment(ref done) * 100.0) / files.Length));
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Index mapping used throughout: 0 artist, 1 album, 2 title, 3 track, 4 year, 5 genre, 6
        /// comment. ID3v1 takes only these seven. The track text goes through ParseTrack because
        /// this tag's Track is numeric. fileName and loopCounter are unused here but available to
        /// overrides.
        /// </summary>
        protected virtual void FillTag1(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            if (WritingConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v1.Artist = WritingConfiguration.FieldsTextsAndUsage[0];
            if (WritingConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v1.Album = WritingConfiguration.FieldsTextsAndUsage[1];
            if (WritingConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v1.Title = WritingConfiguration.FieldsTextsAndUsage[2];
            if (WritingConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v1.Year = WritingConfiguration.FieldsTextsAndUsage[4];
            if (WritingConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v1.Track = Core.ID3v1.ParseTrack(WritingConfiguration.FieldsTextsAndUsage[3], 0);
            if (WritingConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v1.GenreName = WritingConfiguration.FieldsTextsAndUsage[5];
            if (WritingConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v1.Comment = WritingConfiguration.FieldsTextsAndUsage[6];
        }
        protected virtual void FillTag2(Core.MP3File fileInfo, string fileName, int loopCounter)
        {
            if (WritingConfiguration.FieldsTextsAndUsage[0] != null)
                fileInfo.ID3v2.Artist = WritingConfiguration.FieldsTextsAndUsage[0];
            if (WritingConfiguration.FieldsTextsAndUsage[1] != null)
                fileInfo.ID3v2.Album = WritingConfiguration.FieldsTextsAndUsage[1];
            if (WritingConfiguration.FieldsTextsAndUsage[2] != null)
                fileInfo.ID3v2.Title = WritingConfiguration.FieldsTextsAndUsage[2];
            if (WritingConfiguration.FieldsTextsAndUsage[4] != null)
                fileInfo.ID3v2.Year = WritingConfiguration.FieldsTextsAndUsage[4];
            if (WritingConfiguration.FieldsTextsAndUsage[3] != null)
                fileInfo.ID3v2.Track = WritingConfiguration.FieldsTextsAndUsage[3];
            if (WritingConfiguration.FieldsTextsAndUsage[5] != null)
                fileInfo.ID3v2.Genre = WritingConfiguration.FieldsTextsAndUsage[5];
            if (WritingConfiguration.FieldsTextsAndUsage[6] != null)
                fileInfo.ID3v2.Comment = WritingConfiguration.FieldsTextsAndUsage[6];
            if (WritingConfiguration.FieldsTextsAndUsage[7] != null)
                fileInfo.ID3v2.Composer = WritingConfiguration.FieldsTextsAndUsage[7];
            if (WritingConfiguration.FieldsTextsAndUsage[8] != null)
                fileInfo.ID3v2.Copyright = WritingConfiguration.FieldsTextsAndUsage[8];
            if (WritingConfiguration.FieldsTextsAndUsage[9] != null)
                fileInfo.ID3v2.Link = WritingConfiguration.FieldsTextsAndUsage[9];
            if (WritingConfiguration.FieldsTextsAndUsage[10] != null)
                fileInfo.ID3v2.Language = WritingConfiguration.FieldsTextsAndUsage[10];
            if (WritingConfiguration.FieldsTextsAndUsage[11] != null)
                fileInfo.ID3v2.Encoder = WritingConfiguration.FieldsTextsAndUsage[11];
            if (WritingConfiguration.FieldsTextsAndUsage[12] != null)
                fileInfo.ID3v2.DiscNumber = WritingConfiguration.FieldsTextsAndUsage[12];
            if (WritingConfiguration.FieldsTextsAndUsage[13] != null)
                fileInfo.ID3v2.AlbumArtist = WritingConfiguration.FieldsTextsAndUsage[13];
        }
    }
}
