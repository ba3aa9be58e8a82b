/*
 * Declares the OLE picture dispatch interface as an embeddable type matched by its Guid, exposing
 * only the read-only Handle as its default member.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace stdole
{
    [ComImport, TypeIdentifier, DefaultMember("Handle")]
    [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPictureDisp
    {
        [DispId(0)]
        int Handle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }
    }
}
