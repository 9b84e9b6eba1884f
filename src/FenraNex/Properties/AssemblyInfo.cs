using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("FenraNex")]
[assembly: AssemblyVersion("1.00.001")]
[assembly: InternalsVisibleTo("FenraNex.Tests")]
