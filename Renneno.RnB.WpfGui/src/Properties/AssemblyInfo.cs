using System.Reflection;
using System.Runtime.CompilerServices;

// The main window shows the title's presence and Major.Minor of this version.
[assembly: AssemblyTitle("Raming & Budget")]
[assembly: AssemblyProduct("Raming & Budget")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
[assembly: InternalsVisibleTo("Renneno.RnB.Tests")]
