using System.Runtime.CompilerServices;

// The wrappers that hand codec information on create PelbeTix.CodecsImageInfo from the toolkit's object.
[assembly: InternalsVisibleTo("014_VALNODEXImageOptimizationInterop")]
[assembly: InternalsVisibleTo("020_SelnoFen")]
