// Stand-in for the front end's VB6 COM library syvaVikKernelV310S: the plain managed classes behind its interfaces (generated from the
// interfaces; values set on an object are held by name and read back, collections hold their elements, what needs the front
// end's database or kernel answers from what the object holds). Hand-written members are in the *.Class.cs files.
using System;
using StandIn;

namespace syvaVikKernelV310S
{
	public partial class clBelNewPersonalClass : ComObjekt, clBelNewPersonal
	{
		int syvaVikKernelV310S._clBelNewPersonal.PersonID { get => Hole<int>("PersonID"); set => Setze("PersonID", value); }
	}
	public partial class clBelTermineMasterClass : ComObjekt, clBelTermineMaster
	{
		void syvaVikKernelV310S.clBelTermineMaster.set_Abbruch(bool p0) { Setze("Abbruch", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_Ankunft(int p0) { Setze("Ankunft", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_ArtVergabe(string p0) { Setze("ArtVergabe", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_Aufgerufen(ref short tmpVAR) { Setze("Aufgerufen", tmpVAR); }
		void syvaVikKernelV310S.clBelTermineMaster.set_AufrufModus(ref short mdsAufrufModus) { Setze("AufrufModus", mdsAufrufModus); }
		void syvaVikKernelV310S.clBelTermineMaster.set_BeginnBehandlung(int p0) { Setze("BeginnBehandlung", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_BelegteTermineID(int p0) { Setze("BelegteTermineID", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_Datum(int p0) { Setze("Datum", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_DatumTerminAnlage(int p0) { Setze("DatumTerminAnlage", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_EMailVersendet(int p0) { Setze("EMailVersendet", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_EndeBehandlung(short p0) { Setze("EndeBehandlung", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_EndePraxis(int p0) { Setze("EndePraxis", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_Flag(int p0) { Setze("Flag", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_geloescht(bool p0) { Setze("geloescht", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_GeraeteID(int p0) { Setze("GeraeteID", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_GesamtBis(short p0) { Setze("GesamtBis", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_GesamtVon(short p0) { Setze("GesamtVon", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_MakroJoinId(int p0) { Setze("MakroJoinId", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_MethodeArt(string p0) { Setze("MethodeArt", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_MethodeID(int p0) { Setze("MethodeID", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_MethodeLfd(short p0) { Setze("MethodeLfd", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_MethodeMaster(int p0) { Setze("MethodeMaster", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_Notiz(string p0) { Setze("Notiz", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_NotizETerminal(string p0) { Setze("NotizETerminal", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PatArt(short p0) { Setze("PatArt", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PatBis(int p0) { Setze("PatBis", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PatientenId(ref int patId) { Setze("PatientenId", patId); }
		int syvaVikKernelV310S.clBelTermineMaster.get_BelegteTermineID() { return Hole<int>("BelegteTermineID"); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PatName(ref string patName) { Setze("PatName", patName); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PatNotiz(bool p0) { Setze("PatNotiz", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PatVon(int p0) { Setze("PatVon", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_PlanId(int p0) { Setze("PlanId", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_RaumId(int p0) { Setze("RaumId", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_RecallAusgefuehrt(bool p0) { Setze("RecallAusgefuehrt", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_SMSVersendet(int p0) { Setze("SMSVersendet", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_SonderZeichen(short p0) { Setze("SonderZeichen", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_StationTerminAnlage(string p0) { Setze("StationTerminAnlage", p0); }
		void syvaVikKernelV310S.clBelTermineMaster.set_UserTerminAnlage(string p0) { Setze("UserTerminAnlage", p0); }
		int syvaVikKernelV310S.clBelTermineMaster.get_Datum() { return Hole<int>("Datum"); }
		bool syvaVikKernelV310S._clBelTermineMaster.Abbruch { get => Hole<bool>("Abbruch"); set => Setze("Abbruch", value); }
		short syvaVikKernelV310S._clBelTermineMaster.Ankunft { get => Hole<short>("Ankunft"); set => Setze("Ankunft", value); }
		string syvaVikKernelV310S._clBelTermineMaster.ArtVergabe { get => Hole<string>("ArtVergabe"); set => Setze("ArtVergabe", value); }
		short syvaVikKernelV310S._clBelTermineMaster.Aufgerufen { get => Hole<short>("Aufgerufen"); set => Setze("Aufgerufen", value); }
		short syvaVikKernelV310S._clBelTermineMaster.AufrufModus { get => Hole<short>("AufrufModus"); set => Setze("AufrufModus", value); }
		int syvaVikKernelV310S._clBelTermineMaster.BeginnBehandlung { get => Hole<int>("BeginnBehandlung"); set => Setze("BeginnBehandlung", value); }
		int syvaVikKernelV310S._clBelTermineMaster.BelegteTermineID { get => Hole<int>("BelegteTermineID"); set => Setze("BelegteTermineID", value); }
		short syvaVikKernelV310S._clBelTermineMaster.CheckInModus { get => Hole<short>("CheckInModus"); set => Setze("CheckInModus", value); }
		int syvaVikKernelV310S._clBelTermineMaster.Datum { get => Hole<int>("Datum"); set => Setze("Datum", value); }
		int syvaVikKernelV310S._clBelTermineMaster.DatumTerminAnlage { get => Hole<int>("DatumTerminAnlage"); set => Setze("DatumTerminAnlage", value); }
		int syvaVikKernelV310S._clBelTermineMaster.EMailVersendet { get => Hole<int>("EMailVersendet"); set => Setze("EMailVersendet", value); }
		short syvaVikKernelV310S._clBelTermineMaster.EndeBehandlung { get => Hole<short>("EndeBehandlung"); set => Setze("EndeBehandlung", value); }
		int syvaVikKernelV310S._clBelTermineMaster.EndePraxis { get => Hole<int>("EndePraxis"); set => Setze("EndePraxis", value); }
		int syvaVikKernelV310S._clBelTermineMaster.Flag { get => Hole<int>("Flag"); set => Setze("Flag", value); }
		bool syvaVikKernelV310S._clBelTermineMaster.geloescht { get => Hole<bool>("geloescht"); set => Setze("geloescht", value); }
		int syvaVikKernelV310S._clBelTermineMaster.GeraeteID { get => Hole<int>("GeraeteID"); set => Setze("GeraeteID", value); }
		short syvaVikKernelV310S._clBelTermineMaster.GesamtBis { get => Hole<short>("GesamtBis"); set => Setze("GesamtBis", value); }
		short syvaVikKernelV310S._clBelTermineMaster.GesamtVon { get => Hole<short>("GesamtVon"); set => Setze("GesamtVon", value); }
		int syvaVikKernelV310S._clBelTermineMaster.MakroJoinId { get => Hole<int>("MakroJoinId"); set => Setze("MakroJoinId", value); }
		string syvaVikKernelV310S._clBelTermineMaster.MethodeArt { get => Hole<string>("MethodeArt"); set => Setze("MethodeArt", value); }
		int syvaVikKernelV310S._clBelTermineMaster.MethodeID { get => Hole<int>("MethodeID"); set => Setze("MethodeID", value); }
		short syvaVikKernelV310S._clBelTermineMaster.MethodeLfd { get => Hole<short>("MethodeLfd"); set => Setze("MethodeLfd", value); }
		int syvaVikKernelV310S._clBelTermineMaster.MethodeMaster { get => Hole<int>("MethodeMaster"); set => Setze("MethodeMaster", value); }
		string syvaVikKernelV310S._clBelTermineMaster.Notiz { get => Hole<string>("Notiz"); set => Setze("Notiz", value); }
		string syvaVikKernelV310S._clBelTermineMaster.NotizETerminal { get => Hole<string>("NotizETerminal"); set => Setze("NotizETerminal", value); }
		short syvaVikKernelV310S._clBelTermineMaster.PatArt { get => Hole<short>("PatArt"); set => Setze("PatArt", value); }
		int syvaVikKernelV310S._clBelTermineMaster.PatBis { get => Hole<int>("PatBis"); set => Setze("PatBis", value); }
		int syvaVikKernelV310S._clBelTermineMaster.PatientenId { get => Hole<int>("PatientenId"); set => Setze("PatientenId", value); }
		string syvaVikKernelV310S._clBelTermineMaster.PatName { get => Hole<string>("PatName"); set => Setze("PatName", value); }
		bool syvaVikKernelV310S._clBelTermineMaster.PatNotiz { get => Hole<bool>("PatNotiz"); set => Setze("PatNotiz", value); }
		int syvaVikKernelV310S._clBelTermineMaster.PatVon { get => Hole<int>("PatVon"); set => Setze("PatVon", value); }
		int syvaVikKernelV310S._clBelTermineMaster.PlanId { get => Hole<int>("PlanId"); set => Setze("PlanId", value); }
		int syvaVikKernelV310S._clBelTermineMaster.RaumId { get => Hole<int>("RaumId"); set => Setze("RaumId", value); }
		bool syvaVikKernelV310S._clBelTermineMaster.RecallAusgefuehrt { get => Hole<bool>("RecallAusgefuehrt"); set => Setze("RecallAusgefuehrt", value); }
		int syvaVikKernelV310S._clBelTermineMaster.SMSVersendet { get => Hole<int>("SMSVersendet"); set => Setze("SMSVersendet", value); }
		short syvaVikKernelV310S._clBelTermineMaster.SonderZeichen { get => Hole<short>("SonderZeichen"); set => Setze("SonderZeichen", value); }
		bool syvaVikKernelV310S._clBelTermineMaster.Speichere() { return default; }
		string syvaVikKernelV310S._clBelTermineMaster.StationTerminAnlage { get => Hole<string>("StationTerminAnlage"); set => Setze("StationTerminAnlage", value); }
		string syvaVikKernelV310S._clBelTermineMaster.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
		string syvaVikKernelV310S._clBelTermineMaster.UserTerminAnlage { get => Hole<string>("UserTerminAnlage"); set => Setze("UserTerminAnlage", value); }
	}
	public partial class clBelTerminePersonalClass : ComObjekt, clBelTerminePersonal
	{
		string syvaVikKernelV310S.clBelTerminePersonal.get_Art() { return Hole<string>("Art"); }
		short syvaVikKernelV310S.clBelTerminePersonal.get_Behandler() { return Hole<short>("Behandler"); }
		int syvaVikKernelV310S.clBelTerminePersonal.get_BTID() { return Hole<int>("BTID"); }
		int syvaVikKernelV310S.clBelTerminePersonal.get_Datum() { return Hole<int>("Datum"); }
		int syvaVikKernelV310S.clBelTerminePersonal.get_lfdNummer() { return Hole<int>("lfdNummer"); }
		int syvaVikKernelV310S.clBelTerminePersonal.get_PersonBis() { return Hole<int>("PersonBis"); }
		int syvaVikKernelV310S.clBelTerminePersonal.get_PersonId() { return Hole<int>("PersonId"); }
		int syvaVikKernelV310S.clBelTerminePersonal.get_PersonVon() { return Hole<int>("PersonVon"); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_Art(string p0) { Setze("Art", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_Behandler(short p0) { Setze("Behandler", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_BTID(int p0) { Setze("BTID", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_Datum(int p0) { Setze("Datum", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_lfdNummer(int p0) { Setze("lfdNummer", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_PersonBis(int p0) { Setze("PersonBis", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_PersonId(int p0) { Setze("PersonId", p0); }
		void syvaVikKernelV310S.clBelTerminePersonal.set_PersonVon(int p0) { Setze("PersonVon", p0); }
		string syvaVikKernelV310S._clBelTerminePersonal.Art { get => Hole<string>("Art"); set => Setze("Art", value); }
		short syvaVikKernelV310S._clBelTerminePersonal.Behandler { get => Hole<short>("Behandler"); set => Setze("Behandler", value); }
		int syvaVikKernelV310S._clBelTerminePersonal.BTID { get => Hole<int>("BTID"); set => Setze("BTID", value); }
		int syvaVikKernelV310S._clBelTerminePersonal.Datum { get => Hole<int>("Datum"); set => Setze("Datum", value); }
		int syvaVikKernelV310S._clBelTerminePersonal.lfdNummer { get => Hole<int>("lfdNummer"); set => Setze("lfdNummer", value); }
		int syvaVikKernelV310S._clBelTerminePersonal.PersonBis { get => Hole<int>("PersonBis"); set => Setze("PersonBis", value); }
		int syvaVikKernelV310S._clBelTerminePersonal.PersonId { get => Hole<int>("PersonId"); set => Setze("PersonId", value); }
		int syvaVikKernelV310S._clBelTerminePersonal.PersonVon { get => Hole<int>("PersonVon"); set => Setze("PersonVon", value); }
		string syvaVikKernelV310S._clBelTerminePersonal.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
	}
	public partial class clPatientPraxisClass : ComObjekt, clPatientPraxis
	{
		int syvaVikKernelV310S.clPatientPraxis.get_MvzLfdNummer() { return Hole<int>("MvzLfdNummer"); }
		object syvaVikKernelV310S._clPatientPraxis.Geburtsdatum { get => Hole<object>("Geburtsdatum"); set => Setze("Geburtsdatum", value); }
		int syvaVikKernelV310S._clPatientPraxis.MvzLfdNummer { get => Hole<int>("MvzLfdNummer"); set => Setze("MvzLfdNummer", value); }
		string syvaVikKernelV310S._clPatientPraxis.Name { get => Hole<string>("Name"); set => Setze("Name", value); }
		string syvaVikKernelV310S._clPatientPraxis.PatIDFremdPraxis { get => Hole<string>("PatIDFremdPraxis"); set => Setze("PatIDFremdPraxis", value); }
		string syvaVikKernelV310S._clPatientPraxis.Vorname { get => Hole<string>("Vorname"); set => Setze("Vorname", value); }
	}
	public partial class clPatientTermineClass : ComObjekt, clPatientTermine
	{
		void syvaVikKernelV310S.clPatientTermine.set_ExtTerminId(object p0) { Setze("ExtTerminId", p0); }
		void syvaVikKernelV310S.clPatientTermine.set_MvzLfdNummer(ref short mvzLfdNummer) { Setze("MvzLfdNummer", mvzLfdNummer); }
	}
	public partial class colBelTerminePersonalClass : ComSammlung<syvaVikKernelV310S.clBelTerminePersonal>, colBelTerminePersonal
	{
		syvaVikKernelV310S.clBelTerminePersonal syvaVikKernelV310S._colBelTerminePersonal.ADDNew(ref string sKey) { return Hinzu(new syvaVikKernelV310S.clBelTerminePersonalClass(), sKey); }
		syvaVikKernelV310S.clBelTerminePersonal syvaVikKernelV310S._colBelTerminePersonal.Add(ref int lfdNummer, ref int BTID, ref int Datum, ref int PersonVon, ref int PersonBis, ref string Art, ref short Behandler, ref int PersonId, ref string sKey) { var e = new syvaVikKernelV310S.clBelTerminePersonalClass(); e.Werte["lfdNummer"] = lfdNummer; e.Werte["BTID"] = BTID; e.Werte["Datum"] = Datum; e.Werte["PersonVon"] = PersonVon; e.Werte["PersonBis"] = PersonBis; e.Werte["Art"] = Art; e.Werte["Behandler"] = Behandler; e.Werte["PersonId"] = PersonId; return Hinzu(e, sKey); }
		syvaVikKernelV310S.clBelTerminePersonal syvaVikKernelV310S._colBelTerminePersonal.get_Item(ref object vntIndexKey) { return Element(vntIndexKey); }
		int syvaVikKernelV310S._colBelTerminePersonal.Count => Anzahl;
		void syvaVikKernelV310S._colBelTerminePersonal.ColFuelleSQL(ref string SqlAbfrage) { }
	}
	public partial class colPatientPraxisClass : ComSammlung<object>, colPatientPraxis
	{
	}
	public partial class colPatientTermineClass : ComSammlung<object>, colPatientTermine
	{
	}
}
