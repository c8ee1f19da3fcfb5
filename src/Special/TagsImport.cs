/*
 * Reads an XML file in the layout TagsExport writes and copies its tag values onto the MP3 files
 * under a directory. ExecuteAsync lists the files, loads the XML, then handles every file
 * concurrently: it reads the file, finds its Tag element, overwrites ID3v1 and/or ID3v2 fields,
 * and hands the file to PerformWriteAsync from BaseWriting. Loading the XML is the first progress
 * step and each finished file adds one more. A read or parse failure of the XML, or a missing Tags
 * root, ends the run before any MP3 file is touched.
 */
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.IO;
using ID3renamer.Writing;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace ID3renamer.Special
{
    class TagsImport : BaseWriting<TagsImportConfiguration>
    {
        public TagsImport(MP3FileConfiguration mp3FileConfiguration, TagsImportConfiguration tiConfiguration)
            : base(mp3FileConfiguration, tiConfiguration)
        {
        }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            int cnt = 0;
            var files = FileSystem.GetMP3Files(WritingConfiguration.Directory, WritingConfiguration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();
            // One step for loading the XML plus one per file. For example, 4 files give a total of
            // 5, so loading reports 20.
            int total = files.Length + 1;

            XDocument xml;
            try
            {
                cnt++;
                progress.Report(new WorkingUnitProgress(cnt * 100d / total));
                // DTDs are skipped and no resolver is set, so the reader fetches no external
                // resources named in the document.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(WritingConfiguration.InputFilename, readerSettings))
                {
                    xml = XDocument.Load(reader);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                WritingConfiguration.MessageBoxes.ErrorBoxAsync("Could not read import from file {0} .", WritingConfiguration.InputFilename).Wait();
                return;
            }

            XElement root = xml.Element("Tags");
            // A document without a Tags root is left without any message.
            if (root == null) { return; }
            XElement[] tagElements = root.Elements("Tag").ToArray();

            await Task.WhenAll(files.Select(async file =>
            {
                try
                {
                    MP3File mf = await MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false);
                    // Candidates are tried in order: same full path, then same path relative to
                    // the import directory, then just the same file name. The first element that
                    // matches wins. For example, a file exported as D:\Old\x\a.mp3 and imported at
                    // E:\New\x\a.mp3 fails the full-path test and matches on "x\a.mp3". The
                    // name-only fallback can pick an element from another folder. All comparisons
                    // ignore case.
                    XElement fileElement = tagElements.FirstOrDefault(e => e.Attribute("FullPath").Value.Equals(file, FileSystem.StringComparisonInHere(WritingConfiguration.Directory)))
                            ?? tagElements.FirstOrDefault(e => e.Attribute("RelativePath").Value.Equals(FileSystem.CreateRelativePath(file, WritingConfiguration.Directory), FileSystem.StringComparisonInHere(WritingConfiguration.Directory)))
                            ?? tagElements.FirstOrDefault(e => Path.GetFileName(e.Attribute("FullPath").Value).Equals(Path.GetFileName(file), FileSystem.StringComparisonInHere(WritingConfiguration.Directory)));
                    // No progress is reported for a file with no matching element, because this
                    // return skips the report at the end.
                    if (fileElement == null) { return; }
                    XElement id3v1Element = fileElement.Element("ID3v1");
                    XElement id3v2Element = fileElement.Element("ID3v2");

                    // A tag version is changed only when it was requested and the element for it
                    // is present.
                    if (WritingConfiguration.Tags.HasFlag(TagsUsage.ID3v1) && id3v1Element != null)
                    {
                        ProcessID3v1(mf, id3v1Element);
                    }

                    if (WritingConfiguration.Tags.HasFlag(TagsUsage.ID3v2) && id3v2Element != null)
                    {
                        ProcessID3v2(mf, id3v2Element);
                    }

                    // Runs even when neither version was changed, so a matched file is always
                    // handed to the base writer.
                    await PerformWriteAsync(file, mf).ConfigureAwait(false);
                }
                catch (WritingTagException)
                {
                    // Wait blocks only this file's task while the error box is shown.
                    if (!WritingConfiguration.IgnoreErrors) { WritingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Could not write tag to the file {0} .", Path.GetFileName(file))).Wait(); }
                }
                catch (ReadingFileException)
                {
                    if (!WritingConfiguration.IgnoreErrors) { WritingConfiguration.MessageBoxes.ErrorBoxAsync(string.Format("Could not read the file {0} .", Path.GetFileName(file))).Wait(); }
                }
                // cnt started at 1 for the load step, so the files continue the count from there.
                progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref cnt) * 100d / total));
            })).ConfigureAwait(false);
        }

        /// <summary>
        /// Element returns null when a child is missing, and SafeMemberAccess receives that element
        /// together with the field's current value.
        /// </summary>
        private void ProcessID3v1(MP3File mf, XElement element)
        {
            mf.ID3v1.Title = element.Element("Title").SafeMemberAccess((x) => x.Value, mf.ID3v1.Title);
            mf.ID3v1.Artist = element.Element("Artist").SafeMemberAccess((x) => x.Value, mf.ID3v1.Artist);
            mf.ID3v1.Album = element.Element("Album").SafeMemberAccess((x) => x.Value, mf.ID3v1.Album);
            mf.ID3v1.Year = element.Element("Year").SafeMemberAccess((x) => x.Value, mf.ID3v1.Year);
            mf.ID3v1.Comment = element.Element("Comment").SafeMemberAccess((x) => x.Value, mf.ID3v1.Comment);
            // Track goes through text: the current track is turned into a string, and
            // ID3v1.ParseTrack converts the chosen text back into a track value.
            mf.ID3v1.Track = ID3v1.ParseTrack(element.Element("Track").SafeMemberAccess((x) => x.Value, mf.ID3v1.Track.ToString()));
            mf.ID3v1.GenreName = element.Element("Genre").SafeMemberAccess((x) => x.Value, mf.ID3v1.GenreName);
        }

        private void ProcessID3v2(MP3File mf, XElement element)
        {
            // Unlike ID3v1, every ID3v2 field, Track included, is taken as plain text with no
            // parsing.
            mf.ID3v2.Title = element.Element("Title").SafeMemberAccess((x) => x.Value, mf.ID3v2.Title);
            mf.ID3v2.Artist = element.Element("Artist").SafeMemberAccess((x) => x.Value, mf.ID3v2.Artist);
            mf.ID3v2.Album = element.Element("Album").SafeMemberAccess((x) => x.Value, mf.ID3v2.Album);
            mf.ID3v2.Track = element.Element("Track").SafeMemberAccess((x) => x.Value, mf.ID3v2.Track);
            mf.ID3v2.Year = element.Element("Year").SafeMemberAccess((x) => x.Value, mf.ID3v2.Year);
            mf.ID3v2.Genre = element.Element("Genre").SafeMemberAccess((x) => x.Value, mf.ID3v2.Genre);
            mf.ID3v2.Comment = element.Element("Comment").SafeMemberAccess((x) => x.Value, mf.ID3v2.Comment);
            mf.ID3v2.Composer = element.Element("Composer").SafeMemberAccess((x) => x.Value, mf.ID3v2.Composer);
            mf.ID3v2.Encoder = element.Element("Encoder").SafeMemberAccess((x) => x.Value, mf.ID3v2.Encoder);
            mf.ID3v2.Copyright = element.Element("Copyright").SafeMemberAccess((x) => x.Value, mf.ID3v2.Copyright);
            mf.ID3v2.Language = element.Element("Language").SafeMemberAccess((x) => x.Value, mf.ID3v2.Language);
            mf.ID3v2.Link = element.Element("Link").SafeMemberAccess((x) => x.Value, mf.ID3v2.Link);
            mf.ID3v2.DiscNumber = element.Element("DiscNumber").SafeMemberAccess((x) => x.Value, mf.ID3v2.DiscNumber);
            mf.ID3v2.AlbumArtist = element.Element("AlbumArtist").SafeMemberAccess((x) => x.Value, mf.ID3v2.AlbumArtist);
        }
    }
}
