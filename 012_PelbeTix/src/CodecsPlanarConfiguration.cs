/*
 * Declares two COM-visible planar configuration choices numbered 1 and 2; the enum default, 0,
 * matches neither.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("0165202B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsPlanarConfiguration
      {
	      Chunky                         = 0x0001,
	      PlanarFormat                   = 0x0002
      }
   }
