using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The other wrapper parts (010-028) call the internal constructors from object, ToColor, ToImage, ... of this part.
[assembly: InternalsVisibleTo("010_LorraVan")]
[assembly: InternalsVisibleTo("011_VALNODEXBarcodeInterop")]
[assembly: InternalsVisibleTo("012_PelbeTix")]
[assembly: InternalsVisibleTo("013_FendeVio")]
[assembly: InternalsVisibleTo("014_VALNODEXImageOptimizationInterop")]
[assembly: InternalsVisibleTo("015_AlvoRia")]
[assembly: InternalsVisibleTo("016_VALNODEXImageProcessingCoreInter")]
[assembly: InternalsVisibleTo("017_VALNODEXImageProcessingEffectsIn")]
[assembly: InternalsVisibleTo("018_VALNODEXImageProcessingSpecialEf")]
[assembly: InternalsVisibleTo("020_SelnoFen")]
[assembly: InternalsVisibleTo("021_VALNODEXMrcInterop")]
[assembly: InternalsVisibleTo("022_RensaRel")]
[assembly: InternalsVisibleTo("023_FensaNia")]
[assembly: InternalsVisibleTo("024_VALNODEXSpecialEffectsInterop")]
[assembly: InternalsVisibleTo("025_VALNODEXTwainInterop")]
[assembly: InternalsVisibleTo("026_VALNODEXWinFormsCommonDialogsCol")]
[assembly: InternalsVisibleTo("027_VelviBex")]
[assembly: InternalsVisibleTo("028_SytaRio")]
