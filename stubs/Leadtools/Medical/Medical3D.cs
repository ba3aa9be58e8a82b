// Stand-in for the toolkit's 3D medical engine (Leadtools.Medical3D): the container of volume objects that the
// medical viewer's 3D cell holds, and the axis/space enums of its plane-rotation action. Plain holders; no rendering.
using System;
using System.Collections.ObjectModel;

namespace Leadtools.Medical3D
{
   public enum Medical3DAxis { X, Y, Z }
   public enum Medical3DSpace { Voxel }

   public class Medical3DContainer : IDisposable
   {
      public Medical3DContainer(bool enabled) { Objects = new Collection<Medical3DObject>(); }
      public Collection<Medical3DObject> Objects { get; private set; }
      public void Dispose() { Objects.Clear(); }
   }

   public class Medical3DObject
   {
      public Medical3DObject(RasterImage image) { Image = image; WindowLevelProperties = new Medical3DWindowLevelProperties(); }
      public RasterImage Image { get; private set; }
      public Medical3DWindowLevelProperties WindowLevelProperties { get; private set; }
   }

   public class Medical3DWindowLevelProperties
   {
      public bool Enabled { get; set; }
   }
}
