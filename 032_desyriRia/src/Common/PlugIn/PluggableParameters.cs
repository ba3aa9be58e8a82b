/*
 * Wraps a plugin type together with its first PluggableAttribute, turning the attribute's
 * dependency strings into Guids once at construction and exposing them with the attribute's Guid
 * and the type.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace de.syriRia.Common.PlugIn
{
	public sealed class PluggableParameters
	{
		PluggableAttribute mPluggableAttribute;
		Type mType;
		Guid[] mDependencies;
		PluginState[] mStates;

		public PluggableParameters(Type t)
		{
			// Passing true also finds the attribute on base classes. Debug.Assert checks only in
			// debug builds; without the attribute, attribute[0] throws.
			PluggableAttribute[] attribute = (PluggableAttribute[])t.GetCustomAttributes(typeof(PluggableAttribute), true);
			Debug.Assert(attribute.Length > 0);

			mType = t;
			mPluggableAttribute = attribute[0];

			if (mPluggableAttribute.Dependencies != null)
			{
				mDependencies = new Guid[mPluggableAttribute.Dependencies.Length];
				for (int i = 0; i < mPluggableAttribute.Dependencies.Length; ++i)
					mDependencies[i] = new Guid(mPluggableAttribute.Dependencies[i]);
			}
			else
			{
				// An empty array rather than null lets callers loop over Dependencies without
				// checking.
				mDependencies = new Guid[0];
			}

			mStates = new PluginState[0];
		}

		public Guid Guid
		{
			get { return mPluggableAttribute.Guid; }
		}

		public Guid[] Dependencies
		{
			get { return mDependencies; }
		}

		public Type Type
		{
			get { return mType; }
		}
	}
}
