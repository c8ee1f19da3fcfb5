/*
 * Contract for a unit of work that runs asynchronously and reports WorkingUnitProgress.
 */
namespace ID3renamer
{
	#region using

	using System;
	using System.Threading.Tasks;

	#endregion using

	interface IWorkingUnit
	{
		Task ExecuteAsync(IProgress<WorkingUnitProgress> progress);
	}
}
