namespace ID3renamer
{
    using System.Threading.Tasks;

    /// <summary>
    /// Base (abstract) class of all working units in this application.
    /// </summary>
    /// <seealso cref="IWorkingUnit"/>
    internal abstract class WorkingUnit : IWorkingUnit
    {
        /// <summary>
        /// Executes the wrapped working unit. This method is to be implemented in every derived working unit.
        /// </summary>
        /// <param name="progress">
        /// The progress updates the working unit.
        /// </param>
        /// <returns>
        /// Awaitable <see cref="Task"/>.
        /// </returns>
        public abstract Task ExecuteAsync(System.IProgress<WorkingUnitProgress> progress);
    }
}
