/*
 * Converts between a rotation angle with two flip flags and a GDI+ RotateFlipType, one direction
 * per constructor. The stored angle runs opposite to the type's clockwise rotation: angle 90 maps
 * to Rotate270 types and 270 to Rotate90 types. Flipping both axes equals a 180-degree turn, so
 * each both-flips case adds 180 to the angle. A flip on Y alone is expressed as a 180-degree turn
 * plus a flip on X.
 */
using System.Drawing;
using de.syriRia;

namespace de.syriRia.Common
{
	/// <summary>
	/// Summary description for RotateFlipValue.
	/// </summary>
  public class RotateFlipValue
  {
    public readonly int RotatedAngel;
    public readonly bool FlippedX;
    public readonly bool FlippedY;
    public readonly RotateFlipType RotateFlipType;
    public RotateFlipValue(int angel, bool flipX, bool flipY)
    {
      RotatedAngel = angel;
      FlippedX = flipX;
      FlippedY = flipY;
      // Example: angle 90 with only FlippedY set gives Rotate90FlipX.
      switch(RotatedAngel)
      {
        case 90:
          if(FlippedX && FlippedY)
          {
            RotateFlipType = RotateFlipType.Rotate90FlipNone;
          }
          else if(FlippedX)
          {
            RotateFlipType = RotateFlipType.Rotate270FlipX;
          }
          else if(FlippedY)
          {
            RotateFlipType = RotateFlipType.Rotate90FlipX;
          }
          else
          {
            RotateFlipType = RotateFlipType.Rotate270FlipNone;
          }
          break;
        case 180:
          if(FlippedX && FlippedY)
          {
            RotateFlipType = RotateFlipType.RotateNoneFlipNone;
          }
          else if(FlippedX)
          {
            RotateFlipType = RotateFlipType.Rotate180FlipX;
          }
          else if(FlippedY)
          {
            RotateFlipType = RotateFlipType.RotateNoneFlipX;
          }
          else
          {
            RotateFlipType = RotateFlipType.Rotate180FlipNone;
          }
          break;
        case 270:
          if(FlippedX && FlippedY)
          {
            RotateFlipType = RotateFlipType.Rotate270FlipNone;
          }
          else if(FlippedX)
          {
            RotateFlipType = RotateFlipType.Rotate90FlipX;
          }
          else if(FlippedY)
          {
            RotateFlipType = RotateFlipType.Rotate270FlipX;
          }
          else
          {
            RotateFlipType = RotateFlipType.Rotate90FlipNone;
          }
          break;
        // Any angle other than 90, 180 or 270, such as 0, 45 or 360, is treated as no rotation.
        default:
          if(FlippedX && FlippedY)
          {
            RotateFlipType = RotateFlipType.Rotate180FlipNone;
          }
          else if(FlippedX)
          {
            RotateFlipType = RotateFlipType.RotateNoneFlipX;
          }
          else if(FlippedY)
          {
            RotateFlipType = RotateFlipType.Rotate180FlipX;
          }
          else
          {
            RotateFlipType = RotateFlipType.RotateNoneFlipNone;
          }
          break;
      }
    }

    public RotateFlipValue(RotateFlipType rotateFlip)
    {
      this.RotateFlipType = rotateFlip;
      int angel = 0;
      bool flipX = false;
      bool flipY = false;
      // Covers one name per distinct enum value and never sets both flips. RotateNoneFlipNone and
      // its aliases fall through to angle 0 with no flips. Passing the results back to the first
      // constructor gives the same RotateFlipType: Rotate270FlipX becomes angle 270 with FlippedY,
      // which maps back to Rotate270FlipX.
      switch(rotateFlip)
      {
        case RotateFlipType.RotateNoneFlipX :
          flipX = !flipX;
          break;
        case RotateFlipType.Rotate180FlipX :
          flipY = !flipY;
          break;
        case RotateFlipType.Rotate90FlipNone :
          angel = (angel + 270) % 360;
          break;
        case RotateFlipType.Rotate90FlipX :
          angel = (angel + 270) % 360;
          flipX = !flipX;
          break;
        case RotateFlipType.Rotate270FlipX :
          angel = (angel + 270) % 360;
          flipY = !flipY;
          break;
        case RotateFlipType.Rotate180FlipNone :
          angel = (angel + 180) % 360;
          break;
        case RotateFlipType.Rotate270FlipNone :
          angel = (angel + 90) % 360;
          break;  
      }
      this.RotatedAngel = angel;
      this.FlippedX = flipX;
      this.FlippedY = flipY;
    } 
  
  }
}
