/*
 * Wraps one Leadtools SelectiveColorCommandData entry for COM, carrying cyan, magenta, yellow and
 * black values that are read and written straight through. The wrapped type is the element type of
 * the selective color command's ColorsData array.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651155-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.SelectiveClrCmdData")]
   public class SelectiveColorCommandData : RalteRex.ObjectSafety, ISelectiveColorCommandData
   {
      private Leadtools.ImageProcessing.Color.SelectiveColorCommandData _theObject;

      public SelectiveColorCommandData()
      {
         _theObject = new Leadtools.ImageProcessing.Color.SelectiveColorCommandData();
      }

      /// <summary>
      /// Used internally to wrap an existing entry; an object of any other type throws
      /// InvalidCastException.
      /// </summary>
      internal SelectiveColorCommandData(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.SelectiveColorCommandData)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.SelectiveColorCommandData)value; }
      }

      void ISelectiveColorCommandData.Ctor(int cyan, int magenta, int yellow, int black)
      {
         // Replaces the held entry with one built from the four arguments in cyan, magenta,
         // yellow, black order, even though the properties below are listed in reverse.
         _theObject = new Leadtools.ImageProcessing.Color.SelectiveColorCommandData(cyan, magenta, yellow, black);
      }

      int ISelectiveColorCommandData.Black
      {
         get { return _theObject.Black; }
         set { _theObject.Black = value; }
      }

      int ISelectiveColorCommandData.Yellow
      {
         get { return _theObject.Yellow; }
         set { _theObject.Yellow = value; }
      }

      int ISelectiveColorCommandData.Magenta
      {
         get { return _theObject.Magenta; }
         set { _theObject.Magenta = value; }
      }

      int ISelectiveColorCommandData.Cyan
      {
         get { return _theObject.Cyan; }
         set { _theObject.Cyan = value; }
      }

      SelectiveColorCommandData ISelectiveColorCommandData.Empty
      {
         // Makes a new wrapper on each read, around the library's static Empty value rather than
         // this instance.
         get { return new SelectiveColorCommandData(Leadtools.ImageProcessing.Color.SelectiveColorCommandData.Empty); }
      }
   }
}
