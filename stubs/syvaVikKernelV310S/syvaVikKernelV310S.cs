// Stand-in for the front end's VB6 COM library syvaVikKernelV310S: interfaces of its classes, members as 030 calls them (stand-in GUIDs where the real ones are unknown).
using System;
using System.Runtime.InteropServices;

namespace syvaVikKernelV310S
{
	[ComImport, Guid("93b80a7a-9837-d01a-a648-5e1f5125e664")]
	public partial interface _clBelTermineMaster
	{
		bool Abbruch { get; set; }
		short Ankunft { get; set; }
		string ArtVergabe { get; set; }
		short Aufgerufen { get; set; }
		short AufrufModus { get; set; }
		int BeginnBehandlung { get; set; }
		int BelegteTermineID { get; set; }
		short CheckInModus { get; set; }
		int Datum { get; set; }
		int DatumTerminAnlage { get; set; }
		int EMailVersendet { get; set; }
		short EndeBehandlung { get; set; }
		int EndePraxis { get; set; }
		int Flag { get; set; }
		bool geloescht { get; set; }
		int GeraeteID { get; set; }
		short GesamtBis { get; set; }
		short GesamtVon { get; set; }
		int MakroJoinId { get; set; }
		string MethodeArt { get; set; }
		int MethodeID { get; set; }
		short MethodeLfd { get; set; }
		int MethodeMaster { get; set; }
		string Notiz { get; set; }
		string NotizETerminal { get; set; }
		short PatArt { get; set; }
		int PatBis { get; set; }
		int PatientenId { get; set; }
		string PatName { get; set; }
		bool PatNotiz { get; set; }
		int PatVon { get; set; }
		int PlanId { get; set; }
		int RaumId { get; set; }
		bool RecallAusgefuehrt { get; set; }
		int SMSVersendet { get; set; }
		short SonderZeichen { get; set; }
		bool Speichere();
		string StationTerminAnlage { get; set; }
		string TabellenName { get; set; }
		string UserTerminAnlage { get; set; }
	}
	[ComImport, Guid("fd3fffdb-10db-e09a-53d9-59c92b5e8a9f"), CoClass(typeof(clBelTermineMasterClass))]
	public partial interface clBelTermineMaster : _clBelTermineMaster
	{
		void set_Abbruch(bool p0);
		void set_Ankunft(int p0);
		void set_ArtVergabe(string p0);
		void set_Aufgerufen(ref short tmpVAR);
		void set_AufrufModus(ref short mdsAufrufModus);
		void set_BeginnBehandlung(int p0);
		void set_BelegteTermineID(int p0);
		void set_Datum(int p0);
		void set_DatumTerminAnlage(int p0);
		void set_EMailVersendet(int p0);
		void set_EndeBehandlung(short p0);
		void set_EndePraxis(int p0);
		void set_Flag(int p0);
		void set_geloescht(bool p0);
		void set_GeraeteID(int p0);
		void set_GesamtBis(short p0);
		void set_GesamtVon(short p0);
		void set_MakroJoinId(int p0);
		void set_MethodeArt(string p0);
		void set_MethodeID(int p0);
		void set_MethodeLfd(short p0);
		void set_MethodeMaster(int p0);
		void set_Notiz(string p0);
		void set_NotizETerminal(string p0);
		void set_PatArt(short p0);
		void set_PatBis(int p0);
		void set_PatientenId(ref int patId);
		int get_BelegteTermineID();
		void set_PatName(ref string patName);
		void set_PatNotiz(bool p0);
		void set_PatVon(int p0);
		void set_PlanId(int p0);
		void set_RaumId(int p0);
		void set_RecallAusgefuehrt(bool p0);
		void set_SMSVersendet(int p0);
		void set_SonderZeichen(short p0);
		void set_StationTerminAnlage(string p0);
		void set_UserTerminAnlage(string p0);
		int get_Datum();
	}
	[ComImport, Guid("9ff32b59-3370-38fa-832c-34817062db83")]
	public partial interface _clBelTerminePersonal
	{
		string Art { get; set; }
		short Behandler { get; set; }
		int BTID { get; set; }
		int Datum { get; set; }
		int lfdNummer { get; set; }
		int PersonBis { get; set; }
		int PersonId { get; set; }
		int PersonVon { get; set; }
		string TabellenName { get; set; }
	}
	[ComImport, Guid("c4a84a3f-4d3f-cb3a-9a66-6c6f7c6bfdaf"), CoClass(typeof(clBelTerminePersonalClass))]
	public partial interface clBelTerminePersonal : _clBelTerminePersonal
	{
		string get_Art();
		short get_Behandler();
		int get_BTID();
		int get_Datum();
		int get_lfdNummer();
		int get_PersonBis();
		int get_PersonId();
		int get_PersonVon();
		void set_Art(string p0);
		void set_Behandler(short p0);
		void set_BTID(int p0);
		void set_Datum(int p0);
		void set_lfdNummer(int p0);
		void set_PersonBis(int p0);
		void set_PersonId(int p0);
		void set_PersonVon(int p0);
	}
	[ComImport, Guid("0aa4b2cb-ec5f-b75f-5df3-5e14687a6919"), CoClass(typeof(colBelTerminePersonalClass))]
	public partial interface colBelTerminePersonal : _colBelTerminePersonal, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("80d1461b-4e48-341a-631b-a3d8f262e4d4")]
	public partial interface _clPatientPraxis
	{
		object Geburtsdatum { get; set; }
		int MvzLfdNummer { get; set; }
		string Name { get; set; }
		string PatIDFremdPraxis { get; set; }
		string Vorname { get; set; }
	}
	[ComImport, Guid("f01ca4c7-2513-7f4b-1f6e-e9484976858a"), CoClass(typeof(clPatientPraxisClass))]
	public partial interface clPatientPraxis : _clPatientPraxis
	{
		int get_MvzLfdNummer();
	}
	[ComImport, Guid("8472c13f-0430-88b1-f10f-c76dadc6b739")]
	public partial interface _colPatientPraxis : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("97069a33-a4c9-1b59-664e-d04da1b0dbaf"), CoClass(typeof(colPatientPraxisClass))]
	public partial interface colPatientPraxis : _colPatientPraxis, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("81827880-f769-3590-db04-6f86e77bda6c")]
	public partial interface _clPatientTermine
	{
	}
	[ComImport, Guid("299b5325-9a75-1969-6af3-c65d6d0e1169"), CoClass(typeof(clPatientTermineClass))]
	public partial interface clPatientTermine : _clPatientTermine
	{
		void set_ExtTerminId(object p0);
		void set_MvzLfdNummer(ref short mvzLfdNummer);
	}
	[ComImport, Guid("09d73c13-f8ae-56f1-28c6-28e7ebf7f494")]
	public partial interface _colPatientTermine : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("5e5881eb-723c-3e2f-9338-6098ac74d2fe"), CoClass(typeof(colPatientTermineClass))]
	public partial interface colPatientTermine : _colPatientTermine, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("12698a38-83a0-6bc6-5b17-9848be1d302d")]
	public partial interface _clBelNewPersonal
	{
		int PersonID { get; set; }
	}
	[ComImport, Guid("45b282d2-933e-c811-5c26-36789972b7ee"), CoClass(typeof(clBelNewPersonalClass))]
	public partial interface clBelNewPersonal : _clBelNewPersonal
	{
	}
}
