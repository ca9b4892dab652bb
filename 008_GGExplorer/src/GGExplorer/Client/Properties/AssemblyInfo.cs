// The client's types are internal; its test project and the server and web services stand-ins
// (stubs/), which answer with the client's own types and map, reach them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Server")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.Server.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GGExplorer.WebServices")]
