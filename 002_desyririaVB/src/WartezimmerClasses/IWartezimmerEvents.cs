/*
 * Declares the waiting-room callbacks that COM clients receive through IDispatch; each call is
 * matched by its DispId, so those numbers, not the method names or their order, identify the
 * calls.
 */
using de.syriRia.Settings;
using System.Runtime.InteropServices;

#nullable enable

namespace de.syriria.VB.WartezimmerClasses
{
    /// <summary>
    /// Clients can bind only late, through IDispatch::Invoke, and this Guid identifies the
    /// interface to them, so changing it or any DispId breaks existing bindings.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("BD8D27B5-4C63-4D77-9C57-01E2BCF9A426")]
    public interface IWartezimmerEvents
    {
        [DispId(10)]
        void EditAppointmentNote(int belTermineMasterId);

        [DispId(20)]
        void AdditionalAppointmentForPatient(int patId, int belegteTerminId, bool f9Click);

        [DispId(30)]
        void PrintWartezimmerList(string sWartebereichName, string sBelTermineIds, string sOrderedTermineKeys, int lCount,
                                  WartezimmerFilter eFilter);

        [DispId(50)]
        void RaumWechsel(RaumWechselData data);

        [DispId(60)]
        void LaWellHitPanelAufruf(int patId);

        [DispId(70)]
        void HiTPANELDirektAufruf(int patId, int raumId);

        [DispId(80)]
        void AppointmentDoubleClick(string belegteTerminKey);

        [DispId(90)]
        void Closed(WartezimmerSessionSettings settings);
    }
}
