// The internal serialisers are reached by the part's tests.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("007_LeadtoolsFormsOcr.Tests")]
