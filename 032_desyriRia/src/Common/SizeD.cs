/*
 * Mutable width and height held as float, with explicit conversions to and from SizeF and scaling
 * by a factor. The operators return a new instance and leave the operand unchanged.
 */
using System.Drawing;

namespace de.syriRia.Common
{
	/// <summary>
	/// Summary description for SizeD.
	/// </summary>
  public sealed class SizeD
  {
    public float Width;
    public float Height;

    public SizeD() : this(0f,0f)
    {          
    }

    public SizeD(float w, float h)
    {
      this.Width = w;
      this.Height = h;
    }

    public static explicit operator SizeD(SizeF s) 
    {                
      return new SizeD(s.Width, s.Height);
    }
    public static explicit operator SizeF(SizeD s)
    {
      return new SizeF(s.Width, s.Height);
    }

    /// <summary>
    /// Dividing by zero follows float rules and gives infinity or NaN, not an exception.
    /// </summary>
    public static SizeD operator / (SizeD s, float a)
    {
      return(new SizeD(s.Width/a,s.Height/a));
    }
    
    public static SizeD operator * (SizeD s, float a)
    {
      return(new SizeD(s.Width*a,s.Height*a));
    }

    public static SizeD operator * (float a, SizeD s)
    {
      return(s*a);
    }
  }
}
