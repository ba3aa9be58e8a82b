using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace de.syriRia.Common
{
  /// <summary>
  /// Codiert und Decodiert eine Beliebig lange Zahl als Text.
  /// uses only lower case 0-9 and a-z; no umlaut, special characters etc.
  /// </summary>
  public class Code36
  {
    private static char[] Codes;

    private static char PaddingCode;

    static Code36()
    {
      Codes = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                              'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j',
                              'k', 'l', 'm', 'n', 'o', 'p', 'r', 's', 't', 'u',
                              'v', 'w', 'x', 'y', 'z'};
      PaddingCode = 'q';
    }

    private static char IntToCode(int c)
    {
      return Codes[c];
    }

    private static int CodeToInt(char code)
    {
      for (int i = 0; i < Codes.Length; i++)
      {
        if (Codes[i] == code)
          return i;
      }

      throw new Exception();
    }

    /// <summary>
    /// Encodiert die als bytes vorliegenden Daten in einen Datenstring
    /// </summary>
    /// <param name="buffer"></param>
    /// <param name="minlength"></param>
    /// <returns></returns>
    public static string Encode(byte[] buffer, int minlength)
    {
      StringBuilder result = new StringBuilder();
      BigNumber val = new BigNumber(256);
      int rem = 0;
      val.Set(buffer);
      // An all-zero buffer gives an empty digit string, and then only padding.
      while (!val.Equals(0))
      {
        val.Divide(Codes.Length, out rem);
        result.Insert(0, IntToCode(rem));
      }
      while (result.Length < minlength)
      {
        result.Insert(0, PaddingCode);
      }

      return result.ToString();
    }

    /// <summary>
    /// decodiert den String und liefert ihn als Buffer zurück. Der Datenpuffer reicht allerdings
    /// nicht unbedingt 8 bit genau, es kann vorkommen, dass er um einen Buffer größer ist als nötig, enthält dann aber
    /// voranstehende Nullen
    /// </summary>
    /// <param name="text"></param>
    /// <param name="minlength"></param>
    /// <returns></returns>
    public static byte[] Decode(string text, int minlength)
    {
      // Removes every q before decoding, so the padding may appear anywhere.
      string erasestring = new string(PaddingCode, 1);
      text = text.Replace(erasestring, "");

      List<byte> resultTemp = new List<byte>();

      byte[] result = new byte[text.Length];
      BigNumber rest = new BigNumber(Codes.Length);
      int length = 0;
      foreach (char c in text)
      {
        result[length] = (byte)CodeToInt(c);
        ++length;
      }

      rest.Set(result);
      int rem = 0;
      while (!rest.Equals(0))
      {
        rest.Divide(256, out rem);
        resultTemp.Insert(0, (byte)rem);
      }
      // Leading zero bytes are lost in encoding. minlength restores them only up to the requested
      // length.
      while (resultTemp.Count < minlength)
      {
        resultTemp.Insert(0, 0);
      }

      result = resultTemp.ToArray();

      return result;
    }

    /// <summary>
    /// c# mode: 100000: 11s
    /// </summary>
    /// <param name="courses"></param>
    public static void Test(int courses)
    {
      Random r = new Random(DateTime.Now.Millisecond);
      byte[] input = null;

      for (int k = 0; k < courses; ++k)
      {
        input = new byte[16];
        for (int i = 0; i < 16; ++i)
        {
          input[i] = (byte)r.Next(0, 255);
        }

        // Round-trip check: 16 bytes are encoded to at least 25 characters and decoded back to 16
        // bytes.
        byte[] result = Code36.Decode(Code36.Encode(input, 25), 16);

        if (!BigNumber.Equals(input, result))
          System.Diagnostics.Trace.WriteLine("error");

        if (k % 1000 == 0)
        {
          System.Diagnostics.Trace.WriteLine(k);
          Application.DoEvents();
        }
      }
    }
  }
}
