/*
 * Maps "key=value" text files onto the public properties of a derived class by reflection. A
 * subclass registers property names with AddKey, normally in its constructor. WriteToFile writes
 * only those registered keys, in registration order. ReadFromFile sets any public property whose
 * name matches a key in the file, registered or not. Values pass through Convert.ChangeType on
 * reading and ToString on writing, so "Port=8080" becomes the int 8080 and is written back as
 * "Port=8080".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using de.syriRia.Diagnostics;

namespace de.syriRia.Settings
{
    /// <summary>
    /// basisklasse für alle Ini-Files
    /// </summary>
    public abstract class BaseIni
    {
        #region Fields
        /// <summary>
        /// Property names in the order they were registered; this order is the line order that
        /// WriteToFile produces.
        /// </summary>
        private List<string> mKeys;
        #endregion

        #region Constructor
        public BaseIni()
        {
            mKeys = new List<string>();
        }
        #endregion

        #region Public
        /// <summary>
        /// A name that is already registered is ignored. A name with no public property of exactly
        /// that case throws KeyNotFoundException, so a misspelled key fails as soon as the object
        /// is constructed.
        /// </summary>
        public void AddKey(string key)
        {
            if (!mKeys.Contains(key))
            {
                if (HasProperty(key))
                {
                    mKeys.Add(key);
                }
                else
                {
                    throw new KeyNotFoundException(key);
                }
            }
        }

        /// <summary>
        /// Returns false only when the file does not exist. Lines without '=' are skipped, and a
        /// value that ChangeType cannot convert throws out of this method.
        /// </summary>
        public Boolean ReadFromFile(string filePath)
        {
            Boolean success = false;

            if (File.Exists(filePath))
            {
                var lines = File.ReadAllLines(filePath);
                foreach (var line in lines)
                {
                    // The limit of 2 keeps any later '=' in the value: "A=b=c" gives key "A" and
                    // value "b=c".
                    var parts = line.Split(new[] { '=' }, 2);

                    if (parts.Length >= 2)
                    {
                        var key = parts[0].Trim();
                        var val = parts[1].Trim();

                        SetProperty(key, val);
                    }
                }

                success = true;
            }

            return success;
        }

        /// <summary>
        /// Exceptions are logged through Verboser and reported as false instead of being thrown.
        /// </summary>
        public Boolean WriteToFile(string filePath)
        {
            Boolean success = false;

            try
            {
                var lines = new List<string>();

                foreach (var key in mKeys)
                {
                    var val = GetProperty(key);

                    // A null property produces no line, so reading the file back leaves that
                    // property untouched.
                    if (val != null)
                    {
                        lines.Add(string.Format("{0}={1}", key, val));
                    }
                }

                File.WriteAllLines(filePath, lines.ToArray());
                success = true;
            }
            catch(Exception exc)
            {
                Verboser.WriteLineError(exc);
            }

            return success;
        }

        /// <summary>
        /// Returns null, the default of a class type, when the file is missing or reading throws;
        /// the exception is only logged.
        /// </summary>
        public static T ReadFromFile<T>(string filePath) where T:BaseIni, new()
        {
            T ini = default(T);

            try
            {
                T newIni = new T();

                if(newIni.ReadFromFile(filePath))
                {
                    ini = newIni;
                }
            }
            catch(Exception exc)
            {
                Verboser.WriteLineError(exc);
            }

            return ini;
        }

        /// <summary>
        /// The bool result of the instance call is dropped.
        /// </summary>
        public static void WriteToFile(BaseIni ini, string filePath)
        {
            ini.WriteToFile(filePath);
        }
        #endregion

        #region Private
        /// <summary>
        /// Any exception from the reflection lookup is swallowed and counted as "no such property".
        /// </summary>
        private Boolean HasProperty(string key, out PropertyInfo property)
        {
            property = null;

            try
            {
                property = this.GetType().GetProperty(key);
            }
            catch { }

            return property != null;
        }

        private Boolean HasProperty(string key)
        {
            PropertyInfo info;
            return HasProperty(key, out info);
        }

        private void SetProperty(string key, Object value)
        {
            PropertyInfo info;
            if (HasProperty(key, out info))
            {
                // Converts the text to the property's type, e.g. "42" becomes 42 for an int
                // property; keys with no matching property never reach this line because of the
                // HasProperty check.
                info.SetValue(this, Convert.ChangeType(value, info.PropertyType), null);
            }
        }

        private object GetProperty(string key)
        {
            object val = null;

            PropertyInfo info;
            if (HasProperty(key, out info))
            {
                val = info.GetValue(this, null);
            }

            return val;
        }
        #endregion
    }
}
