using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeNo
{
   /// <summary>
   /// <para>Changes the drawing allignment and the origin of this raster image.</para>
   /// </summary>
   [ComVisible(true), Guid("01650278-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
   public interface IChangeViewPerspectiveCommand
   {
      /// <summary>
      /// <para>Constructor. mode Specifies how output image is created :
      /// inPlace if false, creates a separated output image (surface); if true,
      /// change the image itself. viewPerspective Specifies the type of the displayed origin.
      /// </para>
      /// </summary>
      /// <param name="inPlace">In-place</param>
      /// <param name="viewPerspective">View Perspective</param>
      [DispId(1)]
      void Ctor(bool inPlace, RasterViewPerspective viewPerspective);

      /// <summary>
      /// <para>Specifies whether to display image according to corresponding origins</para>
      /// </summary>
      /// <value>A value which is a member of the enum RasterViewPerspective</value>
      [DispId(3)]
      RasterViewPerspective ViewPerspective {get; set;}

      /// <summary>
      /// <para>Specifies how output image is created</para>
      /// </summary>
      /// <value>InPlace if false, creates a separated output image (surface); if true,
      /// change the image itself</value>
      [DispId(4)]
      bool InPlace { get; set; }

      /// <summary>
      /// <para>Gets destination raster image.</para>
      /// <para>This property can be used only after the command has been run.</para>
      /// </summary>
      /// <value>RasterImage object</value>
      [DispId(5)]
      RasterImage DestinationImage
      {
         // Read-only. It is documented as valid only after the command has been run. When InPlace
         // is true the source image itself is changed, so this value is relevant only when InPlace
         // is false and a separate output image is requested. The DispId values on this interface
         // are the late-bound contract used by IDispatch callers. Ctor has DispId 1 and
         // ViewPerspective starts at 3, and existing script clients call by these numbers. Keep
         // every number, including the gap, when adding or reordering members. ToString is
         // declared with new so it gets its own DispId instead of relying on Object.ToString,
         // which makes it reachable through IDispatch.
         get;
      }

      /// <summary>
      /// <para>Converts the value of this instance to its equivalent string representation.</para>
      /// </summary>
      /// <returns>A string representation of value of this instance.</returns>
      /// <seealso cref="Object.ToString" />
      [DispId(6)]
      new string ToString();

      /// <summary>
      /// <para>Gets Raster Command interface</para>
      /// </summary>
      /// <value>IRasterCommand object</value>
      [DispId(7)]
      IRasterCommand RasterCommand { get;}
   }

   /// <summary>
   /// <para>Fills all pixels in this LEADTOOLS raster image with the specified color.</para>
   /// <para>This command is used to fill the image with specific color to clear the image.</para>
   /// </summary>
   [ComVisible(true), Guid("01650279-B1BA-11CE-ABC6-F5B2E79D9E3F"),
      InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
   public interface IClearCommand
   {
      /// <summary>
      /// <para>Converts the value of this instance to its equivalent string representation.</para>
      /// </summary>
      /// <returns>A string representation of value of this instance.</returns>
      /// <seealso cref="Object.ToString" />
      [DispId(1)]
      new string ToString();

      /// <summary>
      /// <para>Gets Raster Command interface</para>
      /// </summary>
      /// <value>IRasterCommand object</value>
      [DispId(2)]
      IRasterCommand RasterCommand { get;}
   }

   /// <summary>
   /// <para>Changes all pixels of this LEADTOOLS raster image to non-negative value if they are negative.</para>
   /// <para>This command is used to change all negative pixels to the nonnegative values.</para>
   /// </summary>
   [ComVisible(true), Guid("0165027A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
   public interface IClearNegativePixelsCommand
   {
      /// <summary>
      /// <para>Converts the value of this instance to its equivalent string representation.</para>
      /// </summary>
      /// <returns>A string representation of value of this instance.</returns>
      /// <seealso cref="Object.ToString" />
      [DispId(1)]
      new string ToString();

      /// <summary>
      /// <para>Gets Raster Command interface</para>
      /// </summary>
      /// <value>IRasterCommand object</value>
      [DispId(2)]
      IRasterCommand RasterCommand { get;}
   }

   /// <summary>
   /// <para>Copies this image to a newly allocated image.</para>
   /// </summary>
   [ComVisible(true), Guid("0165027B-B1BA-11CE-ABC6-F5B2E79D9E3F"),
    InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
   public interface ICloneCommand
   {
      /// <summary>
      /// <para>Constructor. createFlags Specifies the type of the memory for destination raster image.</para>
      /// </summary>
      /// <param name="createFlags">Create Flags</param>
      [DispId(1)]
      void Ctor(RasterMemoryFlags createFlags);

      /// <summary>
      /// <para>Specifies the type of the memory for destination raster image.</para>
      /// </summary>
      /// <value>A value which is a member of the enum RasterMemoryFlags</value>
      [DispId(3)]
      RasterMemoryFlags CreateFlags { get; set; }

      /// <summary>
      /// <para>Gets destination raster image.</para>
      /// <para>This property can be used only after the command has been run.</para>
      /// </summary>
      /// <value>RasterImage object</value>
      [DispId(4)]
      RasterImage DestinationImage
      {
         // Read-only, and documented as valid only after the command has run. The memory type of
         // the copy is chosen through CreateFlags, set either by Ctor or by the property, so it
         // must be set before the command runs to affect this image. As with the other interfaces,
         // the DispIds, including the skipped 2, are a fixed contract for late-bound COM callers,
         // because IDispatch clients resolve members by these numbers. The explicit ToString with
         // new gets DispId 5 so script clients can call it directly.
         get;
      }

      /// <summary>
      /// <para>Converts the value of this instance to its equivalent string representation.</para>
      /// </summary>
      /// <returns>A string representation of value of this instance.</returns>
      /// <seealso cref="Object.ToString" />
      [DispId(5)]
      new string ToString();

      /// <summary>
      /// <para>Gets Raster Command interface</para>
      /// </summary>
      /// <value>IRasterCommand object</value>
      [DispId(6)]
      IRasterCommand RasterCommand { get;}
   }
}
