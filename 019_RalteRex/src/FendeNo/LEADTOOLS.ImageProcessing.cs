/*
 * Exposes toolkit image-processing commands to COM clients by wrapping each toolkit object in a
 * class that implements a COM interface explicitly and forwards every member to its private
 * _theObject field. A client creates a wrapper with its default constructor and may then call Ctor
 * to replace the wrapped command with one built from arguments, because COM creation passes no
 * arguments. Each specific command can hand itself to RasterCommand through its RasterCommand
 * property. RasterCommand.Run finds the toolkit object by reading a TheObject property through
 * reflection, attaches its own progress handler and runs the command on the unwrapped image.
 * RasterCommandProcessor and RasterUserMatchTable keep arrays between calls, so for them the order
 * of property calls matters.
 */
namespace FendeNo
{
   using System;
   using System.Runtime.InteropServices;
   using System.Drawing;
   using System.Windows.Forms;
   using RalteRex;
   using Leadtools;
   using Leadtools.ImageProcessing;

   #region ScrambleCommand

   /// <summary>
   /// Interface IScrambleCommand
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.ScrambleCmd")]
   [GuidAttribute("0165126E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ScrambleCommand : ObjectSafety, IScrambleCommand 
   {
      #region Private Fields
       /// <summary>
       /// Toolkit command that every member forwards to; the default constructor fills it, and Ctor
       /// or the internal setter replace it.
       /// </summary>
       private Leadtools.ImageProcessing.ScrambleCommand _theObject;
      #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor ScrambleCommand
      /// </summary>
      public ScrambleCommand()
      {
          _theObject = new Leadtools.ImageProcessing.ScrambleCommand();
      }

      /// <summary>
      /// Wraps an existing toolkit object; the cast throws InvalidCastException for any other type,
      /// while null passes and leaves the wrapper empty.
      /// </summary>
      internal ScrambleCommand(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.ScrambleCommand)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.ScrambleCommand)value; }
      }

      #endregion

      #region Public API

      #region IScrambleCommand Members



      /// <summary>
      /// Replaces the wrapped command rather than changing it, so flags, key and rectangle set
      /// earlier are lost; rc is converted with ToRectangle and the flags enum is cast by its
      /// numeric value.
      /// </summary>
      void IScrambleCommand.Ctor(RalteRex.Rectangle rc, int key, ScrambleCommandFlags flags)
      {
          this._theObject = new Leadtools.ImageProcessing.ScrambleCommand(rc.ToRectangle(), key, (Leadtools.ImageProcessing.ScrambleCommandFlags)flags);
      }

      /// <summary>
      /// Both directions cast by underlying number, so the FendeNo and toolkit ScrambleCommandFlags
      /// enums must keep matching values for a flag to survive the round trip.
      /// </summary>
      ScrambleCommandFlags IScrambleCommand.Flags
      {
          get
          {
              return (FendeNo.ScrambleCommandFlags)this._theObject.Flags;
          }
          set
          {
              this._theObject.Flags = (Leadtools.ImageProcessing.ScrambleCommandFlags)value;
          }
      }

      int IScrambleCommand.Key
      {
          get
          {
              return this._theObject.Key;
          }
          set
          {
              this._theObject.Key = value;
          }
      }

      /// <summary>
      /// Converts on every access, through FromRectangle when reading and ToRectangle when writing,
      /// between RalteRex.Rectangle and the toolkit rectangle.
      /// </summary>
      RalteRex.Rectangle IScrambleCommand.Rectangle
      {
          get
          {
              return RalteRex.Rectangle.FromRectangle(this._theObject.Rectangle);
          }
          set
          {
              this._theObject.Rectangle = value.ToRectangle();
          }
      }

      /// <summary>
      /// Explicit implementation of the interface's ToString, so COM clients get the toolkit
      /// command's text; Object.ToString on the wrapper itself is not overridden.
      /// </summary>
      string IScrambleCommand.ToString()
      {
          return this._theObject.ToString();
      }

      /// <summary>
      /// Wraps the same toolkit object in a RasterCommand, whose internal constructor casts it to
      /// the toolkit RasterCommand base class; yields null when no command is wrapped.
      /// </summary>
      IRasterCommand IScrambleCommand.RasterCommand
      {
          get 
          {
              if (TheObject == null) return null;
              else return new RasterCommand(TheObject); 
          }
      }

