/*
 * Provides a shared base for writing units that save an MP3File's ID3 tags to disk, keeping the
 * settings passed in at construction. Descendants call PerformWrite for each file, which may first
 * ask the user, and then DoWriteEx saves ID3v2 before ID3v1 as the tag flags select.
 */
using System;
using System.IO;
using ID3renamer.Core;
using ID3renamer.Common;

namespace ID3renamer.Writing
{
    /// <summary>
    /// classes that write should be used as descendant from here
    /// </summary>
    internal abstract class BaseWriting : WorkingUnit
    {
        protected MP3FileConfiguration _mp3Config;
        protected string _directory;
        protected bool _subDirectories;
        protected bool _confirmations;
        protected bool _ignoreErrors;
        protected TagsUsage _tags;

        protected BaseWriting(MP3FileConfiguration mp3Config, string directory, bool subDirectories, TagsUsage tags, bool confirmations, bool ignoreErrors)
        {
            _mp3Config = mp3Config;
            _directory = directory;
            _subDirectories = subDirectories;

            _tags = tags;
            _confirmations = confirmations;
            _ignoreErrors = ignoreErrors;
        }

        protected void PerformWrite(string fileName, MP3File fileInfo)
        {
            // When confirmations are on, a declined question skips the file silently, and nothing
            // tells the caller it was skipped.
            if (_confirmations)
            {
                bool doWriteTag = MessageBoxes.QuestionBox(String.Format("Would you like to write tag(s) into {0} ?", Path.GetFileName(fileName)));
                if (doWriteTag)
                {
                    DoWriteEx(fileName, fileInfo);
                }
            }
            else
            {
                DoWriteEx(fileName, fileInfo);
            }
        }

        private void DoWriteEx(string fileName, MP3File fileInfo)
        {
            // Each tag kind is tested as a bit in the flags, so a value holding both writes both.
            // A failed save throws, so a failed ID3v2 save means ID3v1 is never tried.
            if ((_tags & TagsUsage.ID3v2) == TagsUsage.ID3v2 && !fileInfo.ID3v2.SaveToFile(fileName))
            {
                throw new WritingTag2Exception("Could not write tag2 to the file.");
            }
            if ((_tags & TagsUsage.ID3v1) == TagsUsage.ID3v1 && !fileInfo.ID3v1.SaveToFile(fileName))
            {
                throw new WritingTag1Exception("Could not write tag1 to the file.");
            }
        }
    }
}
