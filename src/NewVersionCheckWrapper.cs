/*
 * Checks for a newer version by comparing the running product version with the server's, then
 * passes the result, data and server version to ActionDone subscribers, along with the message
 * flag set at construction.
 */
using System;
using System.Windows.Forms;

namespace ID3renamer
{
	internal class NewVersionCheckWrapper
	{
		public delegate void ActionDoneEventHandler(Configuration.NewVersionCheckResult result, string[] resultData, Version versionOnServer, bool showMessageIfNoNewVersion);
		public event ActionDoneEventHandler ActionDone;

		private bool _showMessageIfNoNewVersion;

		public NewVersionCheckWrapper(bool showMessageIfNoNewVersion)
		{
			_showMessageIfNoNewVersion = showMessageIfNoNewVersion;
		}

		public void DoAction()
		{
			var versionCheck = new Configuration.NewVersionCheck(new Version(Application.ProductVersion).ToString(3));
			string[] data;
			Version versionOnServer;
			Configuration.NewVersionCheckResult result = versionCheck.Check(out data, out versionOnServer);
			// With no subscribers, the check still runs but its result is dropped.
			if (ActionDone != null)
			{
				ActionDone(result, data, versionOnServer, _showMessageIfNoNewVersion);
			}
		}
	}
}
