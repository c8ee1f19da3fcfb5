using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ID3renamer
{
    internal class WinFormsMessageBoxes : IMessageBoxes
    {
        private SemaphoreSlim _lock;

        public WinFormsMessageBoxes()
        {
            _lock = new SemaphoreSlim(1, 1);
        }

        private async Task<DialogResult> MessageBoxAsync(MessageBoxButtons buttons, MessageBoxIcon icon, string s, params object[] args)
        {
            // The semaphore allows one box at a time; concurrent callers queue here.
            // ConfigureAwait(false) means the Show call may run on a pool thread rather than the
            // UI thread.
            await _lock.WaitAsync().ConfigureAwait(false);
            var r = MessageBox.Show(String.Format(s, args), "ID3 renamer", buttons, icon);
            // If Show or the Format call throws, Release is skipped and every later message box
            // waits forever.
            _lock.Release();
            return r;
        }

        public async Task<bool> QuestionBoxAsync(string s, params object[] args)
        {
            var result = await MessageBoxAsync(MessageBoxButtons.OKCancel, MessageBoxIcon.Question, s, args).ConfigureAwait(false);
            // Closing the box any way other than OK, including Cancel, counts as a refusal.
            return result.Equals(DialogResult.OK);
        }

        public Task ErrorBoxAsync(string s, params object[] args)
        {
            return MessageBoxAsync(MessageBoxButtons.OK, MessageBoxIcon.Error, s, args);
        }

        public Task InfoBoxAsync(string s, params object[] args)
        {
            return MessageBoxAsync(MessageBoxButtons.OK, MessageBoxIcon.Information, s, args);
        }
    }
}