      #endregion
      #endregion
   }


   #endregion

   #region SetAlphaValuesCommand

   /// <summary>
   /// Interface ISetAlphaValuesCommand
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.SetAlphaValuesCmd")]
   [GuidAttribute("0165126F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class SetAlphaValuesCommand : ObjectSafety, ISetAlphaValuesCommand 
   {
       #region Private Fields
       /// <summary>
       /// Toolkit command behind this wrapper, replaced by Ctor or the internal setter.
       /// </summary>
       private Leadtools.ImageProcessing.SetAlphaValuesCommand _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor SetAlphaValuesCommand
      /// </summary>
      public SetAlphaValuesCommand()
      {
          _theObject = new Leadtools.ImageProcessing.SetAlphaValuesCommand();
      }

      internal SetAlphaValuesCommand(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.SetAlphaValuesCommand)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.SetAlphaValuesCommand)value; }
      }

      #endregion

      #region Public API

      #region ISetAlphaValuesCommand Members

      /// <summary>
      /// Replaces the wrapped command with a new one built from alpha; the wrapper passes alpha on
      /// without checking its range.
      /// </summary>
      void ISetAlphaValuesCommand.Ctor(int alpha)
      {
          this._theObject = new Leadtools.ImageProcessing.SetAlphaValuesCommand(alpha);
      }

       /// <summary>
       /// Reads and writes go straight to the toolkit command, with no range check in the wrapper.
       /// </summary>
       int ISetAlphaValuesCommand.Alpha
       {
           get
           {
               return this._theObject.Alpha;
           }
           set
           {
               this._theObject.Alpha = value;
           }
       }

       string ISetAlphaValuesCommand.ToString()
       {
           return this._theObject.ToString();
       }

       /// <summary>
       /// Gives RasterCommand.Run a wrapper around the same toolkit command, or null when none is
       /// held.
       /// </summary>
       IRasterCommand ISetAlphaValuesCommand.RasterCommand
       {
           get 
           {
               if (TheObject == null) return null;
               else return new RasterCommand(TheObject); 
           }
       }

       #endregion

       #endregion
   }


   #endregion

   #region FlipCommand

   /// <summary>
   /// Interface IFlipCommand
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.FlipCmd")]
   [GuidAttribute("0165126A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class FlipCommand : ObjectSafety, IFlipCommand 
   {
       #region Private Fields
       /// <summary>
       /// Toolkit flip command; the public constructor fills it with the toolkit default.
       /// </summary>
       private Leadtools.ImageProcessing.FlipCommand _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor FlipCommand
      /// </summary>
      public FlipCommand()
      {
          _theObject = new Leadtools.ImageProcessing.FlipCommand();
      }

      internal FlipCommand(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.FlipCommand)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.FlipCommand)value; }
      }

      #endregion

      #region Public API

      #region IFlipCommand Members

      /// <summary>
      /// horizontal chooses the flip direction passed to the toolkit; like the other Ctor methods
      /// it discards the previously wrapped command.
      /// </summary>
      void IFlipCommand.Ctor(bool horizontal)
      {
          this._theObject = new Leadtools.ImageProcessing.FlipCommand(horizontal);
      }

       bool IFlipCommand.Horizontal
       {
           get
           {
               return this._theObject.Horizontal;
           }
           set
           {
               this._theObject.Horizontal = value;
           }
       }

       string IFlipCommand.ToString()
       {
           return this._theObject.ToString();
       }

       /// <summary>
       /// Lets a COM client pass this flip to RasterCommand.Run or a processor as a general
       /// command.
       /// </summary>
       IRasterCommand IFlipCommand.RasterCommand
       {
           get 
           {
               if (TheObject == null) return null;
               else return new RasterCommand(TheObject); 
           }
       }

       #endregion

       #endregion
   }

   #endregion

   #region ShearCommand
   
   /// <summary>
   /// Interface IShearCommand
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.ShearCmd")]
   [GuidAttribute("01651270-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ShearCommand : ObjectSafety, IShearCommand 
   {
       #region Private Fields
       /// <summary>
       /// Toolkit shear command that Angle, Horizontal and FillColor read and write.
       /// </summary>
       private Leadtools.ImageProcessing.ShearCommand _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor ShearCommand
      /// </summary>
      public ShearCommand()
      {
          _theObject = new Leadtools.ImageProcessing.ShearCommand();
      }

      internal ShearCommand(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.ShearCommand)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.ShearCommand)value; }
      }

      #endregion

      #region Public API

      #region IShearCommand Members

      /// <summary>
      /// fillColor must be non-null and wrap a toolkit RasterColor, since its TheObject is cast
      /// directly; angle and horizontal are passed through unchanged.
      /// </summary>
      void IShearCommand.Ctor(int angle, bool horizontal, RalteRex.RasterColor fillColor)
      {
          this._theObject = new Leadtools.ImageProcessing.ShearCommand(angle, horizontal, (Leadtools.RasterColor)fillColor.TheObject);
      }

       /// <summary>
       /// The getter builds a new RalteRex.RasterColor from the toolkit color on each read, and the
       /// setter unwraps value.TheObject, so a null value throws NullReferenceException.
       /// </summary>
       RalteRex.RasterColor IShearCommand.FillColor
       {
           get
           {
               return new RalteRex.RasterColor(this._theObject.FillColor);
           }
           set
           {
               this._theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
           }
       }

       bool IShearCommand.Horizontal
       {
           get
           {
               return this._theObject.Horizontal;
           }
           set
           {
               this._theObject.Horizontal = value;
           }
       }

       int IShearCommand.Angle
       {
           get
           {
               return this._theObject.Angle;
           }
           set
           {
               this._theObject.Angle = value;
           }
       }

       string IShearCommand.ToString()
       {
           return this._theObject.ToString();
       }

       /// <summary>
       /// Same bridging as the other commands: a RasterCommand wrapper on the same toolkit object,
       /// or null.
       /// </summary>
       IRasterCommand IShearCommand.RasterCommand
       {
           get 
           {
               if (TheObject == null) return null;
               else return new RasterCommand(TheObject); 
           }
       }

       #endregion

       #endregion
   }

   #endregion

   #region SizeCommand

   /// <summary>
   /// Interface ISizeCommand
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.SizeCmd")]
   [GuidAttribute("01651271-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class SizeCommand : ObjectSafety, ISizeCommand 
   {
       #region Private Fields
       /// <summary>
       /// Toolkit resize command that Width, Height and Flags forward to.
       /// </summary>
       private Leadtools.ImageProcessing.SizeCommand _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor SizeCommand
      /// </summary>
      public SizeCommand()
      {
          _theObject = new Leadtools.ImageProcessing.SizeCommand();
      }

      internal SizeCommand(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.SizeCommand)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.SizeCommand)value; }
      }

      #endregion

      #region Public API

      #region ISizeCommand Members

      /// <summary>
      /// width, height and flags go straight to the toolkit SizeCommand; flags is cast from
      /// RalteRex.RasterSizeFlags by numeric value, so both enums must keep the same numbers.
      /// </summary>
      void ISizeCommand.Ctor(int width, int height, RalteRex.RasterSizeFlags flags)
      {
          this._theObject = new Leadtools.ImageProcessing.SizeCommand(width, height, (Leadtools.RasterSizeFlags)flags);
      }

      /// <summary>
      /// Cast in both directions by number, with no check that the value is a defined flag
      /// combination.
      /// </summary>
      RalteRex.RasterSizeFlags ISizeCommand.Flags
      {
          get
          {
              return (RalteRex.RasterSizeFlags)this._theObject.Flags;
          }
          set
          {
              this._theObject.Flags = (Leadtools.RasterSizeFlags)value;
          }
      }

      int ISizeCommand.Height
      {
          get
          {
              return this._theObject.Height;
          }
          set
          {
              this._theObject.Height = value;
          }
      }

      int ISizeCommand.Width
      {
          get
          {
              return this._theObject.Width;
          }
          set
          {
              this._theObject.Width = value;
          }
      }

      string ISizeCommand.ToString()
      {
          return this._theObject.ToString();
      }

      /// <summary>
      /// Wraps the same toolkit object for RasterCommand.Run, or yields null when none is held.
      /// </summary>
      IRasterCommand ISizeCommand.RasterCommand
      {
          get 
          {
              if (TheObject == null) return null;
              else return new RasterCommand(TheObject); 
          }
      }

       #endregion

       #endregion
   }

   #endregion

   #region RasterCommand

   /// <summary>
   /// Interface IRasterCommand
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.RasCmd")]
   [ComSourceInterfaces(typeof(IRasterCommandEvents))]
   [GuidAttribute("01651258-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterCommand : ObjectSafety, IRasterCommand 
   {
       #region Private Fields
       /// <summary>
       /// Set by the internal constructor or setter, and overwritten by every Run with the command
       /// found on its argument; the public constructor leaves it null.
       /// </summary>
       private Leadtools.ImageProcessing.RasterCommand _theObject;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor RasterCommand
      /// </summary>
      public RasterCommand()
      {
      }

      internal RasterCommand(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.RasterCommand)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.RasterCommand)value; }
      }

      #endregion

      #region Public Events
      /// <summary>
      /// Declaration of OnProgress
      /// </summary>
      public event RasterCommandProgressDelegate OnProgress;

      /// <summary>
      /// Bridges toolkit progress to the COM OnProgress event: the current Cancel flag goes in by
      /// reference and whatever the client leaves in it is written back, so setting it true asks
      /// the toolkit to stop. With no subscriber the event args are left untouched.
      /// </summary>
      void MyRasterCommandProgressEventHandler(object sender, Leadtools.ImageProcessing.RasterCommandProgressEventArgs e)
      {
          if (OnProgress != null)
          {
              bool nCancel = e.Cancel;
              OnProgress(ref nCancel, e.Percent);
              e.Cancel = nCancel;
          }
      }
      #endregion

      #region Public API

      #region IRasterCommand Members


      /// <summary>
      /// Reads the wrapped command, so _theObject must already be set by the internal constructor,
      /// the setter or an earlier Run.
      /// </summary>
      bool IRasterCommand.HasProgress
      {
          get 
          { 
              return this._theObject.HasProgress;
          }
      }

       /// <summary>
       /// Runs whichever toolkit command the argument wraps, so command can be any wrapper with a
       /// public TheObject property, such as ScrambleCommand or another RasterCommand.
       /// </summary>
       RalteRex.RasterImageChangedFlags IRasterCommand.Run(object command, RalteRex.RasterImage image)
       {
           // Get RasterCommand because from ImageProCmd it won't be known
           System.Reflection.PropertyInfo _pi = command.GetType().GetProperty("TheObject");
           // If command has no TheObject property, there is no toolkit command to run and the Run
           // call below throws NullReferenceException.
           _theObject = _pi == null ? null : (Leadtools.ImageProcessing.RasterCommand)(_pi.GetValue(command, null)) ;

           // Removing before adding leaves at most one subscription of this handler on the command
           // even when Run is called on it repeatedly; the two delegates compare equal because
           // they share target and method.
           if (_theObject != null)
           {
               _theObject.Progress -= new EventHandler<Leadtools.ImageProcessing.RasterCommandProgressEventArgs>(MyRasterCommandProgressEventHandler);
               _theObject.Progress += new EventHandler<Leadtools.ImageProcessing.RasterCommandProgressEventArgs>(MyRasterCommandProgressEventHandler);
           }

          // A null image reaches the toolkit as null; otherwise image.TheObject must hold a
          // toolkit RasterImage. The returned toolkit flags are cast to
          // RalteRex.RasterImageChangedFlags by number.
          return (RalteRex.RasterImageChangedFlags)this._theObject.Run(image == null ? null : (Leadtools.RasterImage)image.TheObject);
       }

    #endregion

    #endregion
   }


   #endregion 

   #region RasterCommandProcessor

   /// <summary>
   /// Interface IRasterCommandProcessor
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.RasCmdProcessor")]
   [ComSourceInterfaces(typeof(IRasterCommandProcessorEvents))]
   [GuidAttribute("01651259-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterCommandProcessor : ObjectSafety, IRasterCommandProcessor 
   {
       #region Private Fields
       /// <summary>
       /// Toolkit processor that holds the image and command collections and runs them.
       /// </summary>
       private Leadtools.ImageProcessing.RasterCommandProcessor _theObject;
       #endregion

       #region private Fields
       /// <summary>
       /// Snapshot of the toolkit Images collection, rebuilt on each Images read and kept until the
       /// next one.
       /// </summary>
       Leadtools.RasterImage[] _rasterImages ;
       private int _rasterImagesCount ;

       /// <summary>
       /// Snapshot of the toolkit Commands collection, rebuilt on each Commands read.
       /// </summary>
       Leadtools.ImageProcessing.RasterCommand[] _rasterCommands ;
       private int _rasterCommandsCount ;

       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor RasterCommandProcessor
      /// </summary>
      public RasterCommandProcessor()
      {
          _theObject = new Leadtools.ImageProcessing.RasterCommandProcessor();
      }

      internal RasterCommandProcessor(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.RasterCommandProcessor)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.RasterCommandProcessor)value; }
      }
      
      #endregion

      #region Public Events
      /// <summary>
      /// Declaration of OnProgress
      /// </summary>
      public event RasterCommandProcessorProgressDelegate OnProgress;

      /// <summary>
      /// Turns each toolkit progress report into OnProgress, wrapping the current image and command
      /// in new RalteRex.RasterImage and RasterCommand objects on every call; Cancel travels by
      /// reference and is cast by number, so the FendeNo and toolkit RasterCommandProcessorCancel
      /// enums must share values.
      /// </summary>
      void MyRasterCommandProcessorProgressEventHandler(object sender, Leadtools.ImageProcessing.RasterCommandProcessorProgressEventArgs e)
      {
          if (OnProgress != null)
          {
              RasterCommandProcessorCancel nCancel = (FendeNo.RasterCommandProcessorCancel)e.Cancel;
              OnProgress(e.TotalImages, e.ImageNumber, new RalteRex.RasterImage(e.Image),
                  e.TotalCommands, e.CommandNumber, new RasterCommand(e.Command), e.Percent, ref nCancel);
              e.Cancel = (Leadtools.ImageProcessing.RasterCommandProcessorCancel)nCancel;
          }
      }
      #endregion

      #region Public API

      #region IRasterCommandProcessor Members

      /// <summary>
      /// Copies the toolkit collection into a new array on each read, so an index property obtained
      /// earlier does not see later additions; if the collection is null, the previous snapshot,
      /// which is null before any read, is wrapped instead.
      /// </summary>
      IRasterImageIndexProperty IRasterCommandProcessor.Images
       {
           get
           {
               Leadtools.RasterCollection<Leadtools.RasterImage> rasterImages = this._theObject.Images;

               if (rasterImages != null)
               {
                   this._rasterImages = new Leadtools.RasterImage[rasterImages.Count] ;

                   for (int i = 0; i < rasterImages.Count; i++)
                   {
                       this._rasterImages[i] = rasterImages[i];
                   }
               }
               return new RasterImageIndexProperty(this._rasterImages);
           }
       }

       /// <summary>
       /// Counts the live toolkit collection, which can differ from the snapshot held by an earlier
       /// Images result.
       /// </summary>
       int IRasterCommandProcessor.ImagesCount
       {
           get
           {
               return this._theObject.Images.Count;
           }
       }

       /// <summary>
       /// Same snapshot rule as Images; each element is cast to the toolkit RasterCommand class, so
       /// every command in the collection must be of that class or a subclass for the read to
       /// succeed.
       /// </summary>
       IRasterCommandIndexProperty IRasterCommandProcessor.Commands
       {
           get
           {
               Leadtools.RasterCollection<Leadtools.ImageProcessing.IRasterCommand> rasterCommands = this._theObject.Commands;

               if (rasterCommands != null)
               {
                   this._rasterCommands = new Leadtools.ImageProcessing.RasterCommand[rasterCommands.Count] ;

                   for (int i = 0; i < rasterCommands.Count; i++)
                   {
                       this._rasterCommands[i] = (Leadtools.ImageProcessing.RasterCommand)rasterCommands[i];
                   }
               }
               return new RasterCommandIndexProperty(this._rasterCommands);
           }
       }

       int IRasterCommandProcessor.CommandsCount
       {
           get
           {
               return this._theObject.Commands.Count;
           }
       }

       /// <summary>
       /// Runs the toolkit processor over its images and commands; OnProgress fires only after
       /// EnableEvent has attached the handler.
       /// </summary>
       void IRasterCommandProcessor.Run()
       {
           this._theObject.Run();
       }

       /// <summary>
       /// Each call adds one more subscription, so two calls without DisableEvent make every
       /// progress report reach OnProgress twice; IDs other than OnProgress are ignored.
       /// </summary>
       void IRasterCommandProcessor.EnableEvent(RasterCommandProcessorEventsIDs EventNameStringId)
       {
           switch (EventNameStringId)
           {
               case RasterCommandProcessorEventsIDs.OnProgress:
               this._theObject.Progress += new EventHandler<Leadtools.ImageProcessing.RasterCommandProcessorProgressEventArgs>(MyRasterCommandProcessorProgressEventHandler);
               break;
           }
       }

       void IRasterCommandProcessor.DisableEvent(RasterCommandProcessorEventsIDs EventNameStringId)
       {
           switch (EventNameStringId)
           {
               case RasterCommandProcessorEventsIDs.OnProgress:
                   // Removes one matching subscription; a delegate built from the same method on
                   // this instance compares equal to the one EnableEvent added.
                   this._theObject.Progress -= new EventHandler<Leadtools.ImageProcessing.RasterCommandProcessorProgressEventArgs>(MyRasterCommandProcessorProgressEventHandler);
               break;
           }
       }

       #endregion

       #endregion
   }


   #endregion

   #region RasterUserMatchTable

   /// <summary>
   /// Interface IRasterUserMatchTable
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.RasUserMatchTbl")]
   [GuidAttribute("0165125C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class RasterUserMatchTable : ObjectSafety, IRasterUserMatchTable 
   {
       #region Private Fields
       /// <summary>
       /// Toolkit match table that Create, Use, Unuse and Data work on.
       /// </summary>
       private Leadtools.ImageProcessing.RasterUserMatchTable _theObject;
       #endregion

       #region private Fields
       /// <summary>
       /// Palette passed to Create; PaletteCount allocates it afresh, and clients fill it through
       /// the Palette index property.
       /// </summary>
       Leadtools.RasterColor[] _palette ;
       int _paletteCount ;

       /// <summary>
       /// Managed copy of the native table made by the last Data read.
       /// </summary>
       byte[] _userMatchTableData ;
       int _userMatchTableDataCount ;
       #endregion

      #region Public Constructors
      /// <summary>
      /// Constructor RasterUserMatchTable
      /// </summary>
      public RasterUserMatchTable()
      {
          _theObject = new Leadtools.ImageProcessing.RasterUserMatchTable();
      }

      internal RasterUserMatchTable(object theObject)
      {
          _theObject = (Leadtools.ImageProcessing.RasterUserMatchTable)theObject;
      }

      /// <summary>
      /// Returns the object managed by this class
      /// </summary>
      /// <value>The object defined by this class.</value>
      public virtual object TheObject
      {
          get { return this._theObject; }
          internal set { this._theObject = (Leadtools.ImageProcessing.RasterUserMatchTable)value; }
      }
      
      #endregion

      #region Public API

      #region IRasterUserMatchTable Members

      /// <summary>
      /// Copies PaletteCount bytes from the toolkit's native Data pointer into a new managed array,
      /// so with PaletteCount 256 it reads 256 bytes and DataCount becomes 256. Any failure is
      /// rethrown as ArgumentException carrying only the original message.
      /// </summary>
      IReadonlyByteIndexProperty IRasterUserMatchTable.Data
       {
           get
           {
               try
               {
                   IntPtr p = this._theObject.Data;
                   this._userMatchTableDataCount = this._paletteCount;
                   this._userMatchTableData = new byte[_userMatchTableDataCount];
                   System.Runtime.InteropServices.Marshal.Copy(p, this._userMatchTableData, 0, this._paletteCount);
                   return new ReadonlyByteIndexProperty(this._userMatchTableData);
               }
               catch (Exception ex)
               {
                   throw new ArgumentException(ex.Message);
               }
           }
       }

       /// <summary>
       /// Stays 0 until Data has been read once, and afterwards reports the length of that last
       /// copy, not the current PaletteCount.
       /// </summary>
       int IRasterUserMatchTable.DataCount
       {
           get
           {
               return this._userMatchTableDataCount;
           }
       }

       IRasterColorIndexProperty IRasterUserMatchTable.Palette
       {
           get
           {
               // Wraps the stored array, so entries set through it are the colors Create later
               // uses; null before PaletteCount is set.
               return new RasterColorIndexProperty(this._palette);
           }
       }

       int IRasterUserMatchTable.PaletteCount
       {
           get
           {
               return this._paletteCount;
           }
           // Setting the count replaces the palette with a new array of that length, discarding
           // colors already entered, so set it before filling Palette.
           set
           {
               this._paletteCount = value;
               this._palette = new Leadtools.RasterColor[_paletteCount];
           }
       }

       /// <summary>
       /// Passes the stored palette to the toolkit; without an earlier PaletteCount set, that
       /// palette is null.
       /// </summary>
       void IRasterUserMatchTable.Create()
       {
           this._theObject.Create(this._palette);
       }

       /// <summary>
       /// Use and Unuse forward straight to the toolkit table; no state is kept here for them.
       /// </summary>
       void IRasterUserMatchTable.Use()
       {
           this._theObject.Use();
       }

       void IRasterUserMatchTable.Unuse()
       {
           this._theObject.Unuse();
       }

       #endregion

       #endregion
   }

   #endregion
}
