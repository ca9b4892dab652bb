// The client's types are internal; its test project reaches them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Tests")]
