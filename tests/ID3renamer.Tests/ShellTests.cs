/*
 * Tests the program's shell: starting it as a separate process, saving and loading UserConfig,
 * checking the working folder, the preferences dialog and the help menu. WithConfigFile keeps the
 * settings apart from the user's own. It points the config path environment variable at a fresh
 * file for one test and then restores it. The start test closes the program's window through X11,
 * which finds the window by its title on the X display. X11 then sends the same close request a
 * window manager would, and the program saves its settings as it closes.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ID3renamer.Configuration;
using Xunit;

namespace ID3renamer.Tests
{
    public class ShellTests
    {
        [Fact]
        public void StartLoadsSettingsAndTakesFolderArgument()
        {
            var folder = TestMp3.NewFolder();
            WithConfigFile(configFile =>
            {
                // NewVerAtStart is false, so no version check is asked for at start.
                var config = new UserConfig { LastDirectories = true, RenameConfig = true, RenameFormula = "%Track %Title", NewVerAtStart = false };
                config.Save();

                // CodeBase, not Location: the test runner may run a shadow copy without the program's .config.
                var program = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
                // The program runs under mono with the quoted folder as its one argument;
                // UseShellExecute must be false for EnvironmentVariables to take effect.
                var info = new ProcessStartInfo("mono", $"\"{program}\" \"{folder}\"") { UseShellExecute = false };
                // The child reads its settings from the same file the test saved to.
                info.EnvironmentVariables[Constants.ConfigPathEnvironmentVariable] = configFile;
                using (var process = Process.Start(info))
                {
                    // Closing the window saves the settings: the folder argument as the last folder,
                    // the formula back from the box it was loaded into.
                    var title = "ID3 renamer " + AssemblyInfo.Version.ToString(3);
                    // Polls every half second, up to 60 times, until the window is found and asked
                    // to close or the process ends on its own.
                    for (int i = 0; i < 60 && !process.HasExited && !X11.CloseWindow(title); i++)
                        System.Threading.Thread.Sleep(500);
                    // Waits up to 30 seconds more for the save and the exit.
                    Assert.True(process.WaitForExit(30000));
                }

                // A new UserConfig reads back what the closing program wrote.
                var saved = new UserConfig();
                // Single: exactly one last folder is saved, the one passed as the argument.
                Assert.Equal(folder, saved.LastSelectedDirectories.Cast<string>().Single());
                Assert.Equal("%Track %Title", saved.RenameFormula);
            });
        }

        [Fact]
        public void SettingsSurviveSaveAndFreshLoad()
        {
            WithConfigFile(configFile =>
            {
                var id = Guid.NewGuid();
                // Values with spaces, braces, quotes and angle brackets check that the saved file
                // keeps them exactly, leading and trailing spaces included.
                var config = new UserConfig
                {
                    LastTab = false,
                    LastTabIndex = 2,
                    RenameFolderFormula = " {odd} \"text\" ",
                    _UI = id,
                    AppWindowPos = new Point(10, 20),
                    AppWindowSize = new Size(640, 480),
                    LastSelectedDirectories = new StringCollection { "/a <b>", "c" },
                    GenerateM3UPlaylist_M3U8 = true,
                };
                config.Save();
                Assert.True(File.Exists(configFile));

                var loaded = new UserConfig();
                Assert.False(loaded.LastTab);
                Assert.Equal(2, loaded.LastTabIndex);
                Assert.Equal(" {odd} \"text\" ", loaded.RenameFolderFormula);
                Assert.Equal(id, loaded._UI);
                Assert.Equal(new Point(10, 20), loaded.AppWindowPos);
                Assert.Equal(new Size(640, 480), loaded.AppWindowSize);
                Assert.Equal(new[] { "/a <b>", "c" }, loaded.LastSelectedDirectories.Cast<string>());
                Assert.True(loaded.GenerateM3UPlaylist_M3U8);
                // Settings never saved keep their defaults.
                Assert.Equal("_", loaded.SpecialChar1);
            });
        }

        [Fact]
        public void WorkingPathIsValidOnlyForAnExistingFolderAndTellsTheUserOtherwise()
        {
            var folder = TestMp3.NewFolder();
            var file = TestMp3.Create(Path.Combine(folder, "a.mp3"));
            var workingPath = new WorkingPath(null);
            string announced = null;
            // Records the path carried by the last change event.
            workingPath.CurrentPathChanged += (sender, e) => announced = e.NewPath;

            workingPath.CurrentPath = folder;
            Assert.Equal(folder, announced);
            // A folder that exists is valid, and no message is shown.
            Assert.True(workingPath.IsCurrentPathValid);

            // A file is not a folder, so reading IsCurrentPathValid below shows a message box.
            workingPath.CurrentPath = file;
            var told = 0;
            UiThread.Run(() =>
            {
                // A Windows Forms timer ticks on the thread that created it, while the modal box's
                // message loop runs, so it can close the box that blocks IsCurrentPathValid.
                using (var timer = new Timer { Interval = 200 })
                {
                    // The message box of this thread is closed once it is up.
                    timer.Tick += (sender, e) =>
                    {
                        // Only forms of this thread pass !InvokeRequired, so windows of other
                        // threads are left alone; ToArray copies the list before Close changes it.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray())
                        {
                            told++;
                            box.Close();
                        }
                    };
                    timer.Start();
                    Assert.False(workingPath.IsCurrentPathValid);
                }
            });
            // Exactly one box was closed, so the user was told once.
            Assert.Equal(1, told);
        }

        [Fact]
        public void PreferencesOkSavesTheEditedSettings()
        {
            WithConfigFile(configFile =>
            {
                // Flips the default, so a saved value can only come from the dialog.
                bool subDirs = !UserConfig.Default.SubDirs;
                UiThread.Run(() =>
                {
                    using (var form = new PreferencesForm())
                    {
                        form.Show();
                        ((CheckBox)form.Controls.Find("chBSubDirs", true).Single()).Checked = subDirs;
                        // Find with true also searches nested containers.
                        form.Controls.Find("tbFreeDBServer", true).Single().Text = "127.0.0.1:8808";
                        ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
                    }
                });

                var saved = new UserConfig();
                // A fresh UserConfig shows that both edits were saved to the file by OK.
                Assert.Equal((subDirs, "127.0.0.1:8808"), (saved.SubDirs, saved.FreeDBServer));
            });
        }

        [Fact]
        public void HelpHandsTheHelpAddressToTheDesktopsOpener()
        {
            var opened = Path.Combine(TestMp3.NewFolder(), "opened.txt");
            var path = Environment.GetEnvironmentVariable("PATH");
            // With the stubs folder first on PATH, its opener is found before any system one.
            Environment.SetEnvironmentVariable("PATH", StandInServer.StubsFolder + Path.PathSeparator + path);
            // Tells the opener in the stubs folder where to write the address it receives.
            Environment.SetEnvironmentVariable("ID3RENAMER_OPENED", opened);
            try
            {
                UiThread.Run(() =>
                {
                    using (var form = new MainForm())
                        ((ToolStripMenuItem)typeof(MainForm).GetField("helpToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                });
                // The opener runs outside the form, so the file is polled for up to 10 seconds
                // until it has content.
                for (int i = 0; i < 100 && (!File.Exists(opened) || new FileInfo(opened).Length == 0); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal("http://www.product-site.example/help", File.ReadAllText(opened).Trim());
            }
            finally
            {
                // PATH is restored even if the assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        private static void WithConfigFile(Action<string> test)
        {
            // Kept so the variable can be put back afterwards; a null previous value removes it
            // again.
            var previous = Environment.GetEnvironmentVariable(Constants.ConfigPathEnvironmentVariable);
            var configFile = Path.Combine(TestMp3.NewFolder(), "user.config");
            Environment.SetEnvironmentVariable(Constants.ConfigPathEnvironmentVariable, configFile);
            try
            {
                test(configFile);
            }
            finally
            {
                Environment.SetEnvironmentVariable(Constants.ConfigPathEnvironmentVariable, previous);
            }
        }

        /// <summary>
        /// Asks a top-level window of the X display, by the start of its title, to close, as a
        /// window manager's close button does.
        /// </summary>
        private static class X11
        {
            [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(string name);
            [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
            /// <summary>
            /// children comes back as an array of window ids allocated by Xlib, and count is its
            /// length.
            /// </summary>
            [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out string name);
            [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, long[] xevent);
            [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);

            public static bool CloseWindow(string titleStart)
            {
                // A null name opens the display named by the DISPLAY environment variable.
                var display = XOpenDisplay(null);
                try
                {
                    // Only the root window's direct children are searched.
                    XQueryTree(display, XDefaultRootWindow(display), out _, out _, out var children, out var count);
                    for (int i = 0; i < count; i++)
                    {
                        // Window ids are read pointer-sized from the children array, the i-th one
                        // at offset i * IntPtr.Size.
                        var window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                        // XFetchName returns nonzero only when the window has a name; the first
                        // window whose title starts with titleStart is the one asked to close.
                        if (XFetchName(display, window, out var name) != 0 && name.StartsWith(titleStart))
                        {
                            // XClientMessageEvent: ClientMessage, serial, send_event, display, window,
                            // WM_PROTOCOLS, format 32, WM_DELETE_WINDOW; padded to the size of XEvent.
                            var xevent = new long[24];
                            xevent[0] = 33;
                            xevent[3] = (long)display;
                            xevent[4] = (long)window;
                            xevent[5] = (long)XInternAtom(display, "WM_PROTOCOLS", false);
                            xevent[6] = 32;
                            xevent[7] = (long)XInternAtom(display, "WM_DELETE_WINDOW", false);
                            // Sent straight to the window with no event mask, so only that client
                            // gets it; the caller still waits for the process to exit.
                            XSendEvent(display, window, false, IntPtr.Zero, xevent);
                            return true;
                        }
                    }
                    // No matching window yet; the caller polls again.
                    return false;
                }
                finally
                {
                    // The display connection is closed on every path, the early return included.
                    XCloseDisplay(display);
                }
            }
        }
    }
}
