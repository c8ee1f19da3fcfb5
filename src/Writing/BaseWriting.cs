/*
 * Holds the settings shared by every tag-writing job and the common step that puts filled-in tags
 * onto disk. A BaseWriting subclass keeps the MP3 read configuration and its own writing
 * configuration, changes a file's tags in memory, and then calls PerformWriteAsync. That method
 * may first ask the user through the message boxes. DoWriteExAsync then saves the ID3v2 tag and
 * after it the ID3v1 tag, each only if its flag is set in Tags. A failed save is raised as a
 * tag-specific exception for the caller to handle.
 */
using ID3renamer.Common;
using System;
using System.Threading.Tasks;

namespace ID3renamer.Writing
{
    /// <summary>
    /// Settings are fixed at construction (private setters), so one instance can be shared by every
    /// concurrent per-file task of a job.
    /// </summary>
    internal abstract class BaseWritingConfiguration
    {
        public IMessageBoxes MessageBoxes { get; private set; }
        public String Directory { get; private set; }
        public bool Subdirectories { get; private set; }
        public TagsUsage Tags { get; private set; }
        public bool Confirmations { get; private set; }
        public bool IgnoreErrors { get; private set; }

        public BaseWritingConfiguration(IMessageBoxes messageBoxes, String directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors)
        {
            MessageBoxes = messageBoxes;
            Directory = directory;
            Subdirectories = subdirectories;
            Tags = tags;
            Confirmations = confirmations;
            IgnoreErrors = ignoreErrors;
        }
    }

    /// <summary>
    /// The TConfiguration constraint lets subclasses read their own extra settings through
    /// WritingConfiguration without casting.
    /// </summary>
    internal abstract class BaseWriting<TConfiguration> : WorkingUnit
        where TConfiguration : BaseWritingConfiguration
    {
        protected Core.MP3FileConfiguration MP3FileConfiguration { get; private set; }
        protected TConfiguration WritingConfiguration { get; private set; }

        protected BaseWriting(Core.MP3FileConfiguration mp3FileConfiguration, TConfiguration writingConfiguration)
        {
            MP3FileConfiguration = mp3FileConfiguration;
            WritingConfiguration = writingConfiguration;
        }

        protected async Task PerformWriteAsync(String fileName, Core.MP3File fileInfo)
        {
            // A "no" answer skips the file without an exception, so the caller treats it as
            // processed and still counts it toward progress.
            if (WritingConfiguration.Confirmations)
            {
                if (await WritingConfiguration.MessageBoxes.QuestionBoxAsync(String.Format("Would you like to write tag(s) into {0} ?", System.IO.Path.GetFileName(fileName))).ConfigureAwait(false))
                    await DoWriteExAsync(fileName, fileInfo).ConfigureAwait(false);
            }
            else
                await DoWriteExAsync(fileName, fileInfo).ConfigureAwait(false);
        }

        private async Task DoWriteExAsync(String fileName, Core.MP3File fileInfo)
        {
            // HasFlag allows both tags in one pass. ID3v2 is saved first, so a failed ID3v2 save
            // throws before ID3v1 is touched.
            if (WritingConfiguration.Tags.HasFlag(TagsUsage.ID3v2))
            {
                if (!await fileInfo.ID3v2.SaveToFileAsync(fileName).ConfigureAwait(false))
                    throw new WritingTag2Exception("Could not write tag2 to the file.");
            }

            if (WritingConfiguration.Tags.HasFlag(TagsUsage.ID3v1))
            {
                if (!await fileInfo.ID3v1.SaveToFileAsync(fileName).ConfigureAwait(false))
                    throw new WritingTag1Exception("Could not write tag1 to the file.");
            }
        }
    }
}
