// The client's types are internal; its test project and the server stand-in (stubs/), which
// answers with the client's own types, reach them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Server")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Server.Tests")]
