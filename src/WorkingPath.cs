using System;
using System.IO;
using System.Windows.Forms;

namespace ID3renamer
{
	/// <summary>
	/// The folder every job works in, shown on the path button of the main window.
	/// </summary>
	internal sealed class WorkingPath
	{
		private readonly IWin32Window _owner;
		private string _currentPath;

		public WorkingPath(IWin32Window owner)
		{
			_owner = owner;
		}

		public event EventHandler<CurrentPathChangedEventArgs> CurrentPathChanged;

		public string CurrentPath
		{
			get { return _currentPath; }
			set
			{
				_currentPath = value;
				CurrentPathChanged?.Invoke(this, new CurrentPathChangedEventArgs(value));
			}
		}

		/// <summary>
		/// A path that is not an existing folder is not valid; the user is told so here, since the
		/// callers show nothing themselves.
		/// </summary>
		public bool IsCurrentPathValid
		{
			get
			{
				if (Directory.Exists(_currentPath))
					return true;
				MessageBox.Show(_owner, String.Format("The path \"{0}\" is not an existing folder.", _currentPath), "ID3 renamer", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}

	internal sealed class CurrentPathChangedEventArgs : EventArgs
	{
		public string NewPath { get; private set; }

		public CurrentPathChangedEventArgs(string newPath)
		{
			this.NewPath = newPath;
		}
	}
}
