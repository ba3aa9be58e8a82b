/*
 * Wraps a Leadtools.Twain.TwainTransferOptions object for COM through ITwainTransferOptions,
 * forwarding compression mode, file format, file name and transfer mode to it. The parameterless
 * constructor leaves the wrapped object null. Those four members then throw NullReferenceException
 * until TheObject is set internally, while Default does not touch the wrapped object.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.CSharp;

using RalteRex;

namespace VALNODEXTwainInterop
{
   [Guid("016512AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXTwain.TwainTransferOpts")]
   public class TwainTransferOptions : ObjectSafety, ITwainTransferOptions
   {

      public TwainTransferOptions()
      {
      }
      internal TwainTransferOptions(object theObject)  
      {
         _theObject = (Leadtools.Twain.TwainTransferOptions)theObject;
      }

      private Leadtools.Twain.TwainTransferOptions _theObject;

      public virtual object TheObject 
      {  	
         get {  
            return _theObject;  
         }  
         internal set {  
                    _theObject = (Leadtools.Twain.TwainTransferOptions)value;
                }  
      }

      #region Interface Properties
      TwainCompressionMode ITwainTransferOptions.CompressionMode
      {
         get { return (TwainCompressionMode)_theObject.CompressionMode; }
         set { _theObject.CompressionMode = (Leadtools.Twain.TwainCompressionMode)value;}
      }
      RalteRex.RasterImageFormat ITwainTransferOptions.FileFormat
      {
         get { return (RalteRex.RasterImageFormat)_theObject.FileFormat; }
         // Converts between the RalteRex and Leadtools RasterImageFormat enums by underlying
         // number without checking that the value is defined. Both enums must therefore give each
         // format the same number.
         set { _theObject.FileFormat = (Leadtools.RasterImageFormat)value;}
      }
      string ITwainTransferOptions.FileName
      {
         get { return _theObject.FileName; }
         set { _theObject.FileName = value;}
      }
      TwainTransferMode ITwainTransferOptions.TransferMode
      {
         get { return (TwainTransferMode)_theObject.TransferMode; }
         set { _theObject.TransferMode = (Leadtools.Twain.TwainTransferMode)value;}
      }
      TwainTransferOptions ITwainTransferOptions.Default
      {
         // Wraps the library's static Default value in a new wrapper on every read.
         get { return new TwainTransferOptions(Leadtools.Twain.TwainTransferOptions.Default); }
      }
      #endregion
   }
}
