/*
 * Wraps objects of the Leadtools JPEG 2000 box model in COM-visible classes, so COM clients can
 * create, read and edit them through the interfaces each class implements. Every class holds one
 * library object in a private field. That object is created by the parameterless constructor or
 * cast from the argument of the other constructor, and TheObject hands it back untyped. The
 * interface members are explicit implementations that forward to the wrapped object. When a
 * property's value is itself a wrapper type, setting it unwraps the value through TheObject, and
 * reading it builds a new wrapper around what the box holds. Most byte arrays and lists are sized
 * through a separate count property, so a client sets the count first and then fills the items
 * through the matching index property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RalteRex;

namespace SelnoFen
{
   /// <summary>
   /// Represents a single association box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.AssociationBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651363-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class AssociationBox: IAssociationBox
   {
      /// <summary>
      /// The library box that every interface member of this wrapper reads or writes. Replacing it
      /// through TheObject points all later calls at the new object.
      /// </summary>
      private Leadtools.Jpeg2000.AssociationBox _theObject;

      /// <summary>
      /// Starts from a new default library box, for COM clients that create the object by its
      /// ProgId and then fill in its data.
      /// </summary>
      public AssociationBox()
      {
         _theObject = new Leadtools.Jpeg2000.AssociationBox();
      }

      /// <summary>
      /// Wraps an existing library box, as the getters of other wrappers do. The cast throws
      /// InvalidCastException when the argument is of another type.
      /// </summary>
      public AssociationBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.AssociationBox)theObject;
      }

      /// <summary>
      /// Exposes the wrapped library object as a plain object, so other wrappers can unwrap it when
      /// it is assigned to one of their properties. The setter's cast applies the same type rule as
      /// the constructor.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.AssociationBox)value;
         }
      }

      /// <summary>
      /// Builds a new ByteIndexProperty from the current Data array on every read. A wrapper
      /// obtained before DataCount is set was therefore built from the earlier array.
      /// </summary>
      IByteIndexProperty IAssociationBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting allocates a fresh zero-filled array of the given length and discards any bytes
      /// already stored; for example, setting 16 on a box holding 4 bytes leaves 16 zeros. A
      /// negative count makes the array creation throw OverflowException. Reading returns the
      /// array's Length, so Data must be non-null.
      /// </summary>
      int IAssociationBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents a single binary filter box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.BinaryFilterBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651369-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class BinaryFilterBox: IBinaryFilterBox
   {
      /// <summary>
      /// Same single-object rule as the other wrappers: all binary filter members go through this
      /// field.
      /// </summary>
      private Leadtools.Jpeg2000.BinaryFilterBox _theObject;

      public BinaryFilterBox()
      {
         _theObject = new Leadtools.Jpeg2000.BinaryFilterBox();
      }

      public BinaryFilterBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.BinaryFilterBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.BinaryFilterBox)value;
         }
      }

      /// <summary>
      /// Setting unwraps the given UuidId to the library id it carries, so a null argument throws
      /// NullReferenceException. Getting wraps the stored id in a new UuidId each time, so two
      /// reads return distinct wrapper objects.
      /// </summary>
      UuidId IBinaryFilterBox.FilterType
      {
         set{_theObject.FilterType = (Leadtools.Jpeg2000.UuidId)value.TheObject;}
         get{return new UuidId(_theObject.FilterType);}
      }

      /// <summary>
      /// Read the filter bytes through this wrapper after sizing them with DataCount. A wrapper
      /// taken before resizing was built from the earlier array.
      /// </summary>
      IByteIndexProperty IBinaryFilterBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting replaces the array instead of resizing it in place. Setting 8 after 8 bytes were
      /// written still leaves 8 zeros.
      /// </summary>
      int IBinaryFilterBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents a single composition box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.CompositionBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165135C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CompositionBox: ICompositionBox
   {
      /// <summary>
      /// The composition box whose instruction sets and options the members below expose.
      /// </summary>
      private Leadtools.Jpeg2000.CompositionBox _theObject;

      public CompositionBox()
      {
         _theObject = new Leadtools.Jpeg2000.CompositionBox();
      }

      public CompositionBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.CompositionBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.CompositionBox)value;
         }
      }

      /// <summary>
      /// Wraps the box's Instructions collection in a new InstructionSetIndexProperty on each read.
      /// The collection itself is not replaced here.
      /// </summary>
      IInstructionSetIndexProperty ICompositionBox.Instructions
      {
         get
         {
            return new InstructionSetIndexProperty(_theObject.Instructions);
         }
      }
      /// <summary>
      /// Setting appends that many new default instruction sets to the existing collection rather
      /// than making it that size. With 2 already present, setting 3 leaves 5, and 0 or a negative
      /// value adds none. Both directions need the collection to exist already, since neither
      /// creates it.
      /// </summary>
      int ICompositionBox.InstructionsCount
      {
         set
         {
            for (int i = 0; i < value; i++)
            {
               _theObject.Instructions.Add(new Leadtools.Jpeg2000.InstructionSet());
            }
         }
         get{return _theObject.Instructions.Count;}
      }
      /// <summary>
      /// Setting stores the library options unwrapped from the argument, so null throws
      /// NullReferenceException. Getting returns a new CompositionBoxOptions wrapper on each read.
      /// </summary>
      CompositionBoxOptions ICompositionBox.CompositionOptions
      {
         set{_theObject.CompositionOptions = (Leadtools.Jpeg2000.CompositionBoxOptions)value.TheObject;}
         get{return new CompositionBoxOptions(_theObject.CompositionOptions);}
      }
   }
   
   /// <summary>
   /// Represents a single composition box options
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.CompositionBoxOptions")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165136E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class CompositionBoxOptions: ICompositionBoxOptions
   {
      private Leadtools.Jpeg2000.CompositionBoxOptions _theObject;

      public CompositionBoxOptions()
      {
         _theObject = new Leadtools.Jpeg2000.CompositionBoxOptions();
      }

      public CompositionBoxOptions(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.CompositionBoxOptions)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.CompositionBoxOptions)value;
         }
      }

      /// <summary>
      /// Loop, Width and Height are forwarded unchanged with no range check. Declaring Loop as a
      /// byte limits COM callers to 0 through 255.
      /// </summary>
      byte ICompositionBoxOptions.Loop
      {
         set{_theObject.Loop = value;}
         get{return _theObject.Loop;}
      }
      int ICompositionBoxOptions.Width
      {
         set{_theObject.Width = value;}
         get{return _theObject.Width;}
      }
      int ICompositionBoxOptions.Height
      {
         set{_theObject.Height = value;}
         get{return _theObject.Height;}
      }
      /// <summary>
      /// Each read builds a new wrapper around the library's static Empty options. Assigning it to
      /// a CompositionBox's CompositionOptions passes that Empty object through as the box's
      /// options.
      /// </summary>
      CompositionBoxOptions ICompositionBoxOptions.Empty
      {
         get{return new CompositionBoxOptions(Leadtools.Jpeg2000.CompositionBoxOptions.Empty);}
      }
   }
   
   /// <summary>
   /// Represents a Digital Signature box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.DigitalSignatureBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165133D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class DigitalSignatureBox: IDigitalSignatureBox
   {
      private Leadtools.Jpeg2000.DigitalSignatureBox _theObject;

      public DigitalSignatureBox()
      {
         _theObject = new Leadtools.Jpeg2000.DigitalSignatureBox();
      }

      public DigitalSignatureBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.DigitalSignatureBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.DigitalSignatureBox)value;
         }
      }

      /// <summary>
      /// Each read wraps the current signature bytes in a new ByteIndexProperty.
      /// </summary>
      IByteIndexProperty IDigitalSignatureBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting discards the signature bytes and allocates a zero-filled array of the new length,
      /// for example 32 zeros for a value of 32. Reading needs Data to be non-null.
      /// </summary>
      int IDigitalSignatureBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
      /// <summary>
      /// Setting passes the int straight through. Getting applies an (int) cast, which narrows the
      /// value if the library stores a wider type: in the default unchecked context a stored
      /// 2147483648 would read back as -2147483648.
      /// </summary>
      int IDigitalSignatureBox.Length
      {
         set{_theObject.Length = value;}
         get{return (int)(_theObject.Length);}
      }
      /// <summary>
      /// Offset follows the same rule as Length: set unchanged, read back through an (int) cast.
      /// </summary>
      int IDigitalSignatureBox.Offset
      {
         set{_theObject.Offset = value;}
         get{return (int)(_theObject.Offset);}
      }
      /// <summary>
      /// PointerType and SignatureType are single bytes forwarded without interpretation or
      /// checking.
      /// </summary>
      byte IDigitalSignatureBox.PointerType
      {
         set{_theObject.PointerType = value;}
         get{return _theObject.PointerType;}
      }
      byte IDigitalSignatureBox.SignatureType
      {
         set{_theObject.SignatureType = value;}
         get{return _theObject.SignatureType;}
      }
   }
   
   /// <summary>
   /// Represents a fragment table box item
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.Fragment")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651356-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class Fragment: IFragment
   {
      /// <summary>
      /// The fragment entry that the Offset, UrlIndex and CodeStreamIndex members edit.
      /// </summary>
      private Leadtools.Jpeg2000.Fragment _theObject;

      public Fragment()
      {
         _theObject = new Leadtools.Jpeg2000.Fragment();
      }

      public Fragment(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.Fragment)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.Fragment)value;
         }
      }

      /// <summary>
      /// Reading casts Offset to int. If the library keeps a wider value, anything above
      /// int.MaxValue wraps negative in the default unchecked context.
      /// </summary>
      int IFragment.Offset
      {
         set{_theObject.Offset = value;}
         get{return (int)(_theObject.Offset);}
      }
      /// <summary>
      /// UrlIndex and CodeStreamIndex are forwarded as given. Nothing here checks them against any
      /// URL list or codestream count.
      /// </summary>
      int IFragment.UrlIndex
      {
         set{_theObject.UrlIndex = value;}
         get{return _theObject.UrlIndex;}
      }
      int IFragment.CodeStreamIndex
      {
         set{_theObject.CodeStreamIndex = value;}
         get{return _theObject.CodeStreamIndex;}
      }
      /// <summary>
      /// Returns a new wrapper around the library's static Empty fragment on every read.
      /// </summary>
      Fragment IFragment.Empty
      {
         get{return new Fragment(Leadtools.Jpeg2000.Fragment.Empty);}
      }
   }
   
   /// <summary>
   /// Represents a single free box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.FreeBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165136D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class FreeBox: IFreeBox
   {
      private Leadtools.Jpeg2000.FreeBox _theObject;

      public FreeBox()
      {
         _theObject = new Leadtools.Jpeg2000.FreeBox();
      }

      public FreeBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.FreeBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.FreeBox)value;
         }
      }

      /// <summary>
      /// Each read wraps the free box's current byte array.
      /// </summary>
      IByteIndexProperty IFreeBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting replaces the free box's contents with a zero-filled array of the given length.
      /// Reading needs Data to be non-null.
      /// </summary>
      int IFreeBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents a single GML Data
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.GmlData")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651362-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class GmlData: IGmlData
   {
      private Leadtools.Jpeg2000.GmlData _theObject;

      public GmlData()
      {
         _theObject = new Leadtools.Jpeg2000.GmlData();
      }

      public GmlData(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.GmlData)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.GmlData)value;
         }
      }

      /// <summary>
      /// Wraps the list of GML elements in a new GmlElementIndexProperty on each read.
      /// </summary>
      IGmlElementIndexProperty IGmlData.Data
      {
         get
         {
            return new GmlElementIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Unlike the instruction counts, this setter first replaces Data with a new empty list and
      /// then adds that many default GmlElement objects. Setting 3 therefore always leaves exactly
      /// 3 elements and drops the old ones, and 0 or a negative value leaves an empty list.
      /// </summary>
      int IGmlData.DataCount
      {
         set
         {
            _theObject.Data = new List<Leadtools.Jpeg2000.GmlElement>();
            for (int i = 0; i < value; i++)
            {
               _theObject.Data.Add(new Leadtools.Jpeg2000.GmlElement());
            }
         }
         get{return _theObject.Data.Count;}
      }
   }
   
   /// <summary>
   /// Represents a Gml Element
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.GmlElement")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165136B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class GmlElement: IGmlElement
   {
      private Leadtools.Jpeg2000.GmlElement _theObject;

      public GmlElement()
      {
         _theObject = new Leadtools.Jpeg2000.GmlElement();
      }

      public GmlElement(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.GmlElement)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.GmlElement)value;
         }
      }

      /// <summary>
      /// Each read wraps the element's current Data bytes.
      /// </summary>
      IByteIndexProperty IGmlElement.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting replaces the element's data with that many zero bytes. Label is sized separately
      /// by LabelCount.
      /// </summary>
      int IGmlElement.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
      /// <summary>
      /// Label is a second byte array, separate from Data, and has its own index-property wrapper
      /// built on each read.
      /// </summary>
      IByteIndexProperty IGmlElement.Label
      {
         get
         {
            return new ByteIndexProperty(_theObject.Label);
         }
      }
      /// <summary>
      /// Setting replaces the label with a zero-filled array of the given length; for example, 5
      /// gives five zero bytes. Reading needs Label to be non-null.
      /// </summary>
      int IGmlElement.LabelCount
      {
         set{_theObject.Label = new byte[value];}
         get{return _theObject.Label.Length;}
      }
      /// <summary>
      /// Returns a new wrapper around the library's static Empty element on every read.
      /// </summary>
      GmlElement IGmlElement.Empty
      {
         get{return new GmlElement(Leadtools.Jpeg2000.GmlElement.Empty);}
      }
   }
   
   /// <summary>
   /// Represents a single GTSO Box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.GtsoBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165135A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class GtsoBox: IGtsoBox
   {
      private Leadtools.Jpeg2000.GtsoBox _theObject;

      public GtsoBox()
      {
         _theObject = new Leadtools.Jpeg2000.GtsoBox();
      }

      public GtsoBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.GtsoBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.GtsoBox)value;
         }
      }

      /// <summary>
      /// Each read wraps the GTSO box's current byte array.
      /// </summary>
      IByteIndexProperty IGtsoBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting discards the stored bytes and allocates a zero-filled array of the new length.
      /// </summary>
      int IGtsoBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents an instruction set
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.InstructionSet")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651361-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class InstructionSet: IInstructionSet
   {
      private Leadtools.Jpeg2000.InstructionSet _theObject;

      public InstructionSet()
      {
         _theObject = new Leadtools.Jpeg2000.InstructionSet();
      }

      public InstructionSet(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.InstructionSet)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.InstructionSet)value;
         }
      }

      /// <summary>
      /// Wraps the set's parameter collection in a new InstructionSetParameterIndexProperty on each
      /// read.
      /// </summary>
      IInstructionSetParameterIndexProperty IInstructionSet.Instructions
      {
         get
         {
            return new InstructionSetParameterIndexProperty(_theObject.Instructions);
         }
      }
      /// <summary>
      /// Tick, Repetition and Type are plain ints forwarded without validation.
      /// </summary>
      int IInstructionSet.Tick
      {
         set{_theObject.Tick = value;}
         get{return _theObject.Tick;}
      }
      int IInstructionSet.Repetition
      {
         set{_theObject.Repetition = value;}
         get{return _theObject.Repetition;}
      }
      int IInstructionSet.Type
      {
         set{_theObject.Type = value;}
         get{return _theObject.Type;}
      }
      /// <summary>
      /// Setting appends that many default parameters and does not clear the collection first. With
      /// 1 present, setting 2 leaves 3, and 0 or a negative value adds none.
      /// </summary>
      int IInstructionSet.InstructionsCount
      {
         set
         {
            for (int i = 0; i < value; i++)
            {
               _theObject.Instructions.Add(new Leadtools.Jpeg2000.InstructionSetParameter());
            }
         }
         get{return _theObject.Instructions.Count;}
      }
   }
   
   /// <summary>
   /// Represents a single instruction set parameter
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.InstructionSetParam")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("0165136C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class InstructionSetParameter: IInstructionSetParameter
   {
      private Leadtools.Jpeg2000.InstructionSetParameter _theObject;

      public InstructionSetParameter()
      {
         _theObject = new Leadtools.Jpeg2000.InstructionSetParameter();
      }

      public InstructionSetParameter(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.InstructionSetParameter)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.InstructionSetParameter)value;
         }
      }

      /// <summary>
      /// All parameter members forward their int or byte values unchanged. Nothing here enforces
      /// any relation between the crop fields and the width, height or offset fields.
      /// </summary>
      int IInstructionSetParameter.CropWidth
      {
         set{_theObject.CropWidth = value;}
         get{return _theObject.CropWidth;}
      }
      int IInstructionSetParameter.CropHeight
      {
         set{_theObject.CropHeight = value;}
         get{return _theObject.CropHeight;}
      }
      int IInstructionSetParameter.YCropOffset
      {
         set{_theObject.YCropOffset = value;}
         get{return _theObject.YCropOffset;}
      }
      int IInstructionSetParameter.XCropOffset
      {
         set{_theObject.XCropOffset = value;}
         get{return _theObject.XCropOffset;}
      }
      int IInstructionSetParameter.NextUse
      {
         set{_theObject.NextUse = value;}
         get{return _theObject.NextUse;}
      }
      int IInstructionSetParameter.Life
      {
         set{_theObject.Life = value;}
         get{return _theObject.Life;}
      }
      /// <summary>
      /// Persist is carried as a single byte, so COM callers can pass only 0 through 255.
      /// </summary>
      byte IInstructionSetParameter.Persist
      {
         set{_theObject.Persist = value;}
         get{return _theObject.Persist;}
      }
      int IInstructionSetParameter.Width
      {
         set{_theObject.Width = value;}
         get{return _theObject.Width;}
      }
      int IInstructionSetParameter.Height
      {
         set{_theObject.Height = value;}
         get{return _theObject.Height;}
      }
      int IInstructionSetParameter.YOffset
      {
         set{_theObject.YOffset = value;}
         get{return _theObject.YOffset;}
      }
      int IInstructionSetParameter.XOffset
      {
         set{_theObject.XOffset = value;}
         get{return _theObject.XOffset;}
      }
      /// <summary>
      /// Returns a new wrapper around the library's static Empty parameter on every read.
      /// </summary>
      InstructionSetParameter IInstructionSetParameter.Empty
      {
         get{return new InstructionSetParameter(Leadtools.Jpeg2000.InstructionSetParameter.Empty);}
      }
   }
   
   /// <summary>
   /// Represents an Intellectual Property Rights box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.IprBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651355-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class IprBox: IIprBox
   {
      private Leadtools.Jpeg2000.IprBox _theObject;

      public IprBox()
      {
         _theObject = new Leadtools.Jpeg2000.IprBox();
      }

      public IprBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.IprBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.IprBox)value;
         }
      }

      /// <summary>
      /// Each read wraps the rights box's current byte array.
      /// </summary>
      IByteIndexProperty IIprBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting replaces the contents with a zero-filled array of the given length. Fill it
      /// through Data afterwards.
      /// </summary>
      int IIprBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Repreents a media data box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.MediaDataBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651359-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class MediaDataBox: IMediaDataBox
   {
      private Leadtools.Jpeg2000.MediaDataBox _theObject;

      public MediaDataBox()
      {
         _theObject = new Leadtools.Jpeg2000.MediaDataBox();
      }

      public MediaDataBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.MediaDataBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.MediaDataBox)value;
         }
      }

      /// <summary>
      /// Each read wraps the media data box's current byte array.
      /// </summary>
      IByteIndexProperty IMediaDataBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting discards the stored media bytes and allocates a zero-filled array of the new
      /// length. Reading needs Data to be non-null.
      /// </summary>
      int IMediaDataBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents an Mpeg7 data box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.Mpeg7Box")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651358-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class Mpeg7Box: IMpeg7Box
   {
      private Leadtools.Jpeg2000.Mpeg7Box _theObject;

      public Mpeg7Box()
      {
         _theObject = new Leadtools.Jpeg2000.Mpeg7Box();
      }

      public Mpeg7Box(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.Mpeg7Box)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.Mpeg7Box)value;
         }
      }

      /// <summary>
      /// Each read wraps the box's current byte array.
      /// </summary>
      IByteIndexProperty IMpeg7Box.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting replaces the bytes with a zero-filled array of the given length. A negative value
      /// throws OverflowException.
      /// </summary>
      int IMpeg7Box.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents a single resolution box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.ResolutionBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651357-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class ResolutionBox: IResolutionBox
   {
      private Leadtools.Jpeg2000.ResolutionBox _theObject;

      public ResolutionBox()
      {
         _theObject = new Leadtools.Jpeg2000.ResolutionBox();
      }

      public ResolutionBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.ResolutionBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.ResolutionBox)value;
         }
      }

      /// <summary>
      /// The four resolution members forward ints unchanged, with no check for zero or negative
      /// values.
      /// </summary>
      int IResolutionBox.DefaultDisplayYResolution
      {
         set{_theObject.DefaultDisplayYResolution = value;}
         get{return _theObject.DefaultDisplayYResolution;}
      }
      int IResolutionBox.DefaultDisplayXResolution
      {
         set{_theObject.DefaultDisplayXResolution = value;}
         get{return _theObject.DefaultDisplayXResolution;}
      }
      int IResolutionBox.CaptureYResolution
      {
         set{_theObject.CaptureYResolution = value;}
         get{return _theObject.CaptureYResolution;}
      }
      int IResolutionBox.CaptureXResolution
      {
         set{_theObject.CaptureXResolution = value;}
         get{return _theObject.CaptureXResolution;}
      }
   }
   
   /// <summary>
   /// Represents a single UUID Box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.UuidBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651354-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class UuidBox: IUuidBox
   {
      private Leadtools.Jpeg2000.UuidBox _theObject;

      public UuidBox()
      {
         _theObject = new Leadtools.Jpeg2000.UuidBox();
      }

      public UuidBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.UuidBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.UuidBox)value;
         }
      }

      /// <summary>
      /// Setting unwraps the given UuidId to the library id, so null throws NullReferenceException.
      /// Getting builds a new UuidId wrapper on each read.
      /// </summary>
      UuidId IUuidBox.Id
      {
         set{_theObject.Id = (Leadtools.Jpeg2000.UuidId)value.TheObject;}
         get{return new UuidId(_theObject.Id);}
      }

      /// <summary>
      /// Each read wraps the box's current payload bytes.
      /// </summary>
      IByteIndexProperty IUuidBox.Data
      {
         get
         {
            return new ByteIndexProperty(_theObject.Data);
         }
      }
      /// <summary>
      /// Setting replaces the payload with a zero-filled array of the given length. The Id is set
      /// separately and is not affected.
      /// </summary>
      int IUuidBox.DataCount
      {
         set{_theObject.Data = new byte[value];}
         get{return _theObject.Data.Length;}
      }
   }
   
   /// <summary>
   /// Represents a single UUID Id
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.UuidId")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651368-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class UuidId: IUuidId
   {
      private Leadtools.Jpeg2000.UuidId _theObject;

      public UuidId()
      {
         _theObject = new Leadtools.Jpeg2000.UuidId();
      }

      public UuidId(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.UuidId)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.UuidId)value;
         }
      }

      /// <summary>
      /// Exposes the id's own byte array through a new ByteIndexProperty on each read.
      /// </summary>
      IByteIndexProperty IUuidId.Id
      {
         get
         {
            return new ByteIndexProperty(_theObject.Id);
         }
      }
      /// <summary>
      /// Setting allocates a zero-filled id array of the given length, for example 16 zero bytes
      /// for a value of 16, replacing any bytes already stored. Reading needs Id to be non-null.
      /// </summary>
      int IUuidId.IdCount
      {
         set{_theObject.Id = new byte[value];}
         get{return _theObject.Id.Length;}
      }
      /// <summary>
      /// Returns a new wrapper around the library's static Empty id on every read.
      /// </summary>
      UuidId IUuidId.Empty
      {
         get{return new UuidId(Leadtools.Jpeg2000.UuidId.Empty);}
      }
   }
   
   /// <summary>
   /// Represents a single outer UUID Information Box
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.UuidInfoBox")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651367-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class UuidInformationBox: IUuidInformationBox
   {
      private Leadtools.Jpeg2000.UuidInformationBox _theObject;

      public UuidInformationBox()
      {
         _theObject = new Leadtools.Jpeg2000.UuidInformationBox();
      }

      public UuidInformationBox(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.UuidInformationBox)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.UuidInformationBox)value;
         }
      }

      /// <summary>
      /// Setting stores the library list unwrapped from the argument, so null throws
      /// NullReferenceException. Getting wraps the stored list in a new UuidList each time.
      /// </summary>
      UuidList IUuidInformationBox.List
      {
         set{_theObject.List = (Leadtools.Jpeg2000.UuidList)value.TheObject;}
         get{return new UuidList(_theObject.List);}
      }
      /// <summary>
      /// Url follows the same unwrap-on-set and wrap-on-get pattern as List.
      /// </summary>
      UuidUrl IUuidInformationBox.Url
      {
         set{_theObject.Url = (Leadtools.Jpeg2000.UuidUrl)value.TheObject;}
         get{return new UuidUrl(_theObject.Url);}
      }
   }
   
   /// <summary>
   /// Represents a single UUID List
   /// </summary>
   [ComVisible(true)]
   [ProgId("VALNODEXJpeg2000.UuidList")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651360-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class UuidList: IUuidList
   {
      private Leadtools.Jpeg2000.UuidList _theObject;

      public UuidList()
      {
         _theObject = new Leadtools.Jpeg2000.UuidList();
      }

      public UuidList(object theObject)
      {
         _theObject = (Leadtools.Jpeg2000.UuidList)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         set
         {
            _theObject = (Leadtools.Jpeg2000.UuidList)value;
         }
      }

      /// <summary>
      /// When the library list has no Ids collection, this returns null to the COM caller instead
      /// of building a wrapper around null.
      /// </summary>
      IUuidIdIndexProperty IUuidList.Ids
      {
         get
         {
            if (_theObject.Ids == null)
            {
               return null;
            }
            return new UuidIdIndexProperty(_theObject.Ids);
         }
      }
      /// <summary>
      /// Read-only: no setter exists, so the id count cannot be set through this interface. Unlike
      /// Ids, it reads Count without a null check, so the Ids collection must exist.
      /// </summary>
      int IUuidList.IdsCount
      {
         get{return _theObject.Ids.Count;}
      }
   }
   
}
