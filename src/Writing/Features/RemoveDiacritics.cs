/*
 * Strips diacritics from selected text fields of the ID3 tags in every MP3 file found under a
 * directory. ExecuteAsync gathers the files and processes them concurrently. Each file is read,
 * its ID3v2 tag and then its ID3v1 tag are rewritten in memory by RemoveDiacFromTag2 and
 * RemoveDiacFromTag1, and the result goes to PerformWriteAsync. The configuration supplies the
 * directory, the tag versions to touch and, through FieldsTextsAndUsage, the fields that take
 * part; a field is processed when its entry is not null.
 */
namespace ID3renamer.Writing.Features {
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Core;

    /// <summary>
    /// Adds nothing to the base configuration; it gives this feature its own configuration type and
    /// passes every setting through unchanged.
    /// </summary>
    internal class RemoveDiacriticsConfiguration : BasicWritingConfiguration {

        public RemoveDiacriticsConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, Common.TagsUsage tags, bool confirmations, bool ignoreErrors, Common.FieldsTextsAndUsage fieldsTextsAndUsage)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage) {
        }
    }

    internal class RemoveDiacritics : BasicWriting {

        public RemoveDiacritics(MP3FileConfiguration mp3FileConfiguration, RemoveDiacriticsConfiguration rdConfiguration)
            : base(mp3FileConfiguration, rdConfiguration) {
        }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress) {
            int cnt = 0;
            // ToArray fixes the list once, so files.Length stays the divisor for every progress
            // report; with no files, Task.WhenAll finishes at once and no progress is reported.
            var files = IO.FileSystem.GetMP3Files(this.WritingConfiguration.Directory, this.WritingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();
            // All files are started together and awaited as a group; the tasks share only the
            // counter cnt, which is why it is increased with Interlocked.
            await Task.WhenAll(files.Select(async file => {
                try {
                    var fileInfo = await MP3File.ReadFromFileAsync(file, this.MP3FileConfiguration).ConfigureAwait(false);
                    // A tag version is changed only when it is both selected in Tags and present
                    // in the file, so a missing tag is never created here.
                    if (this.WritingConfiguration.Tags.HasFlag(Common.TagsUsage.ID3v2) && fileInfo.ID3v2.Exists) {
                        this.RemoveDiacFromTag2(fileInfo);
                    }
                    if (this.WritingConfiguration.Tags.HasFlag(Common.TagsUsage.ID3v1) && fileInfo.ID3v1.Exists) {
                        this.RemoveDiacFromTag1(fileInfo);
                    }
                    await this.PerformWriteAsync(file, fileInfo).ConfigureAwait(false);
                } catch (WritingTagException) {
                    if (!this.WritingConfiguration.IgnoreErrors) {
                        this.WritingConfiguration.MessageBoxes.ErrorBoxAsync($"Could not write tag to the file {Path.GetFileName(file)} .").Wait();
                    }
                } catch (ReadingFileException) {
                    if (!this.WritingConfiguration.IgnoreErrors) {
                        this.WritingConfiguration.MessageBoxes.ErrorBoxAsync($"Could not read the file {Path.GetFileName(file)} .").Wait();
                    }
                }
                // Example: the 3rd of 4 files to finish reports 75. Failed files are reported too,
                // so the count still reaches the total.
                progress.Report(new WorkingUnitProgress((Interlocked.Increment(ref cnt) * 100.0) / files.Length));
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Indices follow a field order shared with RemoveDiacFromTag2: 0 artist, 1 album, 2 title,
        /// 4 year, 5 genre, 6 comment. Index 3 is not read here, so the ID3v1 track is left as it
        /// is, and the genre is handled through GenreName.
        /// </summary>
        protected virtual void RemoveDiacFromTag1(MP3File fileInfo) {
            if (this.WritingConfiguration.FieldsTextsAndUsage[0] != null) {
                fileInfo.ID3v1.Artist = fileInfo.ID3v1.Artist.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[1] != null) {
                fileInfo.ID3v1.Album = fileInfo.ID3v1.Album.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[2] != null) {
                fileInfo.ID3v1.Title = fileInfo.ID3v1.Title.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[4] != null) {
                fileInfo.ID3v1.Year = fileInfo.ID3v1.Year.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[5] != null) {
                fileInfo.ID3v1.GenreName = fileInfo.ID3v1.GenreName.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[6] != null) {
                fileInfo.ID3v1.Comment = fileInfo.ID3v1.Comment.RemoveDiacritics();
            }
        }

        /// <summary>
        /// Uses the same indices as RemoveDiacFromTag1, plus 3 for the track and 7 to 13 for the
        /// extra ID3v2 fields; each check touches a separate property, so their order does not
        /// matter. Example: with only entries 0 and 13 set, Artist and AlbumArtist are rewritten
        /// and every other field stays unchanged.
        /// </summary>
        protected virtual void RemoveDiacFromTag2(MP3File fileInfo) {
            if (this.WritingConfiguration.FieldsTextsAndUsage[0] != null) {
                fileInfo.ID3v2.Artist = fileInfo.ID3v2.Artist.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[1] != null) {
                fileInfo.ID3v2.Album = fileInfo.ID3v2.Album.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[2] != null) {
                fileInfo.ID3v2.Title = fileInfo.ID3v2.Title.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[4] != null) {
                fileInfo.ID3v2.Year = fileInfo.ID3v2.Year.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[3] != null) {
                fileInfo.ID3v2.Track = fileInfo.ID3v2.Track.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[5] != null) {
                fileInfo.ID3v2.Genre = fileInfo.ID3v2.Genre.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[6] != null) {
                fileInfo.ID3v2.Comment = fileInfo.ID3v2.Comment.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[13] != null) {
                fileInfo.ID3v2.AlbumArtist = fileInfo.ID3v2.AlbumArtist.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[7] != null) {
                fileInfo.ID3v2.Composer = fileInfo.ID3v2.Composer.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[8] != null) {
                fileInfo.ID3v2.Copyright = fileInfo.ID3v2.Copyright.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[9] != null) {
                fileInfo.ID3v2.Link = fileInfo.ID3v2.Link.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[10] != null) {
                fileInfo.ID3v2.Language = fileInfo.ID3v2.Language.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[11] != null) {
                fileInfo.ID3v2.Encoder = fileInfo.ID3v2.Encoder.RemoveDiacritics();
            }
            if (this.WritingConfiguration.FieldsTextsAndUsage[12] != null) {
                fileInfo.ID3v2.DiscNumber = fileInfo.ID3v2.DiscNumber.RemoveDiacritics();
            }
        }
    }
}
