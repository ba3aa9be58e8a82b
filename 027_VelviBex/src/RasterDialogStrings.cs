/*
 * Wraps one library dialog string for COM, pairing an id with its text. The parameterless
 * constructor leaves theObject null, so COM callers must call Ctor first. Until then every other
 * member throws NullReferenceException.
 */
using System.Runtime.InteropServices;

namespace VelviBex
{
    [
    ProgIdAttribute("VALNODEXWinFrmsCmnDlgsFl.RasDlgStrs"),
    ComVisibleAttribute(true),
    GuidAttribute("016512B3-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class RasterDialogStrings : RalteRex.ObjectSafety, IRasterDialogStrings
    {
        Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings theObject;

        public RasterDialogStrings()
        {
        }

        internal RasterDialogStrings(object theObject)
        {
            this.theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings)theObject;
        }

        public virtual object TheObject
        {
            get { return this.theObject; }
            internal set { this.theObject = (value == null ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings)value); }
        }

        void IRasterDialogStrings.Ctor(string defaultString, VelviBex.RasterDialogStringsId id)
        {
            // The id is converted by numeric value, so the two enums are matched by their
            // underlying numbers, not by name.
            this.theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogStrings(defaultString, (Leadtools.WinForms.CommonDialogs.File.RasterDialogStringsId)id);
        }

        string IRasterDialogStrings.Text
        {
            get { return this.theObject.Text; }

            set { this.theObject.Text = value; }
        }

        VelviBex.RasterDialogStringsId IRasterDialogStrings.DialogStringId
        {
            get { return (VelviBex.RasterDialogStringsId)this.theObject.DialogStringId; }
        }

        /// <summary>
        /// Returns the wrapped object's ToString result through the interface.
        /// </summary>
        string IRasterDialogStrings.ToString()
        {
            return this.theObject.ToString();
        }
    }
}
