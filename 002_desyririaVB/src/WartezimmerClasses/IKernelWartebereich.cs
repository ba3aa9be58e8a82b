using System.Runtime.InteropServices;
using de.syriRia.Settings.ModelClasses;

namespace de.syriria.VB.WartezimmerClasses
{
    /// <summary>
    /// Vom Host (Kernel) implementiert: liefert die Daten der Wartebereiche (Termine eines
    /// Wartebereichs, Methoden, Personen, Räume, Wartebereiche). KernelWbMock ist eine Testversion.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IKernelWartebereich
    {
        IcolBelegteTermineModel GibBelegteTermine(int wartebereichId);
        IcolMethodenStammModel GibMethoden();
        IcolPersonenStammModel GibPersonen();
        IcolRaeumeStammModel GibRaeume();
        IcolWartezimmerModel GibWartezimmerListe();
    }
}
