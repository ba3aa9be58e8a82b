/*
 * Declares the IDispatch COM contract for one open-dialog filter entry: a name and its extensions,
 * given through Ctor or the read-write properties, plus a ToString callable by DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("016502DE-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterOpenDialogLoadFormat
   {

      [DispId(1)]
      void Ctor(string name, string extensions);

      [DispId(2)]
      string Extensions { get; set; }

      [DispId(3)]
      string Name { get; set; }

      [DispId(4)]
      string ToString();
   }

}
