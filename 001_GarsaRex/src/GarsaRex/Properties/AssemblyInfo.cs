using System.Runtime.CompilerServices;

// the tests reach the program's internal classes (Lang, CIOServer, ...)
[assembly: InternalsVisibleTo("GarsaRex.Tests")]
