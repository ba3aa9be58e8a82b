/*
 * Access modes for a mapped file view, as raw integer codes.
 */
namespace Winterdom.IO.FileMap
{
    public enum MapAccess : int
    {
        FileMapCopy = 0x0001,
        FileMapWrite = 0x0002,
        FileMapRead = 0x0004,
        FileMapAllAccess = 0x001F
    }
}
