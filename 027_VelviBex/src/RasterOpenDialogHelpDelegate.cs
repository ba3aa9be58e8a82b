/*
 * Declares the signature for open-dialog help handlers, which take a RasterDialogHelpName
 * argument.
 */
namespace VelviBex
{
   public delegate void RasterOpenDialogHelpDelegate(RasterDialogHelpName dialog);
}
