using System;
using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.Common
{
  /// <summary>
  /// Bit field where bit 0 of a value goes to the lowest position, the same order BitArray uses for
  /// bytes.
  /// </summary>
  public class MdBits
  {
    private BitArray mBits;

    public BitArray Bits
    {
      get { return mBits; }
      private set { mBits = value; }
    }

    public MdBits(int len)
    {
      Bits = new BitArray(len);
    }

    public MdBits(byte[] buffer)
    {
      Bits = new BitArray(buffer);
    }

    /// <summary>
    /// Setzt die unteren Bits von value im Bitfeld
    /// </summary>
    /// <param name="pos">Startposition des zu setzenden bits</param>
    /// <param name="value">Zu setzender Wert</param>
    /// <param name="valuePos">Startposition des zu setzenden WErt</param>
    /// <param name="count">Anzahl der zu setzenden Bits</param>
    /// <returns>Neu Position hinter den gesetzten Bits</returns>
    public int SetLowBits(int pos, int value, int valuePos, int count)
    {
      // valuePos + count must stay within 32, and pos + count within the field, or BitArray
      // throws.
      BitArray values = new BitArray(new int[1]{value});
      for (int i = 0; i < count; i++)
      {
        this.Bits.Set(pos + i, values.Get(valuePos + i));
      }

      return pos + count;
    }

    /// <summary>
    /// Setzt die unteren Bits von value im Bitfeld
    /// </summary>
    /// <param name="pos">Startposition des zu setzenden bits</param>
    /// <param name="value">Zu setzender Wert</param>
    /// <param name="count">Anzahl der zu setzenden Bits</param>
    /// <returns>Neu Position hinter den gesetzten Bits</returns>
    public int SetLowBits(int pos, int value, int count)
    {
      BitArray values = new BitArray(new int[1] { value });
      for (int i = 0; i < count; i++)
      {
        this.Bits.Set(pos + i, values.Get(i));
      }

      return pos + count;
    }

    /// <summary>
    /// Setzt ein Byte im in der BitMap
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="value"></param>
    /// <returns>Neu Position hinter den gesetzten Bits</returns>
    public int SetBits(int pos, byte value)
    {
      return this.SetLowBits(pos, value, 0, 8);
    }

    /// <summary>
    /// Setzt einen short Wert im der Bit Liste
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="value"></param>
    /// <returns>Neu Position hinter den gesetzten Bits</returns>
    public int SetBits(int pos, short value)
    {
      // A negative short is sign-extended to int, but only the low 16 bits are copied.
      return this.SetLowBits(pos, value, 0, 16);
    }

    /// <summary>
    /// Setzt einen i32 Wert im der Bit Liste
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="value"></param>
    /// <returns>Neu Position hinter den gesetzten Bits</returns>
    public int SetBits(int pos, int value)
    {

      return this.SetLowBits(pos, value, 0, 32);
    }

    /// <summary>
    /// Ließt einen Bitvorlaufenden integer aus der Bitliste
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="len"></param>
    /// <param name="value"></param>
    /// <returns>Die neue Position in der Bitliste hinter den gelesenen Bits</returns>
    public int GetBits(int pos, int len, out int value)
    {
      value = 0;
      for (int i = pos + len - 1; i >= pos; i--)
      {
        value = value << 1;
        if (this.Bits.Get(i))
        {
          value = value | 1;
        }
      }
      return pos + len;
    }

    /// <summary>
    /// Ließt einen Bitvorlaufenden short aus der Bitliste
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="len"></param>
    /// <param name="value"></param>
    /// <returns>Die neue Position in der Bitliste hinter den gelesenen Bits</returns>
    public int GetBits(int pos, int len, out short value)
    {
      value = 0;
      for (int i = pos + len - 1; i >= pos; i--)
      {
        value = (short)(value << 1);
        if (this.Bits.Get(i))
        {
          value = (short)(value | 1);
        }
      }
      return pos + len;
    }

    /// <summary>
    /// Ließt einen Bitvorlaufenden byte aus der Bitliste
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="len"></param>
    /// <param name="value"></param>
    /// <returns>Die neue Position in der Bitliste hinter den gelesenen Bits</returns>
    public int GetBits(int pos, int len, out byte value)
    {
      value = 0;
      for (int i = pos + len - 1; i >= pos; i--)
      {
        value = (byte)(value << 1);
        if (this.Bits.Get(i))
        {
          value = (byte)(value | 1);
        }
      }
      return pos + len;
    }

    /// <summary>
    /// Ließt einen byte aus den Bits
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public int GetBits(int pos, out byte value)
    {
      int internalValue = 0;
      int result = GetBits(pos, 8, out internalValue);
      value = (byte)internalValue;

      return result;
    }

    /// <summary>
    /// Ließt einen short aus den Bits
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public int GetBits(int pos, out short value)
    {
      int internalValue = 0;
      int result = GetBits(pos, 16, out internalValue);
      value = (short)internalValue;

      return result;
    }

    /// <summary>
    /// Ließt einen integer aus den Bits
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public int GetBits(int pos, out int value)
    {
      return GetBits(pos, 32, out value);
    }

    /// <summary>
    /// Gibt die Bits in Form einen Oktett-Strings zurück
    /// </summary>
    /// <returns></returns>
    public byte[] GetBytes()
    {
      // Rounds up to whole bytes, e.g. 12 bits give 2 bytes.
      int len = (Bits.Length / 8) + ((Bits.Length % 8 == 0) ? 0 : 1);
      byte[] bytes = new byte[len];
      Bits.CopyTo(bytes, 0);

      return bytes;

    }
  }
}
