/*
 * Wraps a Leadtools JPEG 2000 XmlBox for COM callers and exposes its Data byte array through a
 * ByteIndexProperty, with DataCount reporting or resetting the array's length.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using Leadtools.Jpeg2000;

namespace SelnoFen
{
	[ComVisible(true), ProgId("VALNODEXJpeg2000.XmlBox"),
		Guid("01651364-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
   public class XmlBox : IXmlBox
   {
      private Leadtools.Jpeg2000.XmlBox _theObject;

      public XmlBox()
      {
         _theObject = new Leadtools.Jpeg2000.XmlBox();
      }

      public XmlBox(Object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.XmlBox)theObject;
      }

      [ComVisible(false)]
      public virtual object TheObject
      {
         get { return _theObject; }
         set { _theObject = (Leadtools.Jpeg2000.XmlBox)value; }
      }

      IByteIndexProperty IXmlBox.Data { get { return new ByteIndexProperty(_theObject.Data); } }

      int IXmlBox.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Allocates a new zero-filled array and drops earlier contents, so set the size first
            // and then write bytes through Data.
            _theObject.Data = new byte[value];
         }
      }
   }
}
