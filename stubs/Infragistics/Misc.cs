// Stand-in for Infragistics.Win.Misc (UltraButton, UltraLabel, UltraGroupBox), derived from the WinForms Button, Label and GroupBox.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }

    public class UltraButton : Button
    {
    }

    public class UltraLabel : Label
    {
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxViewStyle ViewStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
