/*
 * Defines the IDispatch event interface whose OnHelp, DispId 1, matches
 * RasterWindowLevelDialogHelpDelegate's signature.
 */
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace VALNODEXWinFormsCommonDialogsColorInterop
{
   [ComVisible(true), GuidAttribute("016502D7-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterWindowLevelDialogEvents
   {
      [DispId(1)]
      void OnHelp(RasterColorDialogHelpName dialog);
   }
}
