/*
 * Deletes the ID3v2 tag, the ID3v1 tag or both from every MP3 file found under a directory.
 * ExecuteAsync reads the files concurrently, asks for confirmation at most once per file through
 * ConfirmAskWriting, and removes each selected tag that exists with PerformRemoveAsync, ID3v2
 * first. Failures to read or remove are shown in an error box unless errors are ignored, and
 * progress is reported as each file finishes.
 */
namespace ID3renamer.Writing.Features {
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using ID3renamer.Core;

    internal class TagRemoveConfiguration : BasicWritingConfiguration {

        public TagRemoveConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories, Common.TagsUsage tags, bool confirmations, bool ignoreErrors)
            : base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, null) {
        }
    }

    internal class TagRemove : BasicWriting {

        public TagRemove(MP3FileConfiguration mp3FileConfiguration, TagRemoveConfiguration trConfiguration)
            : base(mp3FileConfiguration, trConfiguration) {
        }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress) {
            int cnt = 0;
            var files = IO.FileSystem.GetMP3Files(this.WritingConfiguration.Directory, this.WritingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();
            await Task.WhenAll(files.Select(async file => {
                try {
                    MP3File fileInfo = await MP3File.ReadFromFileAsync(file, this.MP3FileConfiguration).ConfigureAwait(false);
                    // Null means the user has not been asked yet; once it is set, the same answer
                    // covers both tags. Example: a file with both tags and a refusal loses
                    // neither, and a file with no selected tag present shows no question at all.
                    bool? confirmed = null;
                    if (this.WritingConfiguration.Tags.HasFlag(Common.TagsUsage.ID3v2) && fileInfo.ID3v2.Exists) {
                        confirmed = confirmed.HasValue ? confirmed.Value : await this.ConfirmAskWriting(file).ConfigureAwait(false);
                        if (confirmed.Value) {
                            await this.PerformRemoveAsync(fileInfo.ID3v2, file).ConfigureAwait(false);
                        }
                    }
                    if (this.WritingConfiguration.Tags.HasFlag(Common.TagsUsage.ID3v1) && fileInfo.ID3v1.Exists) {
                        confirmed = confirmed.HasValue ? confirmed.Value : await this.ConfirmAskWriting(file).ConfigureAwait(false);
                        if (confirmed.Value) {
                            await this.PerformRemoveAsync(fileInfo.ID3v1, file).ConfigureAwait(false);
                        }
                    }
                } catch (WritingTagException) {
                    if (!this.WritingConfiguration.IgnoreErrors) {
                        this.WritingConfiguration.MessageBoxes.ErrorBoxAsync($"Could not remove tag from the file {Path.GetFileName(file)} .").Wait();
                    }
                } catch (ReadingFileException) {
                    if (!this.WritingConfiguration.IgnoreErrors) {
                        this.WritingConfiguration.MessageBoxes.ErrorBoxAsync($"Could not read the file {Path.GetFileName(file)} .").Wait();
                    }
                }
                // The count is taken when a file finishes, so the percentage tracks finished files.
                progress.Report(new WorkingUnitProgress((Interlocked.Increment(ref cnt) * 100.0) / files.Length));
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Turns a false result from the removal into an exception, so the caller learns of the
        /// failure through an exception rather than a return value.
        /// </summary>
        private async Task PerformRemoveAsync(ID3v1 tag, string fileName) {
            if (!(await tag.RemoveFromFileAsync(fileName).ConfigureAwait(false))) {
                throw new WritingTag1Exception("Could not write tag1 to the file.");
            }
        }

        private async Task PerformRemoveAsync(ID3v2 tag, string fileName) {
            if (!(await tag.RemoveFromFileAsync(fileName).ConfigureAwait(false))) {
                throw new WritingTag2Exception("Could not write tag2 to the file.");
            }
        }

        /// <summary>
        /// Without confirmations the result is true and no box is shown; with them, the box's
        /// answer decides. Example: Confirmations false gives false || true, which is true;
        /// Confirmations true and a No answer give false || false, which is false.
        /// </summary>
        private async Task<bool> ConfirmAskWriting(string fileName) {
            bool confirmed = this.WritingConfiguration.Confirmations;
            if (confirmed) {
                confirmed = await this.WritingConfiguration.MessageBoxes.QuestionBoxAsync(string.Format("Would you like to remove tag(s) from {0} ?", Path.GetFileName(fileName))).ConfigureAwait(false);
            }
            return confirmed || !this.WritingConfiguration.Confirmations;
        }
    }
}
