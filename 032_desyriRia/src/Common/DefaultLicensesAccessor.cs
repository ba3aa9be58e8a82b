/*
 * Reads and writes an MdLicenses object as the file syriRia.lic in the folder from
 * Utility.GetFolderPath, using BinaryFormatter. Both methods set up the formatter the same way
 * (full assembly names, type info always written, V1toV2Binder), so a file written by SaveSettings
 * can be read back by LoadSettings. Errors are logged through Verboser and then passed on to the
 * caller.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
  public class DefaultLicensesAccessor : ISettingsAccess<MdLicenses>
  {
    public MdLicenses LoadSettings()
    {
      MdLicenses result = null;
      string filename = Path.Combine(Utility.GetFolderPath(), "syriRia.lic");

      BinaryFormatter formatter = null;
      FileStream stream = null;

      // A missing file is not an error. The method returns null and the caller decides what an
      // empty state means.
      if (File.Exists(filename))
      {
        try
        {
          formatter = new BinaryFormatter();
          formatter.AssemblyFormat = FormatterAssemblyStyle.Full;
          formatter.Binder = new V1toV2Binder();
          formatter.TypeFormat = FormatterTypeStyle.TypesAlways;

          stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);

          // The as-cast gives null instead of throwing when the file's root object is not an
          // MdLicenses.
          result = formatter.Deserialize(stream) as MdLicenses;
        }
        catch (Exception ex)
        {
          Verboser.WriteLineError(ex);
          throw ex;
        }
        finally
        {
          if (stream != null)
            stream.Close();
        }
      }

      return result;
    }

    public void SaveSettings(MdLicenses settings)
    {
      string filename = Path.Combine(Utility.GetFolderPath(), "syriRia.lic");

      BinaryFormatter formatter = null;
      FileStream stream = null;

      // beim Schreiben einen Fehler durchreichen, Caller soll darauf sinnvoll reagieren.

      try
      {
        formatter = new BinaryFormatter();
        formatter.AssemblyFormat = FormatterAssemblyStyle.Full;
        formatter.Binder = new V1toV2Binder();
        formatter.TypeFormat = FormatterTypeStyle.TypesAlways;

        // FileMode.Create truncates an existing file. FileShare.None keeps other handles from
        // opening it while the object graph is written.
        stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);

        formatter.Serialize(stream, settings);
      }
      catch (Exception ex)
      {
        Verboser.WriteLineError(ex);
        throw ex;
      }
      finally
      {
        if (stream != null)
          stream.Close();
      }
    }
  }
}
