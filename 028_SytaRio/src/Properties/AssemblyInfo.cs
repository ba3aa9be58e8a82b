using System.Runtime.CompilerServices;

// The annotation wrapper (010) wraps the toolkit's printer through RasterImagePrinter's internal constructor from object.
[assembly: InternalsVisibleTo("010_LorraVan")]
