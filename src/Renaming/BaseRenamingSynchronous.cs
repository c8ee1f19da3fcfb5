/*
 * Base of the renaming working units: it holds the options of one renaming run and carries out
 * single renames. PerformRename asks for confirmation when that option is on. It then sends an
 * existing folder to the folder rename and anything else to the file rename, and each of these
 * wraps any failure in its own exception type. FixFileSystemName swaps nine characters in a name
 * for the user's replacement strings.
 */
using System;
using System.IO;
using ID3renamer.Core;
using ID3renamer.IO;
using Directory = System.IO.Directory;

namespace ID3renamer.Renaming
{
	internal abstract class BaseRenaming: WorkingUnit
	{
		protected MP3FileConfiguration _mp3Config;
		
		protected string _directory;
		protected bool _subDirectories;
		protected bool _confirmations;
		protected bool _ignoreErrors;
		protected bool _rewriteExisting;
		protected bool _rewriteExistingOnlyIfAudioLengthEquals;
		protected bool _renameFolder;
		
		protected SpecialChars _specialCharsReplace;

		protected BaseRenaming(MP3FileConfiguration mp3Config, string directory, bool subDirectories, 
		                       bool confirmations, bool ignoreErrors, bool rewriteExisting, 
		                       bool rewriteExistingOnlyIfAudioLengthEquals, bool renameFolder, SpecialChars specialCharsReplace)
		{
            _mp3Config = mp3Config;
			_directory = directory;
			_subDirectories = subDirectories;
			_confirmations = confirmations;
			_ignoreErrors = ignoreErrors;
			_rewriteExisting = rewriteExisting;
			_rewriteExistingOnlyIfAudioLengthEquals = rewriteExistingOnlyIfAudioLengthEquals;
			_renameFolder = renameFolder;
			
			_specialCharsReplace = specialCharsReplace;
		}

		/// <summary>
		/// Reads both files fully through MP3File.ReadFromFile and compares their Duration. A read
		/// failure propagates, and RenameFile turns it into a RenameException.
		/// </summary>
		protected bool CompareAudioLength(string fileName1, string fileName2)
		{
			MP3File file1 = MP3File.ReadFromFile(fileName1, _mp3Config);
			MP3File file2 = MP3File.ReadFromFile(fileName2, _mp3Config);
			
			return file1.Duration == file2.Duration;
		}

		/// <summary>
		/// The nine Replace calls run in a fixed order, so a later call can rewrite a replacement
		/// string. For example, if replace[0] were "/", a backslash would first become "/" and then
		/// replace[1].
		/// </summary>
		protected string FixFileSystemName(string s, SpecialChars replace)
		{
			s = s.Replace(@"\", replace[0]);
			s = s.Replace("/", replace[1]);
			s = s.Replace(":", replace[2]);
			s = s.Replace("*", replace[3]);
			s = s.Replace("?", replace[4]);
			s = s.Replace("\"", replace[5]);
			s = s.Replace("<", replace[6]);
			s = s.Replace(">", replace[7]);
			s = s.Replace("|", replace[8]);
			return s;
		}

		protected virtual void PerformRename(string oldName, string newName)
		{
			if (_confirmations)
			{
				bool result = MessageBoxes.QuestionBox(string.Format("Would you like to rename {0} to {1} ?", Path.GetFileName(oldName), Path.GetFileName(newName)));
				
				if (result)
				{
					// A path that is not an existing folder, even one that does not exist at all,
					// takes the file branch.
					if (!Directory.Exists(oldName))
						RenameFile(oldName, newName);
					else
						RenameDirectory(oldName, newName);
				}
			}
			else
			{
				if (!Directory.Exists(oldName))
					RenameFile(oldName, newName);
				else
					RenameDirectory(oldName, newName);
			}
		}
		
		private void RenameFile(string oldName, string newName)
		{
			try
			{
				// The target's length matters only when three things hold: overwriting is on, one
				// of the names is an MP3 file and the length check is on. Then the target is
				// overwritten only if it exists and has the same Duration. In every other case the
				// plain overwrite option decides; for example, two non-MP3 names with overwriting
				// on pass true.
				bool rewriteExisting = (_rewriteExisting && (FileSystem.IsMP3File(oldName) || FileSystem.IsMP3File(newName)) && _rewriteExistingOnlyIfAudioLengthEquals ? File.Exists(newName) && CompareAudioLength(oldName, newName) : _rewriteExisting);
                FileSystem.RenameFile(oldName, newName, rewriteExisting);
			}
			catch (Exception ex)
			{
				throw new RenameException("Could not rename the file.", ex);
			}
		}
		
		private void RenameDirectory(string oldName, string newName)
		{
			try
			{
                FileSystem.RenameDirectory(oldName, newName);
			}
			catch (Exception ex)
			{
				throw new RenameFolderException("Could not rename the folder.", ex);
			}
		}
	}
}
