using System.Runtime.CompilerServices;

// The wrappers that hand codec information on create PelbeTix's wrappers from the toolkit's objects.
[assembly: InternalsVisibleTo("010_LorraVan")]
[assembly: InternalsVisibleTo("014_VALNODEXImageOptimizationInterop")]
[assembly: InternalsVisibleTo("020_SelnoFen")]
[assembly: InternalsVisibleTo("027_VelviBex")]
[assembly: InternalsVisibleTo("028_SytaRio")]
