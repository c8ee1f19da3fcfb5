using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ID3renamer
{
	/// <summary>
	/// Modal progress window of a working unit.
	/// </summary>
	internal partial class ProcessingForm : ID3renamerStandardForm
	{
		private IWorkingUnit _workingUnit;
		private Task _execution;

		private ProcessingForm(IWorkingUnit workingUnit)
		{
			InitializeComponent();

			_workingUnit = workingUnit;
		}

		/// <summary>
		/// Runs the working unit off the UI thread (units wait on message boxes) while a modal window
		/// shows its progress; returns when the unit has finished, so callers can read its results.
		/// A fault of the unit is thrown here.
		/// </summary>
		public static void StartNewWorkingUnit(IWorkingUnit workingUnit)
		{
			using (var form = new ProcessingForm(workingUnit))
			{
				form.ShowDialog();
				form._execution.GetAwaiter().GetResult();
			}
		}

		private async void ProcessingForm_Shown(object sender, EventArgs e)
		{
			// Progress is created here, so its reports come back on the UI thread.
			var progress = new Progress<WorkingUnitProgress>(p =>
				{
					if (!pbProgress.IsDisposed)
						pbProgress.Value = Math.Max(pbProgress.Minimum, Math.Min(pbProgress.Maximum, p.PercentDone));
				});
			_execution = Task.Run(() => _workingUnit.ExecuteAsync(progress));
			try
			{
				await _execution;
			}
			catch
			{
				// thrown again by StartNewWorkingUnit
			}
			Close();
		}

		private void ProcessingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The window stays until the unit has finished.
			e.Cancel = _execution == null || !_execution.IsCompleted;
		}
	}
}
