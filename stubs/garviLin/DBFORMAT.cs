// Stand-in for the coclass DBFORMAT of the front end's VB6 COM library garviLin: the interop interfaces and a managed
// class behind them, so that `new DBFORMAT()` works without the COM server. The conversions are real:
//  - date: day number counted from 27.01.1941 = 1 (no 0; the day before is -1), shown as "dd.MM.yyyy Dd" with the
//    German short day name ("13.12.2026 So"); "H" is today;
//  - time: minutes since midnight plus one (0 means no time), shown as "H:mm" ("8:30" = 511); "J" is now, returned as text.
// Other data kinds pass the value through unchanged.
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace garviLin
{
	[ComImport]
	[Guid("3694B7AD-C96B-40C5-B6C7-A5B63BC506CB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DBFORMAT
	{
		/// <summary>User input to database value (a VARIANT, hence dynamic).</summary>
		[DispId(1610809354)]
		[return: MarshalAs(UnmanagedType.Struct)]
		dynamic Ben_DB_Format([In][MarshalAs(UnmanagedType.BStr)] string Benutzer, [In] dbDatenArt Daten_Art);

		/// <summary>Database value to user text.</summary>
		[DispId(1610809358)]
		[return: MarshalAs(UnmanagedType.Struct)]
		dynamic DB_BEN_Format([In][MarshalAs(UnmanagedType.Struct)] object Benutzer, [In] dbDatenArt Daten_Art);
	}

	[ComImport]
	[Guid("3694B7AD-C96B-40C5-B6C7-A5B63BC506CB")]
	[CoClass(typeof(DBFORMATClass))]
	public interface DBFORMAT : _DBFORMAT
	{
	}

	[ComVisible(true)]
	[Guid("ED6D3922-5D03-4085-BF15-B590F6B8CA2B")]
	[ProgId("garviLin.DBFORMAT")]
	[ClassInterface(ClassInterfaceType.None)]
	public class DBFORMATClass : DBFORMAT
	{
		private static readonly DateTime Zentrum = new DateTime(1941, 1, 27);
		private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");

		public dynamic Ben_DB_Format(string Benutzer, dbDatenArt Daten_Art)
		{
			string s = (Benutzer ?? "").Trim();
			switch (Daten_Art)
			{
				case dbDatenArt.mdldatum:
					DateTime d;
					if (s.Equals("H", StringComparison.OrdinalIgnoreCase))
						d = DateTime.Today;
					else if (!DateTime.TryParse(s.Split(' ')[0], Deutsch, DateTimeStyles.None, out d))
						return 0;
					int tage = (int)(d.Date - Zentrum).TotalDays;
					return tage >= 0 ? tage + 1 : tage;
				case dbDatenArt.mdlUhrzeit:
					TimeSpan t;
					if (s.Equals("J", StringComparison.OrdinalIgnoreCase))
						t = DateTime.Now.TimeOfDay;
					else if (!TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out t))
						return "0";
					return ((int)t.TotalMinutes + 1).ToString();
				default:
					return Benutzer;
			}
		}

		public dynamic DB_BEN_Format(object Benutzer, dbDatenArt Daten_Art)
		{
			if (Benutzer == null || Benutzer is DBNull)
				return "";
			switch (Daten_Art)
			{
				case dbDatenArt.mdldatum:
					int tage = Convert.ToInt32(Benutzer);
					if (tage == 0)
						return "";
					DateTime d = Zentrum.AddDays(tage > 0 ? tage - 1 : tage);
					return d.ToString("dd.MM.yyyy", Deutsch) + " " + Deutsch.DateTimeFormat.GetAbbreviatedDayName(d.DayOfWeek);
				case dbDatenArt.mdlUhrzeit:
					int minuten = Convert.ToInt32(Benutzer) - 1;
					if (minuten < 0)
						return "";
					return string.Format("{0}:{1:00}", minuten / 60, minuten % 60);
				default:
					return Benutzer.ToString();
			}
		}
	}
}
