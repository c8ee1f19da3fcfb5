/*
 * Contract for awaitable error, information and question dialogs, each taking message text and
 * arguments.
 */
#region using

using System.Threading.Tasks;

#endregion using

namespace ID3renamer
{
	interface IMessageBoxes
	{
		Task ErrorBoxAsync(string s, params object[] args);

		Task InfoBoxAsync(string s, params object[] args);

		Task<bool> QuestionBoxAsync(string s, params object[] args);
	}
}
