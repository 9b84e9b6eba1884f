using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FenraNex.Tests")]
