/*
 * Copies tag fields between ID3v1 and ID3v2 for every MP3 file under a configured directory, in
 * the direction the configuration names. ExecuteAsync lists the files, then reads, synchronizes
 * and writes them all concurrently; the only shared state is a completion counter that drives
 * progress. Synchronize1To2 and Synchronize2To1 copy a field only when its FieldsTextsAndUsage
 * entry is non-null. They convert the track number between ID3v1's parsed form and ID3v2's text.
 * Read and write failures are reported per file, or skipped silently when IgnoreErrors is set,
 * without stopping the other files.
 */
using ID3renamer.Core;
using ID3renamer.IO;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ID3v1Field = ID3renamer.Common.FieldsTextsAndUsage;

namespace ID3renamer.Writing.Features
{
    class TagSynchronizing : BasicWriting
    {
        public TagSynchronizingConfiguration TagSynchronizingConfiguration
        {
            get
            {
                return this.WritingConfiguration as TagSynchronizingConfiguration;
            }
        }

        /// <summary>
        /// Accepts the base configuration type, but every member reads it through
        /// TagSynchronizingConfiguration, whose as cast yields null for any other type. A
        /// TagSynchronizingConfiguration must therefore be passed.
        /// </summary>
        public TagSynchronizing(
            MP3FileConfiguration mp3FileConfiguration, 
            BasicWritingConfiguration tsConfiguration) : base(mp3FileConfiguration, tsConfiguration) { }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            int cnt = 0;
            // Materialized to an array so files.Length stays fixed for the progress percentages;
            // with no files WhenAll completes at once and no progress is reported.
            var files = FileSystem.GetMP3Files(
                                TagSynchronizingConfiguration.Directory,
                                TagSynchronizingConfiguration.Subdirectories ?
                                    System.IO.SearchOption.AllDirectories :
                                    System.IO.SearchOption.TopDirectoryOnly,
                                true).ToArray();
            // Every file gets its own task at once, with no limit on how many run together; after
            // the first await each continues off the caller's context because of
            // ConfigureAwait(false).
            await Task.WhenAll(files.Select(async (file) =>
            {
                try
                {
                    var mf = await MP3File.ReadFromFileAsync(file, this.MP3FileConfiguration).ConfigureAwait(false);
                    switch (this.TagSynchronizingConfiguration.Direction)
                    {
                        case TagSynchronizingConfiguration.TagSynchronizingDirection.From1To2:
                            // When the source tag is absent nothing is copied, yet the file still
                            // reaches PerformWriteAsync; a direction matching neither case
                            // likewise writes without copying.
                            if (mf.ID3v1.Exists)
                                Synchronize1To2(mf);
                            break;
                        case TagSynchronizingConfiguration.TagSynchronizingDirection.From2To1:
                            if (mf.ID3v2.Exists)
                                Synchronize2To1(mf);
                            break;
                    }
                    await this.PerformWriteAsync(file, mf).ConfigureAwait(false);
                }
                catch (WritingTagException)
                {
                    // The error box is waited on synchronously, so this file's task blocks until
                    // that box's task completes.
                    if (!this.TagSynchronizingConfiguration.IgnoreErrors)
                    {
                        this.WritingConfiguration.MessageBoxes.ErrorBoxAsync(
                            String.Format("Could not write tag to the file {0} .", System.IO.Path.GetFileName(file))).Wait();
                    }
                }
                catch (ReadingFileException)
                {
                    if (!this.TagSynchronizingConfiguration.IgnoreErrors)
                    {
                        this.WritingConfiguration.MessageBoxes.ErrorBoxAsync(
                            String.Format("Could not read the file {0} .", System.IO.Path.GetFileName(file))).Wait();
                    }
                }
                // Reported after success or a handled failure. Interlocked counts the files
                // finished so far, so 3 files report 33.3, 66.7 and 100 as they finish; an exception
                // other than the two caught skips this report and faults WhenAll.
                progress.Report(new WorkingUnitProgress((double)Interlocked.Increment(ref cnt) * 100 / files.Length));

            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Copies only the seven fields both versions share. The track number becomes text through
        /// ToString, and the genre is read via GenreName, so ID3v2 receives the genre's name.
        /// </summary>
        private void Synchronize1To2(MP3File mf)
        {
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Title] != null) mf.ID3v2.Title = mf.ID3v1.Title;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Artist] != null) mf.ID3v2.Artist = mf.ID3v1.Artist;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Album] != null) mf.ID3v2.Album = mf.ID3v1.Album;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Year] != null) mf.ID3v2.Year = mf.ID3v1.Year;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Comment] != null) mf.ID3v2.Comment = mf.ID3v1.Comment;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Track] != null) mf.ID3v2.Track = mf.ID3v1.Track.ToString();
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Genre] != null) mf.ID3v2.Genre = mf.ID3v1.GenreName;
        }

        /// <summary>
        /// Reverse of Synchronize1To2 over the same seven fields: ID3v2's TrackTrack text is
        /// converted with ID3v1.ParseTrack, and the ID3v2 genre text is assigned to GenreName.
        /// </summary>
        private void Synchronize2To1(MP3File mf)
        {
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Title] != null) mf.ID3v1.Title = mf.ID3v2.Title;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Artist] != null) mf.ID3v1.Artist = mf.ID3v2.Artist;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Album] != null) mf.ID3v1.Album = mf.ID3v2.Album;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Year] != null) mf.ID3v1.Year = mf.ID3v2.Year;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Comment] != null) mf.ID3v1.Comment = mf.ID3v2.Comment;
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Track] != null) mf.ID3v1.Track = ID3v1.ParseTrack(mf.ID3v2.TrackTrack);
            if (TagSynchronizingConfiguration.
                FieldsTextsAndUsage[ID3v1Field.Genre] != null) mf.ID3v1.GenreName = mf.ID3v2.Genre;
        }
    }
}
