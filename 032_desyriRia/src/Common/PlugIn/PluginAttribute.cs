/*
 * Declares the attributes the loader and FunctionList look for. PluggableAttribute marks a plugin
 * class with its Guid and its dependency list. PluggableCallAttribute and its start, stop and
 * interception subclasses mark the methods that FunctionList registers, which it tells apart with
 * type checks.
 */
using System;

namespace de.syriRia.Common.PlugIn
{
	/// <summary></summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PluggableAttribute : Attribute
	{
        private string[] mDependencies;
		/// <summary></summary>
		public readonly System.Guid Guid;
		/// <summary></summary>
		public PluggableAttribute(string guid)
		{
			// An unparsable guid string makes this constructor throw.
			Guid = new Guid(guid);
		}

		/// <summary></summary>
		public string[] Dependencies
		{
			set { mDependencies = value; }
			get { return mDependencies; }
		}
	}
	/// <summary></summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class PluggableCallAttribute : Attribute
	{
		/// <summary></summary>
		public PluggableCallAttribute()
		{
		}
	}
	/// <summary></summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class InterceptionCallAttribute : PluggableCallAttribute
	{
		/// <summary></summary>
		public InterceptionCallAttribute()
		{
		}
	}
	/// <summary></summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class PluggableStartAttribute : PluggableCallAttribute
	{
		/// <summary></summary>
		public PluggableStartAttribute()
		{
		}
	}
	/// <summary></summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class PluggableStopAttribute : PluggableCallAttribute
	{
		/// <summary></summary>
		public PluggableStopAttribute()
		{
		}
	}

}
