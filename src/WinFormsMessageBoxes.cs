/*
 * Shows modal message boxes for questions, errors and information through asynchronous methods,
 * one box at a time. Each public method passes its buttons and icon to one private helper. The
 * helper waits on a single-slot semaphore, shows the box and releases the slot in finally, so
 * later callers wait their turn even when showing throws.
 */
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
            await _lock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Text built by the caller (e.g. holding "{" in a file name) is shown as it is.
                return MessageBox.Show(args.Length > 0 ? String.Format(s, args) : s, "ID3 renamer", buttons, icon);
            }
            finally
            {
                _lock.Release();
            }
        }

        public async Task<bool> QuestionBoxAsync(string s, params object[] args)
        {
            var result = await MessageBoxAsync(MessageBoxButtons.OKCancel, MessageBoxIcon.Question, s, args).ConfigureAwait(false);
            // Only OK counts as yes, so Cancel or closing the box gives false.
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
