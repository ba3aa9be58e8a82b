/*
 * Local COM interop definitions: a dispatch interface with two methods and the enum they take.
 * They are embedded with TypeIdentifier, so the runtime treats them as equivalent to the real
 * types.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace garviLin
{
    [ComImport]
    [Guid("3694B7AD-C96B-40C5-B6C7-A5B63BC506CB")]
    [TypeIdentifier]
    public interface _DBFORMAT
    {
        /// <summary>
        /// The DispIds fix which dispatch member is invoked; the user argument is marshalled as a
        /// BSTR here and as a VARIANT in DB_BEN_Format, and both methods return a VARIANT as
        /// object.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Ben_DB_Format([In][MarshalAs(UnmanagedType.BStr)] string Benutzer, [In] dbDatenArt Daten_Art);

        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DB_BEN_Format([In][MarshalAs(UnmanagedType.Struct)] object Benutzer, [In] dbDatenArt Daten_Art);
    }

    /// <summary>
    /// No member is 0, so default(dbDatenArt) holds an undefined value.
    /// </summary>
    [Guid("82EAC955-1450-4862-A457-E0942C6938DB")]
    [TypeIdentifier("846d7950-7783-4a50-ac0c-aae6b314f766", "garviLin.dbDatenArt")]
    public enum dbDatenArt
    {
        mdlText = 1,
        mdlGanzZahl = 2,
        mdlFloatZahl = 3,
        mdldatum = 4,
        mdlUhrzeit = 5,
        mdlSocSecNr = 6,
        mdlAktenZeichen = 7
    }
}
