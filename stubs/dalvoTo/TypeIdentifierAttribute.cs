// Stand-in helper for the interop fragments in the parts' folders that this project compiles from their place: they carry
// [TypeIdentifier], which marks an embedded (NoPIA) copy of a COM type, and the C# compiler hides such types from every
// assembly that references the library. Inside the namespaces below the attribute binds to this plain one instead, so the
// declarations build as the library itself.
namespace dalvoTo
{
	internal sealed class TypeIdentifierAttribute : System.Attribute
	{
		public TypeIdentifierAttribute() { }
		public TypeIdentifierAttribute(string scope, string identifier) { }
	}
}
