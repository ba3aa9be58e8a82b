// Stand-in for the front end's VB6 COM library dalvoTo: the members of its classes written by hand (the object <-> XML
// conversions of WandleXML and claaTerminvergabe, and the system report, which the stand-in writes to the log folder).
using System;
using System.IO;
using StandIn;

namespace dalvoTo
{
	public partial class WandleXMLClass : WandleXML
	{
		public string WandleObjectInXMLStringNew(ref object vObj, ref bool blAscii)
		{
			return ComObjekt.ZuXml(vObj);
		}

		public void WandleXMLStringInObjectNew(ref string xml, ref object vObj)
		{
			ComObjekt.AusXml(xml, ref vObj);
		}
	}

	public partial class claaTerminvergabeClass : claaTerminvergabe
	{
		public string WandleObjectInXMLString(ref object vObj, ref bool bWithType)
		{
			return ComObjekt.ZuXml(vObj);
		}

		public void WandleXMLStringInObject(ref string xml, ref object vObj)
		{
			ComObjekt.AusXml(xml, ref vObj);
		}

		/// <summary>
		/// Appends the line to the system report (LogFileName in LogOrdner, else SystemReport.log in the program folder).
		/// </summary>
		public object SchreibeSystemReport(ref string Info, ref bool ZeigeMeldung, ref bool SofortSchreiben)
		{
			string ordner = Hole<string>("LogOrdner");
			string datei = Hole<string>("LogFileName");
			string pfad = Path.Combine(ordner == "" ? AppDomain.CurrentDomain.BaseDirectory : ordner, datei == "" ? "SystemReport.log" : datei);
			lock (this)
				File.AppendAllText(pfad, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + Info + Environment.NewLine);
			return true;
		}

		public void SetLogFileName(ref string report)
		{
			Setze("LogFileName", report);
		}
	}
}
