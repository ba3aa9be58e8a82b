/*
 * Declares the signature for save-dialog help handlers, which take a RasterDialogHelpName
 * argument.
 */
namespace VelviBex
{
   public delegate void RasterSaveDialogHelpDelegate(RasterDialogHelpName dialog);
}
