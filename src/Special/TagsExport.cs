/*
 * Exports the ID3v1 and ID3v2 tags of every MP3 file under a directory into one XML file.
 * ExecuteAsync lists the files through FileSystem.GetMP3Files and reads all of them concurrently.
 * It builds one Tag element per readable file, carrying the relative path, the full path and one
 * element per tag version, and saves them under a Tags root. Progress runs over files plus one
 * steps, and the final step belongs to the save. TagsImport reads back this same layout.
 */
using ID3renamer.Common;
using ID3renamer.Core;
using ID3renamer.IO;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ID3renamer.Special
{
    class TagsExport : WorkingUnit
    {
        protected MP3FileConfiguration MP3FileConfiguration
        {
            get;
            private set;
        }

        protected TagsExportConfiguration Configuration
        {
            get;
            private set;
        }

        public TagsExport(MP3FileConfiguration mp3FileConfiguration, TagsExportConfiguration configuration)
        {
            MP3FileConfiguration = mp3FileConfiguration;
            Configuration = configuration;
        }

        public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
        {
            int cnt = 0;
            // Inaccessible directories are always skipped here. IgnoreErrors applies only to
            // unreadable files.
            string[] files = FileSystem.GetMP3Files(Configuration.Directory,
                Configuration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();
            // The extra step is for writing the XML. For example, 3 files give a total of 4, so
            // the reports are 25, 50, 75 and finally 100 for the save.
            int total = files.Length + 1;

            // Task.WhenAll returns results in the order of files, so the XML follows the sorted
            // file order even though reads finish in any order.
            var elements = await Task.WhenAll(files.Select(async file =>
            {
                XElement tagElement = null;
                try
                {
                    MP3File mf = await MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false);
                    // A tag version that was not requested, or is missing from the file, still
                    // gets an empty ID3v1 or ID3v2 element, so every Tag has both children.
                    tagElement = new XElement("Tag", new XAttribute("RelativePath", FileSystem.CreateRelativePath(file, Configuration.Directory)),
                        new XAttribute("FullPath", file),
                        Configuration.Tags.HasFlag(TagsUsage.ID3v1) ? mf.ID3v1.Exists ? GetID3v1XMLPart(mf) : new XElement("ID3v1") : new XElement("ID3v1"),
                        Configuration.Tags.HasFlag(TagsUsage.ID3v2) ? mf.ID3v2.Exists ? GetID3v2XMLPart(mf) : new XElement("ID3v2") : new XElement("ID3v2"));
                }
                catch (ReadingFileException)
                {
                    // Wait blocks this worker until the error box is done, so other reads go on
                    // while it is shown.
                    if (!Configuration.IgnoreErrors) { Configuration.MessageBoxes.ErrorBoxAsync(string.Format("Could not read the file {0} .", Path.GetFileName(file))).Wait(); }
                    // A null result leaves the file out, because XElement.Add ignores null
                    // content.
                    tagElement = null;
                }
                // The counter is shared by concurrent reads, so it is incremented atomically as
                // each file finishes.
                progress.Report(new WorkingUnitProgress(Interlocked.Increment(ref cnt) * 100d / total));
                return tagElement;
            })).ConfigureAwait(false);

            XElement root = new XElement("Tags");
            root.Add(elements);

            try
            {
                // After all reads cnt equals files.Length, so this step reports exactly 100.
                cnt++;
                progress.Report(new WorkingUnitProgress(cnt * 100d / total));
                // Saves with a UTF-8 declaration and standalone="yes".
                new XDocument(new XDeclaration("1.0", Encoding.UTF8.WebName, "yes"),
                    root).Save(Configuration.OutputFile, SaveOptions.None);
            }
            catch (IOException)
            {
                Configuration.MessageBoxes.ErrorBoxAsync("Could not write export to file {0} .", Configuration.OutputFile).Wait();
            }
        }

        private XElement GetID3v1XMLPart(MP3File mf)
        {
            // Track is written with the invariant culture so the text does not depend on the
            // machine's locale.
            return new XElement("ID3v1",
                new XElement("Title", mf.ID3v1.Title),
                new XElement("Artist", mf.ID3v1.Artist),
                new XElement("Album", mf.ID3v1.Album),
                new XElement("Year", mf.ID3v1.Year),
                new XElement("Comment", mf.ID3v1.Comment),
                new XElement("Track", mf.ID3v1.Track.ToString(CultureInfo.InvariantCulture)),
                new XElement("Genre", mf.ID3v1.GenreName));
        }

        private XElement GetID3v2XMLPart(MP3File mf)
        {
            // Field order here only sets the element order. Import looks each child up by name.
            return new XElement("ID3v2",
                new XElement("Title", mf.ID3v2.Title),
                new XElement("Artist", mf.ID3v2.Artist),
                new XElement("Album", mf.ID3v2.Album),
                new XElement("Track", mf.ID3v2.Track),
                new XElement("Year", mf.ID3v2.Year),
                new XElement("Genre", mf.ID3v2.Genre),
                new XElement("Comment", mf.ID3v2.Comment),
                new XElement("Composer", mf.ID3v2.Composer),
                new XElement("Encoder", mf.ID3v2.Encoder),
                new XElement("Copyright", mf.ID3v2.Copyright),
                new XElement("Language", mf.ID3v2.Language),
                new XElement("Link", mf.ID3v2.Link),
                new XElement("DiscNumber", mf.ID3v2.DiscNumber),
                new XElement("AlbumArtist", mf.ID3v2.AlbumArtist));
        }
    }
}
