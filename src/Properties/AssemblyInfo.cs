using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("ID3 renamer")]
[assembly: AssemblyDescription("Renames MP3 files from their ID3 tags and writes the tags.")]
[assembly: AssemblyProduct("ID3 renamer")]
[assembly: AssemblyCopyright("© Example Author")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("7.4.1.0")]
[assembly: AssemblyFileVersion("7.4.1.0")]
[assembly: InternalsVisibleTo("ID3renamer.Tests")]

namespace ID3renamer
{
    /// <summary>
    /// The program's version, as compared with the version server's answer.
    /// </summary>
    internal static class AssemblyInfo
    {
        internal static readonly Version Version = typeof(AssemblyInfo).Assembly.GetName().Version;
    }
}
