/*
 * Wraps a library TWAIN session for COM clients. It creates or adopts a library session, forwards
 * properties and calls with enums converted by numeric cast, and wraps returned library objects in
 * interop classes. Library events reach COM sinks only after EnableEvent subscribes the matching
 * private handler, which converts the event arguments and copies any stop or cancel flag back.
 * Several results are kept in fields between calls: query results feed the indexed properties and
 * counts, the configuration list feeds FindFastConfiguration, and the element list feeds
 * ModifyRgbResponse.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.Twain;
using RalteRex;

namespace VALNODEXTwainInterop
{
	[ComVisible(true), Guid("016512A4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(ITwainSessionEvents))]
	[ProgId("VALNODEXTwain.TwainSession")]
	public class TwainSession : ObjectSafety, ITwainSession
	{
		private Leadtools.Twain.TwainSession _theObject;
		/// <summary>
		/// Filled only by QuerySupportedCapabilities; it is null until then, which the count
		/// property reports as 0.
		/// </summary>
		private Leadtools.Twain.TwainCapabilityType[] _supportedCapabilities;
		/// <summary>
		/// Filled only by QuerySourceInformation; it is null until then, and SourceInformationCount
		/// reports 0.
		/// </summary>
		private Leadtools.Twain.TwainSourceInformation[] _sourceInformation;
		/// <summary>
		/// Set by FindConfiguration or rebuilt by the FastConfigurationCount setter, and passed as
		/// input to FindFastConfiguration.
		/// </summary>
		private RasterCollection<Leadtools.Twain.TwainFastConfiguration> _fastConfig;
		/// <summary>
		/// Built only by the ElementsCount setter and passed to ModifyRgbResponse; it is null until
		/// that setter runs.
		/// </summary>
		private RasterCollection<Leadtools.Twain.TwainElement8> _rgbElements;

		public TwainSession()
		{
			// COM activation uses this parameterless constructor, so the wrapper creates its own
			// library session here.
			_theObject = new Leadtools.Twain.TwainSession();
		}

		internal TwainSession(object theObject)
		{
			_theObject = (Leadtools.Twain.TwainSession) theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.Twain.TwainSession) value; }
		}

		#region Events
		/// <summary>
		/// These COM events fire only while the matching handler is subscribed through EnableEvent;
		/// with no COM sink attached, the handlers do nothing.
		/// </summary>
		public event FastConfigurationDelegate OnFastConfiguration;
		public event AcquireMultiPageDelegate OnAcquireMultiPage;
		public event SetPropertyDelegate OnSetProperty;
		public event LoadTemplateDelegate OnLoadTemplate;
		public event SaveTemplateDelegate OnSaveTemplate;
		public event AcquirePageDelegate OnAcquirePage;

		/// <summary>
		/// Copies e.Stop into a local because a property cannot be passed by ref. The COM sink can
		/// change the local, and writing it back lets the library see the sink's decision.
		/// </summary>
		private void MyFastConfigurationEventHandler(object sender, TwainFastConfigurationEventArgs e)
		{
			if (OnFastConfiguration != null)
			{
				System.Boolean stop = e.Stop;
				OnFastConfiguration(ref stop, new TwainFastConfiguration(e.FastConfiguration));
				e.Stop = stop;
			}
		}

		/// <summary>
		/// Uses the same copy-in, copy-out pattern for Cancel, and passes the page details through
		/// unchanged.
		/// </summary>
		private void MyAcquireMultiPageEventHandler(object sender, TwainAcquireMultiPageEventArgs e)
		{
			if (OnAcquireMultiPage != null)
			{
				System.Boolean cancel = e.Cancel;
				OnAcquireMultiPage(ref cancel, e.FinishScan, e.FileName, e.PageNumber);
				e.Cancel = cancel;
			}
		}

		private void MySetPropertyEventHandler(object sender, TwainSetPropertyEventArgs e)
		{
			if (OnSetProperty != null)
			{
				System.Boolean stop = e.Stop;
				// Status and capability reach the sink as interop enums converted by numeric
				// value.
				OnSetProperty((VALNODEXTwainInterop.TwainExceptionCode)e.Status, (VALNODEXTwainInterop.TwainCapabilityType)e.Capability, ref stop);
				e.Stop = stop;
			}
		}

		private void MyLoadTemplateEventHandler(object sender, TwainTemplateEventArgs e)
		{
			if (OnLoadTemplate != null)
			{
				// Each event gets a new capability wrapper around the library capability.
				OnLoadTemplate(new TwainCapability(e.Capability));
			}
		}

		private void MySaveTemplateEventHandler(object sender, TwainTemplateEventArgs e)
		{
			if (OnSaveTemplate != null)
			{
				OnSaveTemplate(new TwainCapability(e.Capability));
			}
		}

		private void MyAcquirePageEventHandler(object sender, TwainAcquirePageEventArgs e)
		{
			if (OnAcquirePage != null)
			{
				System.Boolean cancel = e.Cancel;
				// The page image is wrapped in the interop raster image type before the sink
				// receives it.
				OnAcquirePage(ref cancel, new RalteRex.RasterImage(e.Image));
				e.Cancel = cancel;
			}
		}
		#endregion

		#region ITwainSession Members

		int ITwainSession.MaximumTransferCount
		{
			get { return _theObject.MaximumTransferCount; }
			set { _theObject.MaximumTransferCount = value; }
		}

		TwainDuplexScanningMode ITwainSession.DuplexScanningMode
		{
			// Read-only on the interface; the value is cast from the library enum by number.
			get { return (TwainDuplexScanningMode) _theObject.DuplexScanningMode; }
		}

		bool ITwainSession.EnableDuplexScanning
		{
			get { return _theObject.EnableDuplexScanning; }
			set { _theObject.EnableDuplexScanning = value; }
		}

		TwainAcquirePageOptions ITwainSession.AcquirePageOptions
		{
			// Each read returns a new wrapper; the setter unwraps TheObject and casts it to the
			// library type.
			get { return new TwainAcquirePageOptions(_theObject.AcquirePageOptions); }
			set { _theObject.AcquirePageOptions = (Leadtools.Twain.TwainAcquirePageOptions) value.TheObject; }
		}

		TwainImageEffects ITwainSession.ImageEffects
		{
			get { return new TwainImageEffects(_theObject.ImageEffects); }
			set { _theObject.ImageEffects = (Leadtools.Twain.TwainImageEffects) value.TheObject; }
		}

		int ITwainSession.ImageBitsPerPixel
		{
			get { return _theObject.ImageBitsPerPixel; }
			set { _theObject.ImageBitsPerPixel = value; }
		}

		TwainImageUnit ITwainSession.ImageUnit
		{
			get { return (TwainImageUnit) _theObject.ImageUnit; }
			set { _theObject.ImageUnit = (Leadtools.Twain.TwainImageUnit) value; }
		}

		TwainFrame ITwainSession.ImageFrame
		{
			get { return new TwainFrame(_theObject.ImageFrame); }
			set { _theObject.ImageFrame = (Leadtools.Twain.TwainFrame) value.TheObject; }
		}

		SizeF ITwainSession.Resolution
		{
			// Resolution crosses through the interop SizeF type in both directions.
			get { return new SizeF(_theObject.Resolution); }
			set { _theObject.Resolution = value.ToSizeF(); }
		}

		TwainTransferOptions ITwainSession.TransferOptions
		{
			get { return new TwainTransferOptions(_theObject.TransferOptions); }
			set { _theObject.TransferOptions = (Leadtools.Twain.TwainTransferOptions) value.TheObject; }
		}

		bool ITwainSession.EnableFastConfigurationEvent
		{
			get { return _theObject.EnableFastConfigurationEvent; }
			set { _theObject.EnableFastConfigurationEvent = value; }
		}

		bool ITwainSession.EnableAcquireMultiPageEvent
		{
			get { return _theObject.EnableAcquireMultiPageEvent; }
			set { _theObject.EnableAcquireMultiPageEvent = value; }
		}

		TwainProperties ITwainSession.Properties
		{
			get { return new TwainProperties(_theObject.Properties); }
			set { _theObject.Properties = (Leadtools.Twain.TwainProperties) value.TheObject; }
		}

		bool ITwainSession.EnableSetPropertyEvent
		{
			get { return _theObject.EnableSetPropertyEvent; }
			set { _theObject.EnableSetPropertyEvent = value; }
		}

		bool ITwainSession.IsAvailable(int owner)
		{
			// The COM owner window handle arrives as an int and is turned into an IntPtr wrapped
			// in MyWin32Window, the form the library call accepts.
			IntPtr ohWnd = new IntPtr(owner);
			MyWin32Window win = new MyWin32Window(ohWnd);
			// This is a static library call, so the result does not depend on this session's
			// state.
			return Leadtools.Twain.TwainSession.IsAvailable(win);
		}

		void ITwainSession.Startup(int owner, String manufacturer, String productFamily, String version, String application, TwainStartupFlags flags)
		{
			IntPtr ohWnd = new IntPtr(owner);
			MyWin32Window win = new MyWin32Window(ohWnd);
			// Uses the same handle conversion as IsAvailable; the startup flags are cast to the
			// library enum by number.
			_theObject.Startup(win, manufacturer, productFamily, version, application, (Leadtools.Twain.TwainStartupFlags) flags);
		}

		void ITwainSession.Shutdown()
		{
			_theObject.Shutdown();
		}

		DialogResult ITwainSession.SelectSource(String sourceName)
		{
			return _theObject.SelectSource(sourceName);
		}

		String ITwainSession.SelectedSourceName()
		{
			return _theObject.SelectedSourceName();
		}

		TwainCapability ITwainSession.GetCapability(TwainCapabilityType type, TwainGetCapabilityMode mode)
		{
			Leadtools.Twain.TwainCapability capability = _theObject.GetCapability((Leadtools.Twain.TwainCapabilityType) type, (Leadtools.Twain.TwainGetCapabilityMode) mode);
			// A null library capability is returned as null rather than wrapped, so COM callers
			// can test for it.
			if (capability == null) return null;
			return new TwainCapability(capability);
		}

		void ITwainSession.QuerySupportedCapabilities()
		{
			// Caches the result for SupportedCapabilities and its count; each call replaces the
			// previous cache.
			_supportedCapabilities = _theObject.QuerySupportedCapabilities();
		}

		void ITwainSession.QuerySourceInformation()
		{
			// Caches the result for SourceInformation and its count; each call replaces the
			// previous cache.
			_sourceInformation = _theObject.QuerySourceInformation();
		}

		TwainCapability ITwainSession.QueryCapability(TwainCapabilityType type)
		{
			Leadtools.Twain.TwainCapability capability = _theObject.QueryCapability((Leadtools.Twain.TwainCapabilityType)type);
			if (capability == null) return null;
			return new TwainCapability(capability);
		}
		
		void ITwainSession.SetCapability(TwainCapability capability, TwainSetCapabilityMode mode)
		{
			// A null capability is passed on as null instead of being unwrapped.
			_theObject.SetCapability(capability == null?null:(Leadtools.Twain.TwainCapability) capability.TheObject, (Leadtools.Twain.TwainSetCapabilityMode) mode);
		}

		DialogResult ITwainSession.Acquire(TwainUserInterfaceFlags flags)
		{
			return _theObject.Acquire((Leadtools.Twain.TwainUserInterfaceFlags) flags);
		}

		RalteRex.RasterImage ITwainSession.AcquireToImage(TwainUserInterfaceFlags flags)
		{
			Leadtools.RasterImage image = _theObject.AcquireToImage((Leadtools.Twain.TwainUserInterfaceFlags) flags);
			// A null image from the library becomes null rather than an empty wrapper.
			if (image == null) return null;
			return new RalteRex.RasterImage(image);
		}

		DialogResult ITwainSession.ShowTemplateDialog(String templateFile)
		{
			return _theObject.ShowTemplateDialog(templateFile);
		}

		void ITwainSession.SaveTemplateFile(String templateFileName)
		{
			_theObject.SaveTemplateFile(templateFileName);
		}

		void ITwainSession.LoadTemplateFile(String templateFileName)
		{
			_theObject.LoadTemplateFile(templateFileName);
		}

		TwainFindFastConfigurationResult ITwainSession.FindFastConfiguration(String workingFolder, TwainFastUserInterfaceFlags flags, int bitsPerPixel, int bufferIteration)
		{
			// Passes the cached configuration list as input, so fill it first with
			// FindConfiguration or the FastConfigurationCount setter.
			return new TwainFindFastConfigurationResult(_theObject.FindFastConfiguration(workingFolder, (Leadtools.Twain.TwainFastUserInterfaceFlags) flags,	bitsPerPixel, bufferIteration, _fastConfig));
		}

		void ITwainSession.FindConfiguration(int bitsPerPixel, TwainTransferMechanism transferMechanism, int bufferIteration)
		{
			// Replaces the cached list that FastConfiguration, FastConfigurationCount and
			// FindFastConfiguration all use.
			_fastConfig = _theObject.FindConfiguration(bitsPerPixel, (Leadtools.Twain.TwainTransferMechanism) transferMechanism, bufferIteration);
		}

		void ITwainSession.AcquireFast(String baseFileName, TwainFastUserInterfaceFlags flags, TwainTransferMode transferMode, RalteRex.RasterImageFormat format, int bitsPerPixel, bool multiPage, int bufferSize, bool usePreferredBufferSize)
		{
			_theObject.AcquireFast(baseFileName, (Leadtools.Twain.TwainFastUserInterfaceFlags) flags, (Leadtools.Twain.TwainTransferMode) transferMode, (Leadtools.RasterImageFormat)format, bitsPerPixel, multiPage, bufferSize, usePreferredBufferSize);
		}

		void ITwainSession.QueryFileSystem(TwainFileSystem fileSystem, TwainFileSystemMessage message)
		{
			_theObject.QueryFileSystem((fileSystem == null)?null:(Leadtools.Twain.TwainFileSystem) fileSystem.TheObject, (Leadtools.Twain.TwainFileSystemMessage) message);
		}

		TwainJpegCompression ITwainSession.GetJpegCompression(bool defaultValues)
		{
			return new TwainJpegCompression(_theObject.GetJpegCompression(defaultValues));
		}

		void ITwainSession.SetJpegCompression(TwainJpegCompression compression, bool resetValues)
		{
			_theObject.SetJpegCompression((Leadtools.Twain.TwainJpegCompression) compression.TheObject, resetValues);
		}

		bool ITwainSession.IsTransferModeAvailable(TwainTransferMode mode)
		{
			return _theObject.IsTransferModeAvailable((Leadtools.Twain.TwainTransferMode)mode);
		}

		void ITwainSession.ShowProgressIndicator(bool show)
		{
			_theObject.ShowProgressIndicator(show);
		}

		void ITwainSession.StopFeeder()
		{
			_theObject.StopFeeder();
		}

		void ITwainSession.ModifyRgbResponse(int bitsPerPixel, TwainRgbResponseFlags flags)
		{
			// Passes the element list that was sized through ElementsCount and edited through
			// Elements.
			_theObject.ModifyRgbResponse(_rgbElements, bitsPerPixel,	(Leadtools.Twain.TwainRgbResponseFlags) flags);
		}

		void ITwainSession.UpdateExtraImageInformation(TwainExtraImageInformation info)
		{
			_theObject.UpdateExtraImageInformation((info == null)?null:(Leadtools.Twain.TwainExtraImageInformation) info.TheObject);
		}

		/// <summary>
		/// Adds the private handler for one event. C# events keep duplicates, so enabling the same
		/// event twice makes each library event raise the COM event twice. IDs with no case do
		/// nothing.
		/// </summary>
		void ITwainSession.EnableEvent(TwainSessionEventsIDs EventNameStringId)
		{
			switch(EventNameStringId)
			{
				case TwainSessionEventsIDs.OnFastConfiguration:
					_theObject.FastConfiguration += MyFastConfigurationEventHandler;
					break;
				case TwainSessionEventsIDs.OnAcquireMultiPage:
					_theObject.AcquireMultiPage += MyAcquireMultiPageEventHandler;
					break;
				case TwainSessionEventsIDs.OnSetProperty:
					_theObject.SetProperty += MySetPropertyEventHandler;
					break;
				case TwainSessionEventsIDs.OnLoadTemplate:
					_theObject.LoadTemplate += MyLoadTemplateEventHandler;
					break;
				case TwainSessionEventsIDs.OnSaveTemplate:
					_theObject.SaveTemplate += MySaveTemplateEventHandler;
					break;
				case TwainSessionEventsIDs.OnAcquirePage:
					_theObject.AcquirePage += MyAcquirePageEventHandler;
					break;
			}
		}

		/// <summary>
		/// Removes one subscription of the handler; removing a handler that was never added has no
		/// effect.
		/// </summary>
		void ITwainSession.DisableEvent(TwainSessionEventsIDs EventNameStringId)
		{
			switch(EventNameStringId)
			{
				case TwainSessionEventsIDs.OnFastConfiguration:
					_theObject.FastConfiguration -= MyFastConfigurationEventHandler;
					break;
				case TwainSessionEventsIDs.OnAcquireMultiPage:
					_theObject.AcquireMultiPage -= MyAcquireMultiPageEventHandler;
					break;
				case TwainSessionEventsIDs.OnSetProperty:
					_theObject.SetProperty -= MySetPropertyEventHandler;
					break;
				case TwainSessionEventsIDs.OnLoadTemplate:
					_theObject.LoadTemplate -= MyLoadTemplateEventHandler;
					break;
				case TwainSessionEventsIDs.OnSaveTemplate:
					_theObject.SaveTemplate -= MySaveTemplateEventHandler;
					break;
				case TwainSessionEventsIDs.OnAcquirePage:
					_theObject.AcquirePage -= MyAcquirePageEventHandler;
					break;
			}
		}

		ITwainCapabilityTypeIndexPropertyInterface ITwainSession.SupportedCapabilities
		{
			get
			{
				// Wraps the cached array. An ArgumentException from the wrapper is rethrown as a
				// new one carrying only the message, which drops the original stack trace and
				// parameter name.
				try
				{
					return new TwainCapabilityTypeIndexProperty(_supportedCapabilities);
				}
				catch(ArgumentException exception)
				{
					throw new ArgumentException(exception.Message);
				}
			}
		}

		int ITwainSession.SupportedCapabilitiesCount
		{
			get
			{					
				// Returns 0 until QuerySupportedCapabilities has run.
				if(_supportedCapabilities != null)
				{   
					return(_supportedCapabilities.Length);
				}
				else
				{
					return 0;
				}
			}
		}

		ITwainSourceInformationIndexPropertyInterface ITwainSession.SourceInformation
		{
			get
			{
				try
				{
					// Uses the same wrapping and rethrow as SupportedCapabilities, over the cached
					// source information.
					return new TwainSourceInformationIndexProperty(_sourceInformation);
				}
				catch(ArgumentException exception)
				{
					throw new ArgumentException(exception.Message);
				}
			}
		}

		int ITwainSession.SourceInformationCount
		{
			get
			{					
				if(_sourceInformation != null)
				{   
					return(_sourceInformation.Length);
				}
				else
				{
					return 0;
				}
			}
		}

		ITwainFastConfigurationIndexPropertyInterface ITwainSession.FastConfiguration
		{
			get
			{
				try
				{
					// Uses the same wrapping and rethrow as SupportedCapabilities, over the cached
					// configuration list.
					return new TwainFastConfigurationIndexProperty(_fastConfig);
				}
				catch(ArgumentException exception)
				{
					throw new ArgumentException(exception.Message);
				}
			}
		}

		int ITwainSession.FastConfigurationCount
		{
			get
			{					
				// Returns 0 until a configuration list exists.
				if(_fastConfig == null)
				{
					return 0;
				}
				return(_fastConfig.Count);
			}

			set
			{
				// Resizing discards every existing entry. For example, setting 3 on a list of 5
				// clears it and adds three default configurations; 0 or a negative value leaves an
				// empty list.
				if(_fastConfig == null)
				{
					_fastConfig = new RasterCollection<Leadtools.Twain.TwainFastConfiguration>();
				}
				else
				{
					_fastConfig.Clear();
				}

				for(Int32 i = 0; i < value; i++)
				{
					_fastConfig.Add(new Leadtools.Twain.TwainFastConfiguration());
				}
			}
		}

		ITwainElement8IndexPropertyInterface ITwainSession.Elements
		{
			get
			{
				try
				{
					// Indexes the element list built by the ElementsCount setter.
					return new TwainElement8IndexProperty(_rgbElements);
				}
				catch(ArgumentException exception)
				{
					throw new ArgumentException(exception.Message);
				}
			}
		}

		int ITwainSession.ElementsCount
		{
			get
			{					
				if(_rgbElements == null)
				{
					return 0;
				}
				return(_rgbElements.Count);
			}

			set
			{
				// Rebuilds the list the same way as FastConfigurationCount: previous element
				// values are lost and that many default elements are added.
				if(_rgbElements == null)
				{
					_rgbElements = new RasterCollection<Leadtools.Twain.TwainElement8>();
				}
				else
				{
					_rgbElements.Clear();
				}

				for(Int32 i = 0; i < value; i++)
				{
					_rgbElements.Add(new Leadtools.Twain.TwainElement8());
				}
			}
		}

		bool ITwainSession.EnableShowUserInterfaceOnly
		{
			get { return _theObject.EnableShowUserInterfaceOnly; }
			set { _theObject.EnableShowUserInterfaceOnly = value; }
		}

		#endregion
	};
}
