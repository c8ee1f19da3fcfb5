using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ID3renamer.Core;
using ID3renamer.IO;

namespace ID3renamer.Writing.Features.MusicBrainz
{
	internal class GetInitialInfoFromFilesConfiguration
	{
		public string Directory { get; private set; }
		public bool Subdirectories { get; private set; }
		public bool IgnoreErrors { get; private set; }

		public GetInitialInfoFromFilesConfiguration(string directory, bool subdirectories, bool ignoreErrors)
		{
			Directory = directory;
			Subdirectories = subdirectories;
			IgnoreErrors = ignoreErrors;
		}
	}

	/// <summary>
	/// Counts the MP3 files and reads the tags of the first one, for a first guess of the search.
	/// </summary>
	internal class GetInitialInfoFromFiles : WorkingUnit
	{
		protected MP3FileConfiguration MP3FileConfiguration { get; private set; }

		protected GetInitialInfoFromFilesConfiguration Configuration { get; private set; }

		public GetInitialInfoFromFiles(MP3FileConfiguration mp3FileConfiguration, GetInitialInfoFromFilesConfiguration configuration)
		{
			MP3FileConfiguration = mp3FileConfiguration;
			Configuration = configuration;
		}

		/// <summary>
		/// An unreadable file is skipped when errors are ignored; otherwise it ends the reading and
		/// File stays null.
		/// </summary>
		public override async Task ExecuteAsync(IProgress<WorkingUnitProgress> progress)
		{
			string[] files = FileSystem.GetMP3Files(Configuration.Directory,
				Configuration.Subdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly, true).ToArray();
			NumberOfFiles = files.Length;

			foreach (string file in files)
			{
				try
				{
					File = await MP3File.ReadFromFileAsync(file, MP3FileConfiguration).ConfigureAwait(false);
					// A tag that is not in the file is given as null.
					TagV1 = File.ID3v1.Exists ? File.ID3v1 : null;
					TagV2 = File.ID3v2.Exists ? File.ID3v2 : null;
					break;
				}
				catch (ReadingFileException)
				{
					if (!Configuration.IgnoreErrors)
						break;
				}
			}

			progress.Report(new WorkingUnitProgress(100));
		}

		// The first readable file, null if there is none
		public MP3File File { get; protected set; }
		public ID3v1 TagV1 { get; protected set; }
		public ID3v2 TagV2 { get; protected set; }
		public int NumberOfFiles { get; protected set; }
	}
}
