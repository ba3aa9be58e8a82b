/*
 * Looks up strings by name in an assembly's embedded .resources data. It caches one
 * System.Resources.ResourceManager per assembly full name in a static list, guarded by a lock. The
 * public overloads pick either the caller's assembly or the assembly of de.syriRia.Resources. The
 * private overload finds the resource set, unescapes the text and formats it.
 */
using System;
using System.Reflection;
using System.Resources;
using de.syriRia;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
	/// <summary>
	/// Summary description for ResourceManager.
	/// </summary>
	public class ResourceManager
	{
		private static System.Collections.SortedList mResources = new System.Collections.SortedList();

		public static string GetResourceString(string name, params object[] args)
		{
			// GetCallingAssembly is the assembly whose code called this method.
			Assembly assembly = Assembly.GetCallingAssembly();
			return(GetResourceString(assembly, name, args));
		}

        /// <summary>
        /// Always reads from the assembly of de.syriRia.Resources. The flag is not read.
        /// </summary>
        public static string GetResourceString(string name,bool useMdResources, params object[] args)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(de.syriRia.Resources));
            return (GetResourceString(assembly, name, args));        
        }

		private static string GetResourceString(Assembly assembly, string name, params object[] args)
		{
			string result = name;
			try
			{
				System.Resources.ResourceManager resources = null;
				lock(mResources)
				{
					if(mResources.Contains(assembly.FullName))
					{
						resources = (System.Resources.ResourceManager) mResources[assembly.FullName];
					}
					else
					{
						string resourceName = "";
						string[] names = assembly.GetManifestResourceNames();
						foreach(string s in names)
						{
                            // Takes the first manifest resource ending in
                            // "Resources.strings.resources". For the assembly named
                            // syriRia.Resourcen, "Resources.resources" is also accepted.
                            if(s.EndsWith("Resources.strings.resources") || 
                              (assembly.GetName().Name == "syriRia.Resourcen" && s.EndsWith("Resources.resources")))
                            {
								// Strips ".resources" to get the base name, e.g.
								// "X.Resources.strings.resources" becomes "X.Resources.strings".
								resourceName = s.Substring(0, s.Length - ".resources".Length);
								break;
							}
						}
						// If no matching resource exists, nothing is cached, so the next call for
						// this assembly scans the names again.
						if(resourceName != "")
						{
							resources = new System.Resources.ResourceManager(resourceName, assembly);
							mResources.Add(assembly.FullName, resources);
						}
					}
				}
				// Return values: "<resource not found>" if no resource set exists or GetString
				// throws; the name itself if the key is missing or an exception came earlier.
				result = "<resource not found>";
				if(resources != null)
				{ 
					result = resources.GetString(name);
					if(result == null)
					{
						result = name;
					}
					else
					{
						try
						{
							// Turns literal backslash sequences stored in the text into control
							// characters. If string.Format throws, the unescaped but unformatted
							// text is returned.
							result = result.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
							if(args.Length != 0)
							{
								result = string.Format(result, args);
							}
						}
						catch{}
					}
				}
			}
			catch(Exception exc)
			{
				Verboser.WriteLineError(exc);
			}
			return(result);
		}
    }
}
