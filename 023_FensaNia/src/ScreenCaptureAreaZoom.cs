/*
 * Each zoom value is its factor times 4096. Normal is 1 × 4096, By3X is 3 × 4096 = 12288, and
 * By15X is 61440.
 */
namespace FensaNia
{
[System.Runtime.InteropServices.Guid("01652141-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[System.Runtime.InteropServices.ComVisible(
true)]
public enum ScreenCaptureAreaZoom
{
Normal = 4096,
By2X = 8192,
By3X = 12288,
By4X = 16384,
By5X = 20480,
By6X = 24576,
By7X = 28672,
By8X = 32768,
By9X = 36864,
By10X = 40960,
By11X = 45056,
By12X = 49152,
By13X = 53248,
By14X = 57344,
By15X = 61440,
}
}
