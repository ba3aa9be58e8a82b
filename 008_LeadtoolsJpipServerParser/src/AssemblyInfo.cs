using System.Runtime.CompilerServices;

// Every type of the parser is internal; its tests reach them.
[assembly: InternalsVisibleTo("008_LeadtoolsJpipServerParser.Tests")]
