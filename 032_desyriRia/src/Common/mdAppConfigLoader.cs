/*
 * Finds and loads an optional syriRia.AppConfig.dll and creates instances of named types from it,
 * so installation-specific behaviour can come from that assembly. GetInterface searches for the
 * file, caches the loaded assembly and each created object by type name, and returns null when
 * nothing fits. VersionInformation uses GetInterface and falls back to a built-in implementation
 * based on the running assembly's version.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
  /// <summary>
  /// Lädt spezielle verhaltensweisen der Infrastrukturimplementierung
  /// </summary>
  public static class MdAppConfigLoader
  {
    private static Assembly mAssembly = null;
    /// <summary>
    /// Objects created so far, keyed by full type name. A null result from CreateInstance is stored
    /// too, so a missing type is not looked up again.
    /// </summary>
    private static Dictionary<string, object> mInstances = new Dictionary<string,object>();

    private static Assembly LoadAssembly(string path)
    {
      if (File.Exists(path))
      {
        try
        {
          return Assembly.LoadFile(path);
        }
        catch (Exception ex)
        {
          Verboser.WriteLineError(ex);
        }
      }

      return null;
    }

    /// <summary>
    /// Gibt die angeforderte Schnittstelle zurück
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="type"></param>
    /// <returns></returns>
    public static T GetInterface<T>(string type) where T : class
    {
      try
      {
        object result = null;

        string path = Application.StartupPath;

        // Walks up from the startup folder and stops once the path is its own root, so the root
        // itself is not searched. Example: from C:\App\bin it tries C:\App\bin and C:\App, then
        // stops at C:\.
        while ((mAssembly == null) && (Path.GetPathRoot(path) != path))
        {
          mAssembly = LoadAssembly(Path.Combine(path, "syriRia.AppConfig.dll"));
          if (mAssembly == null)
          {
            path = Path.GetDirectoryName(path);
          }
        }

        // An assembly found once stays in mAssembly; as long as none has been found, every call
        // repeats the whole search.
        if (mAssembly == null)
        {
          mAssembly = LoadAssembly(Path.Combine(Utility.GetFolderPath(), "syriRia.AppConfig.dll"));
        }

        if (mAssembly == null)
        {
          mAssembly = LoadAssembly(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "syriRia.AppConfig.dll"));
        }

        if (mAssembly != null)
        {
          if (mInstances.ContainsKey(type))
          {
            result = mInstances[type];
          }
          else
          {
            Type[] types = mAssembly.GetTypes();
            result = mAssembly.CreateInstance(type);
            mInstances[type] = result;
          }
        }

        // The as cast gives null when the cached object does not implement T; exceptions are
        // logged and also give null.
        return result as T;
      }
      catch (Exception ex)
      {
        Verboser.WriteLineError(ex);
        return null;
      }
    }

    /// <summary>
    /// Gibt die aktuelle Versionsnummer von syriRia zurück.
    /// </summary>
    /// <returns>Die Versionsnummer</returns>
    public static IMdVersionInformation VersionInformation
    {
      get 
      {
        IMdVersionInformation result = GetInterface<IMdVersionInformation>("de.syriRia.AppConfig.MdVersionInformation");
        if (result == null)
        {
          result = new DefaultMdVersionInformation();
        }

        return result;
      }
    }

    #region DefaultMdVersionInformation
    private class DefaultMdVersionInformation : IMdVersionInformation
    {
      public MdVersion GetCurrentMdVersion()
      {
        Version version = GetCurrentVersion();
        return (MdVersion)version;
      }


      public Version GetCurrentVersion()
      {
        Version version = null;
        // GetEntryAssembly can return null, in which case the executing assembly is used. When no
        // version is available, an empty Version (0.0) is returned.
        Assembly entryAssembly = Assembly.GetEntryAssembly();
        if (entryAssembly == null)
        {
          entryAssembly = Assembly.GetExecutingAssembly();
        }

        if (entryAssembly == null)
        {
          version = new Version();
        }
        else
        {
          version = entryAssembly.GetName().Version;
          if (version == null || string.IsNullOrEmpty(version.ToString()))
          {
            version = new Version();
          }
        }

        return version;
      }

      public bool IsCompatibleVersion(HostInformation host, out Exception ex)
      {
        ex = default(Exception);

        return true;
      }
    }
    #endregion
  }
}
