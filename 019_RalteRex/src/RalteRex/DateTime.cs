/*
 * Exposes System.DateTime to COM through a wrapper that holds a single value in _theObject. The
 * Ctor overloads replace that value, and the Add methods, ToLocalTime, ToUniversalTime and Date
 * return new wrappers without changing this one. The component and formatting properties read the
 * held value. DaysInMonth, IsLeapYear, Now, Today and UtcNow do not read it at all.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651375-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.DateTime")]	
	[ComVisible(true)]
	public class DateTime : ObjectSafety, IDateTime
	{
		private System.DateTime _theObject;

		/// <summary>
		/// The parameterless value is zero ticks, midnight on 1 January 0001, until a Ctor overload
		/// replaces it.
		/// </summary>
		public DateTime()
		{
			_theObject = new System.DateTime();
		}

		/// <summary>
		/// Takes object so a boxed System.DateTime can be passed in; any other type throws
		/// InvalidCastException.
		/// </summary>
		internal DateTime(object theObject)
		{
			_theObject = (System.DateTime)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}

			internal set
			{
				_theObject = (System.DateTime)value;
			}
		}
		#region IDateTime Members
		
		/// <summary>
		/// One tick is 100 nanoseconds, so 10,000,000 ticks is one second after the minimum date.
		/// </summary>
		void IDateTime.Ctor(long ticks)
		{
			_theObject = new System.DateTime(ticks);
		}

		/// <summary>
		/// The RalteRex DateTimeKind is cast by number, so its members must keep the same values as
		/// System.DateTimeKind.
		/// </summary>
		void IDateTime.Ctor(long ticks, DateTimeKind kind)
		{
			_theObject = new System.DateTime(ticks, (System.DateTimeKind)kind);
		}

		/// <summary>
		/// Invalid dates such as month 13 or 30 February throw ArgumentOutOfRangeException from
		/// System.DateTime.
		/// </summary>
		void IDateTime.Ctor (int year, int month, int day)
		{
			_theObject = new System.DateTime(year, month, day);
		}

	 	void IDateTime.Ctor(int year, int month, int day, int hour, int minute, int second)
		{
			_theObject = new System.DateTime(year, month, day, hour, minute, second);
		}

		void IDateTime.Ctor(int year, int month, int day, int hour, int minute, int second, DateTimeKind kind)
		{
			_theObject = new System.DateTime(year, month, day, hour, minute, second, (System.DateTimeKind)kind);
		}

		void IDateTime.Ctor(int year, int month, int day, int hour, int minute, int second, int millisecond)
		{
			_theObject = new System.DateTime(year, month, day, hour, minute, second, millisecond);
		}

		void IDateTime.Ctor(int year, int month, int day, int hour, int minute, int second, int millisecond, DateTimeKind kind)
		{
			_theObject = new System.DateTime(year, month, day, hour, minute, second, millisecond, (System.DateTimeKind)kind);
		}

		/// <summary>
		/// System.DateTime is immutable, so each Add method returns a new wrapper and leaves this
		/// one as it was.
		/// </summary>
		DateTime IDateTime.AddDays(double value)
		{
			return new DateTime (_theObject.AddDays(value));
		}

		DateTime IDateTime.AddHours(double value)
		{
			return new DateTime (_theObject.AddHours(value));
		}

		DateTime IDateTime.AddMilliseconds(double value)
		{
			return new DateTime (_theObject.AddMilliseconds(value));
		}

		DateTime IDateTime.AddMinutes(double value)
		{
			return new DateTime (_theObject.AddMinutes(value));
		}

		DateTime IDateTime.AddMonths(int months)
		{
			return new DateTime (_theObject.AddMonths(months));
		}

		DateTime IDateTime.AddSeconds(double value)
		{
			return new DateTime (_theObject.AddSeconds(value));
		}

		/// <summary>
		/// Takes int, so one call can move the value by at most 2,147,483,647 ticks, about 214.7
		/// seconds.
		/// </summary>
		DateTime IDateTime.AddTicks(int value)
		{
			return new DateTime (_theObject.AddTicks(value));
		}

		DateTime IDateTime.AddYears(int value)
		{
			return new DateTime (_theObject.AddYears(value));
		}

		/// <summary>
		/// Static in effect: the result depends only on the arguments, for example (2024, 2) gives
		/// 29.
		/// </summary>
		int IDateTime.DaysInMonth (int year, int month)
		{
			return System.DateTime.DaysInMonth(year, month);
		}

		/// <summary>
		/// System.DateTime.Equals compares ticks only, so two values with the same ticks and
		/// different Kind are equal.
		/// </summary>
		bool IDateTime.Equals(DateTime value)
		{
			return _theObject.Equals(value.TheObject);
		}

		bool IDateTime.IsDaylightSavingTime()
		{
			return _theObject.IsDaylightSavingTime();
		}

		bool IDateTime.IsLeapYear(int year)
		{
			return System.DateTime.IsLeapYear(year);
		}

		DateTime IDateTime.ToLocalTime()
		{
			return new DateTime(_theObject.ToLocalTime());
		}

		string IDateTime.ToLongDateString()
		{
			return _theObject.ToLongDateString();
		}

		string IDateTime.ToLongTimeString()
		{
			return _theObject.ToLongTimeString();
		}

		string IDateTime.ToShortDateString()
		{
			return _theObject.ToShortDateString();
		}

		string IDateTime.ToShortTimeString()
		{
			return _theObject.ToShortTimeString();
		}

		DateTime IDateTime.ToUniversalTime()
		{
			return new DateTime(_theObject.ToUniversalTime());
		}

		DateTime IDateTime.Date
		{
			get
			{
				return new DateTime(_theObject.Date);
			}
		}

		int IDateTime.Day
		{
			get
			{
				return _theObject.Day;
			}
		}

		/// <summary>
		/// Cast by number, so RalteRex DayOfWeek must number Sunday as 0, as System.DayOfWeek does.
		/// </summary>
		DayOfWeek IDateTime.DayOfWeek
		{
			get
			{
				return (DayOfWeek)_theObject.DayOfWeek;
			}
		}

		int IDateTime.DayOfYear
		{
			get
			{
				return _theObject.DayOfYear;
			}
		}

		int IDateTime.Hour
		{
			get
			{
				return _theObject.Hour;
			}
		}

		DateTimeKind IDateTime.Kind
		{
			get
			{
				return (DateTimeKind)_theObject.Kind;
			}
		}

		int IDateTime.Millisecond
		{
			get
			{
				return _theObject.Millisecond;
			}
		}

		int IDateTime.Minute
		{
			get
			{
				return _theObject.Minute;
			}
		}

		int IDateTime.Month
		{
			get
			{
				return _theObject.Month;
			}
		}

		/// <summary>
		/// Now, Today and UtcNow read the clock and ignore the held value, so any instance can
		/// serve as a factory.
		/// </summary>
		DateTime IDateTime.Now
		{
			get
			{
				return new DateTime(System.DateTime.Now);
			}
		}

		int IDateTime.Second
		{
			get
			{
				return _theObject.Second;
			}
		}

		long IDateTime.Ticks
		{
			get
			{
				return _theObject.Ticks;
			}
		}

		DateTime IDateTime.Today
		{
			get
			{
				return new DateTime(System.DateTime.Today);
			}
		}

		DateTime IDateTime.UtcNow
		{
			get
			{
				return new DateTime(System.DateTime.UtcNow);
			}
		}

		int IDateTime.Year
		{
			get
			{
				return _theObject.Year;
			}
		}
		#endregion
	}
}
