using System;

namespace de.syriRia.Common
{
	#region EventArgs
	/// <summary>
	/// Represents EventArgs with a single value.
	/// </summary>
	/// <typeparam name="T">Type of the value.</typeparam>
	[Serializable()]
	public class EventArgs<T> : System.EventArgs
	{
		/// <value>
		/// Gets or sets the value passed with the <see cref="EventArgs"/>.
		/// </value>
		public T Value;

		/// <summary>
		/// Initializes a new instance of the <see cref="EventArgs"/> class with default values.
		/// </summary>
		public EventArgs() : this(default(T)) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="EventArgs"/> class with the specified value.
		/// </summary>
		/// <param name="value">The value to be passed with the <see cref="EventArgs"/>.</param>
		public EventArgs(T value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// Carries two values. Unlike the single-value form, it has no parameterless constructor, so
	/// both values must be given when it is created.
	/// </summary>
	[Serializable()]
	public class EventArgs<T1, T2> : System.EventArgs
	{
		public T1 Value1;
		public T2 Value2;

		public EventArgs(T1 value1, T2 value2)
		{
			this.Value1 = value1;
			this.Value2 = value2;
		}
	}

	/// <summary>
	/// Three-value variant. The fields are public and writable, so a handler can change the values
	/// that later handlers of the same event see.
	/// </summary>
	[Serializable()]
	public class EventArgs<T1, T2, T3> : System.EventArgs
	{
		public T1 Value1;
		public T2 Value2;
		public T3 Value3;

		public EventArgs(T1 value1, T2 value2, T3 value3)
		{
			this.Value1 = value1;
			this.Value2 = value2;
			this.Value3 = value3;
		}
	}
	#endregion
}
