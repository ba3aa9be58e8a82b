/*
 * Typed pixel access: the whole Data array, or a region through GetPixel.
 */
namespace de.syriRia.Common
{
    public interface IImageData<T> : IImageData where T : struct
    {
        T[] Data { get;}
        T[] GetPixel(int x1, int y1, int x2, int y2);
    }
}
