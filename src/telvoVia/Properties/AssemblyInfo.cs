using System.Runtime.CompilerServices;

// The tests reach the internal classes (e.g. AppLogger).
[assembly: InternalsVisibleTo("telvoVia.Tests")]
