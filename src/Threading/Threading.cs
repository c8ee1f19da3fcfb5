/*
 * CountdownEventEx completes the task from WaitAsync once Signal has been called as many times as
 * the initial count. TaskEx.Completed is a task that has already finished.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ID3renamer.Threading
{
    internal sealed class CountdownEventEx
    {
        private int _current;
        private TaskCompletionSource<object> _tcs;

        public CountdownEventEx(int initial)
        {
            _current = initial;
            _tcs = new TaskCompletionSource<object>();
        }

        public void Signal()
        {
            // Only the decrement that reaches exactly zero completes the task.
            if (Interlocked.Decrement(ref _current) == 0)
            {
                _tcs.SetResult(null);
            }
        }

        public Task WaitAsync() => _tcs.Task;
    }

    internal static class TaskEx
    {
        public static readonly Task Completed = Task.Delay(0);
    }
}
