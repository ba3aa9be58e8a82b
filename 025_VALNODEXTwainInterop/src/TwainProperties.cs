/*
 * Exposes a Leadtools.Twain.TwainProperties object to COM through ITwainProperties by forwarding
 * each property to the instance held in _theObject. Nested property groups come back as new
 * wrapper objects on every get. Setters unwrap an incoming wrapper through its TheObject and cast
 * it back to the library type. Enum values cross between the two enum families by numeric cast, so
 * matching members must share the same numbers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.CSharp;

using RalteRex;

namespace VALNODEXTwainInterop
{
   [Guid("016512A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXTwain.TwainProperties")]
   public class TwainProperties : ObjectSafety, ITwainProperties
   {

      /// <summary>
      /// Leaves _theObject null. Until TheObject is set from inside this assembly, every interface
      /// member except Empty throws NullReferenceException.
      /// </summary>
      public TwainProperties()
      {
      }
      internal TwainProperties(object theObject)  
      {
         _theObject = (Leadtools.Twain.TwainProperties)theObject;
      }

      private Leadtools.Twain.TwainProperties _theObject;

      public virtual object TheObject 
      {  	
         get {  
            return _theObject;  
         }  
         internal set {  
                    _theObject = (Leadtools.Twain.TwainProperties)value;
                }  
      }

      #region Interface Properties
      TwainImageEffectsProperties ITwainProperties.ImageEffects
      {
         get { return new TwainImageEffectsProperties(_theObject.ImageEffects); }
         // A null value throws NullReferenceException, and a wrapper whose TheObject is not the
         // library type throws InvalidCastException. Either happens before anything is assigned.
         set { _theObject.ImageEffects = (Leadtools.Twain.TwainImageEffectsProperties)value.TheObject;}
      }
      TwainDataTransferProperties ITwainProperties.DataTransfer
      {
         get { return new TwainDataTransferProperties(_theObject.DataTransfer); }
         set { _theObject.DataTransfer = (Leadtools.Twain.TwainDataTransferProperties)value.TheObject;}
      }
      TwainImageResolutionProperties ITwainProperties.ImageResolution
      {
         get { return new TwainImageResolutionProperties(_theObject.ImageResolution); }
         set { _theObject.ImageResolution = (Leadtools.Twain.TwainImageResolutionProperties)value.TheObject;}
      }
      TwainDuplexScanningMode ITwainProperties.DuplexScanning
      {
         get { return (TwainDuplexScanningMode)_theObject.DuplexScanning; }
         set { _theObject.DuplexScanning = (Leadtools.Twain.TwainDuplexScanningMode)value;}
      }
      int ITwainProperties.MaximumNumberOfPages
      {
         get { return _theObject.MaximumNumberOfPages; }
         set { _theObject.MaximumNumberOfPages = value;}
      }
      bool ITwainProperties.EnableAutoFeed
      {
         get { return _theObject.EnableAutoFeed; }
         set { _theObject.EnableAutoFeed = value;}
      }
      TwainProperties ITwainProperties.Empty
      {
         get { return new TwainProperties(Leadtools.Twain.TwainProperties.Empty); }
      }
      #endregion
   }
}
