/*
 * Declares the load-progress handler signature; cancel is passed by ref, so a handler's assignment
 * is visible to the caller.
 */
namespace VelviBex
{
   public delegate void RasterOpenDialogLoadProgressDelegate(
ref bool cancel,
RasterDialogFileData loadRasterFileData,
int filePercent,
int totalPercent);
}
