/*
 * Wraps one open-dialog filter entry, a display name with its extension pattern, for COM clients.
 * The parameterless constructor leaves theObject null, so Ctor must run before Name, Extensions or
 * ToString are used. The internal constructor is what the filter index view uses to hand out
 * existing entries.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
    [
    ComVisibleAttribute(true), 
    ProgIdAttribute("VALNODEXWinFrmsCmnDlgsFl.RasOpenDlgLdFmt"),
    GuidAttribute("016512B7-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterOpenDialogLoadFormat : RalteRex.ObjectSafety, IRasterOpenDialogLoadFormat
    {
        Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat theObject;

        public RasterOpenDialogLoadFormat()
        {
        }

        internal RasterOpenDialogLoadFormat(object theObject)
        {
            this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat)theObject;
        }

        public virtual object TheObject
        {
            get { return this.theObject; }
            // Casting here means any non-filter value throws InvalidCastException.
            internal set { this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat)value; }
        }

        void IRasterOpenDialogLoadFormat.Ctor(string name, string extensions)
        {
            // Calling Ctor again replaces the wrapped entry; a filter array that already holds the
            // old entry keeps it.
            this.theObject = new Leadtools.WinForms.CommonDialogs.File.RasterOpenDialogLoadFormat(name, extensions);
        }

        System.String IRasterOpenDialogLoadFormat.Extensions
        {
            get { return this.theObject.Extensions; }
            set { this.theObject.Extensions = value; }
        }
        System.String IRasterOpenDialogLoadFormat.Name
        {
            get { return this.theObject.Name; }
            set { this.theObject.Name = value; }
        }
        System.String IRasterOpenDialogLoadFormat.ToString()
        {
            return this.theObject.ToString();
        }
    }
}
