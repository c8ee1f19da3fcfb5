/*
 * Carries a whole percentage for progress reports, with fractional values rounded to nearest and
 * ties to even, so 2.5 becomes 2.
 */
namespace ID3renamer
{
    internal sealed class WorkingUnitProgress
    {
        public int PercentDone { get; private set; }
        
        public WorkingUnitProgress(int percentDone)
        {
            this.PercentDone = percentDone;
        }

        public WorkingUnitProgress(double percentDone)
            : this((int)System.Math.Round(percentDone, System.MidpointRounding.ToEven)) { }
    }
}
