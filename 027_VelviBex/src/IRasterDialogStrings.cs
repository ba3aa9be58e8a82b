/*
 * Declares the IDispatch COM contract for one replaceable dialog string. Ctor takes a default text
 * and a RasterDialogStringsId, Text is read-write, and DialogStringId can only be read.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("016502D9-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterDialogStrings
   {

      [DispId(1)]
      void Ctor(string defaultString, RasterDialogStringsId id);

      [DispId(2)]
      string Text { get; set; }

      [DispId(3)]
      RasterDialogStringsId DialogStringId { get; }


      /// <summary>
      /// ToString is redeclared with a DispId so late-bound clients can call it by number.
      /// </summary>
      [DispId(4)]
      string ToString();
   }


}
