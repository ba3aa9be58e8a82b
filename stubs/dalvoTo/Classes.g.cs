// Stand-in for the front end's VB6 COM library dalvoTo: the plain managed classes behind its interfaces (generated from the
// interfaces; values set on an object are held by name and read back, collections hold their elements, what needs the front
// end's database or kernel answers from what the object holds). Hand-written members are in the *.Class.cs files.
using System;
using StandIn;

namespace dalvoTo
{
	public partial class claaTerminvergabeClass : ComObjekt, claaTerminvergabe
	{
		string dalvoTo.claaTerminvergabe.get_BundesLand() { return Hole<string>("BundesLand"); }
		bool dalvoTo.claaTerminvergabe.get_HasETerminalLic() { return Hole<bool>("HasETerminalLic"); }
		bool dalvoTo.claaTerminvergabe.get_HasETerminalSmartTVCallLic() { return Hole<bool>("HasETerminalSmartTVCallLic"); }
		bool dalvoTo.claaTerminvergabe.get_HasETerminalSMSCallLic() { return Hole<bool>("HasETerminalSMSCallLic"); }
		bool dalvoTo.claaTerminvergabe.get_HasWartebereichLic() { return Hole<bool>("HasWartebereichLic"); }
		dalvoTo.enmIntervall dalvoTo.claaTerminvergabe.get_Intervall() { return Hole<dalvoTo.enmIntervall>("Intervall"); }
		dalvoTo.clSystemInfo dalvoTo.claaTerminvergabe.get_SystemZusatzInfo() { return Hole<dalvoTo.clSystemInfo>("SystemZusatzInfo"); }
		object dalvoTo.claaTerminvergabe.get_AnzTageErweitern() { return Hole<object>("AnzTageErweitern"); }
		int dalvoTo.claaTerminvergabe.get_AnzWochenVoraus() { return Hole<int>("AnzWochenVoraus"); }
		int dalvoTo.claaTerminvergabe.get_BerechnetBis() { return Hole<int>("BerechnetBis"); }
		object dalvoTo.claaTerminvergabe.get_BundesLandId() { return Hole<object>("BundesLandId"); }
		object dalvoTo.claaTerminvergabe.get_Bundeslandkuerzel() { return Hole<object>("Bundeslandkuerzel"); }
		dalvoTo.colLaufzettel dalvoTo.claaTerminvergabe.get_LaufZettel() { return Hole<dalvoTo.colLaufzettel>("LaufZettel"); }
		string dalvoTo.claaTerminvergabe.get_LogOrdner() { return Hole<string>("LogOrdner"); }
		object dalvoTo.claaTerminvergabe.get_MaxAnzConnections() { return Hole<object>("MaxAnzConnections"); }
		object dalvoTo.claaTerminvergabe.get_SchichtDialyseHeader() { return Hole<object>("SchichtDialyseHeader"); }
		object dalvoTo.claaTerminvergabe.get_SchichtDialysePersonen() { return Hole<object>("SchichtDialysePersonen"); }
		object dalvoTo.claaTerminvergabe.get_SchichtKombi() { return Hole<object>("SchichtKombi"); }
		object dalvoTo.claaTerminvergabe.get_SchichtPersonenIndiv() { return Hole<object>("SchichtPersonenIndiv"); }
		object dalvoTo.claaTerminvergabe.get_SchichtPlanMethodenPersonen() { return Hole<object>("SchichtPlanMethodenPersonen"); }
		object dalvoTo.claaTerminvergabe.get_SchichtPlanPersMethHeader() { return Hole<object>("SchichtPlanPersMethHeader"); }
		object dalvoTo.claaTerminvergabe.get_StammAusfuehrungen() { return Hole<object>("StammAusfuehrungen"); }
		dalvoTo.colPersonenStamm dalvoTo.claaTerminvergabe.get_StammPersonen() { return Hole<dalvoTo.colPersonenStamm>("StammPersonen"); }
		dalvoTo.colSystemInfo dalvoTo.claaTerminvergabe.get_StammSystemInfo() { return Hole<dalvoTo.colSystemInfo>("StammSystemInfo"); }
		dalvoTo.colUmzulegende dalvoTo.claaTerminvergabe.get_StammUmzulegende() { return Hole<dalvoTo.colUmzulegende>("StammUmzulegende"); }
		dalvoTo.clSystemInfo dalvoTo.claaTerminvergabe.get_SystemBackupBereich() { return Hole<dalvoTo.clSystemInfo>("SystemBackupBereich"); }
		object dalvoTo.claaTerminvergabe.get_SystemLetztesBackup() { return Hole<object>("SystemLetztesBackup"); }
		int dalvoTo.claaTerminvergabe.get_Tagesdatum() { return Hole<int>("Tagesdatum"); }
		dalvoTo.colUnterPunkte dalvoTo.claaTerminvergabe.get_UnterPunkte() { return Hole<dalvoTo.colUnterPunkte>("UnterPunkte"); }
		void dalvoTo.claaTerminvergabe.set_SystemBackupBereich(ref dalvoTo.clSystemInfo backuparea) { Setze("SystemBackupBereich", backuparea); }
		dalvoTo.clSystemInfo dalvoTo._claaTerminvergabe.SystemZusatzInfo { get => Hole<dalvoTo.clSystemInfo>("SystemZusatzInfo"); set => Setze("SystemZusatzInfo", value); }
		string dalvoTo._claaTerminvergabe.AktBackUpPath { get => Hole<string>("AktBackUpPath"); set => Setze("AktBackUpPath", value); }
		object dalvoTo._claaTerminvergabe.Chiffriere(object programmTypNo123Link, bool p1, bool p2, bool p3, bool p4, bool p5, bool p6, out bool mIsClient, out bool lizOk, out bool lizAktiv, object p10, int p11, int p12, string p13, out int sc) { mIsClient = default; lizOk = default; lizAktiv = default; sc = default; return default; }
		VBA.Collection dalvoTo._claaTerminvergabe.colMethodenPlaeneInFremdPraxis { get => Hole<VBA.Collection>("colMethodenPlaeneInFremdPraxis"); set => Setze("colMethodenPlaeneInFremdPraxis", value); }
		void dalvoTo._claaTerminvergabe.CopyAusfuehrung(ref dalvoTo.clAusfuehrung ausfuehrung, ref dalvoTo.clAusfuehrung quelle) { }
		object dalvoTo._claaTerminvergabe.DarfManuellenTerminVergeben { get => Hole<object>("DarfManuellenTerminVergeben"); set => Setze("DarfManuellenTerminVergeben", value); }
		object dalvoTo._claaTerminvergabe.DarfNeuPatAutomatischAnlegen { get => Hole<object>("DarfNeuPatAutomatischAnlegen"); set => Setze("DarfNeuPatAutomatischAnlegen", value); }
		object dalvoTo._claaTerminvergabe.DarfTerminInFremdPraxisLoeschen { get => Hole<object>("DarfTerminInFremdPraxisLoeschen"); set => Setze("DarfTerminInFremdPraxisLoeschen", value); }
		object dalvoTo._claaTerminvergabe.DarfTerminInFremdPraxisVerlegen { get => Hole<object>("DarfTerminInFremdPraxisVerlegen"); set => Setze("DarfTerminInFremdPraxisVerlegen", value); }
		object dalvoTo._claaTerminvergabe.DoMakroJoinKorrektur(ref int datum1, ref int datum2, ref string outMessage) { return default; }
		bool dalvoTo._claaTerminvergabe.ExPortPatDat(string fileName) { return default; }
		int dalvoTo._claaTerminvergabe.GibAnzMethodenVonBisDatumex(ref int datumFrom, ref int datumTo, ref int anzZielquartalsarten, ref int anzProQuartalArten, ref int dummy, ref System.Array anzZielquartalArten, ref short anzZielquartale, ref short anzArten) { return default; }
		dalvoTo.colAusfuehrungen dalvoTo._claaTerminvergabe.GibDialysePersonenSchichten(ref int id, ref int dialyseuebersicht) { return new dalvoTo.colAusfuehrungenClass(); }
		dalvoTo.colMethodenGeraet dalvoTo._claaTerminvergabe.GibJoinMethodenGeraete(ref int methodenId, ref int sofortErhWert) { return new dalvoTo.colMethodenGeraetClass(); }
		void dalvoTo._claaTerminvergabe.GibMakrojoinsZuMethode(ref int methodenId, ref System.Array jointMakros, ref short jointmAnzahl, ref System.Array makroVerkn, ref bool fktTypen, ref int mgefecht, ref bool mobligat) { }
		dalvoTo.colAusfuehrungen dalvoTo._claaTerminvergabe.GibPersonenSchichten(ref int id) { return new dalvoTo.colAusfuehrungenClass(); }
		dalvoTo.colAusfuehrungen dalvoTo._claaTerminvergabe.GibPraxisSchichten(ref int id) { return new dalvoTo.colAusfuehrungenClass(); }
		bool dalvoTo._claaTerminvergabe.HatMethodePersonSchichten(ref int personID, ref dalvoTo.colAusfuehrungen mAusf) { return default; }
		bool dalvoTo._claaTerminvergabe.HatPersonHausbesuch(ref int personID) { return default; }
		bool dalvoTo._claaTerminvergabe.HatPersonSchichten(ref int personID, ref dalvoTo.colAusfuehrungen mAusf) { return default; }
		bool dalvoTo._claaTerminvergabe.IsGeraetFrei(ref int datum, ref int wieVielteGeht, ref int patientenNr, ref short anzBloecke, ref short kappa) { return default; }
		bool dalvoTo._claaTerminvergabe.IsProfi { get => Hole<bool>("IsProfi"); set => Setze("IsProfi", value); }
		void dalvoTo._claaTerminvergabe.LadeAlleDaten(bool p0, bool p1) { }
		void dalvoTo._claaTerminvergabe.LadeAusnahmen_240(ref int tagesDatum, ref int ausnahmenTage) { }
		void dalvoTo._claaTerminvergabe.LadeErlaubteMethodenFuerPraxis(ref short paNummer, ref bool nurOnlineMethoden) { }
		void dalvoTo._claaTerminvergabe.LadeLaufZettel() { }
		void dalvoTo._claaTerminvergabe.LadeLizenz() { }
		void dalvoTo._claaTerminvergabe.LadeMethodenPlaeneInFremdPraxis(ref short paNummer) { }
		void dalvoTo._claaTerminvergabe.LadeOrte() { }
		void dalvoTo._claaTerminvergabe.LadePersonen(bool p0) { }
		void dalvoTo._claaTerminvergabe.LadeSysteminfo() { }
		void dalvoTo._claaTerminvergabe.LadeUmzulegende() { }
		void dalvoTo._claaTerminvergabe.LadeUnterPunkte() { }
		bool dalvoTo._claaTerminvergabe.LizEintrag(int p0, string qSchl, string lNr, string lHolerInNr) { return default; }
		object dalvoTo._claaTerminvergabe.LogFileName { get => Hole<object>("LogFileName"); set => Setze("LogFileName", value); }
		string dalvoTo._claaTerminvergabe.LogOrdner { get => Hole<string>("LogOrdner"); set => Setze("LogOrdner", value); }
		dalvoTo.clPraxisNeu dalvoTo._claaTerminvergabe.mAktPraxis { get => Hole<dalvoTo.clPraxisNeu>("mAktPraxis"); set => Setze("mAktPraxis", value); }
		short dalvoTo._claaTerminvergabe.mAktPraxisNummer { get => Hole<short>("mAktPraxisNummer"); set => Setze("mAktPraxisNummer", value); }
		object dalvoTo._claaTerminvergabe.mDarfPatInFremdPraxisKorrigieren { get => Hole<object>("mDarfPatInFremdPraxisKorrigieren"); set => Setze("mDarfPatInFremdPraxisKorrigieren", value); }
		object dalvoTo._claaTerminvergabe.mDarfPatInFremdPraxisNeuAnlegen { get => Hole<object>("mDarfPatInFremdPraxisNeuAnlegen"); set => Setze("mDarfPatInFremdPraxisNeuAnlegen", value); }
		dalvoTo.ColMethodenStamm dalvoTo._claaTerminvergabe.mErlaubteMethodenInFremdPraxis { get => Hole<dalvoTo.ColMethodenStamm>("mErlaubteMethodenInFremdPraxis"); set => Setze("mErlaubteMethodenInFremdPraxis", value); }
		bool dalvoTo._claaTerminvergabe.mPraxisHatNotfallMethoden { get => Hole<bool>("mPraxisHatNotfallMethoden"); set => Setze("mPraxisHatNotfallMethoden", value); }
		void dalvoTo._claaTerminvergabe.MsgBoxRedirected(ref string text, object vbOKOnly) { }
		void dalvoTo._claaTerminvergabe.MySleep(int p0) { }
		void dalvoTo._claaTerminvergabe.SchreibeSystemZusatzInfo(ref short paNummer, ref string machineName, ref string user, ref bool darfTerminInFremdPraxisLoeschen, ref bool darfManuellenTerminVergeben) { }
		bool dalvoTo._claaTerminvergabe.SetzeBackUpPath(ref string sQLBackupPfad, ref string mLastError) { return default; }
		dalvoTo.colPraxisNeuStamm dalvoTo._claaTerminvergabe.StammPraxen { get => Hole<dalvoTo.colPraxisNeuStamm>("StammPraxen"); set => Setze("StammPraxen", value); }
		bool dalvoTo._claaTerminvergabe.SuchePlanTag(ref int datum, ref int arbeitsgeraet, ref string behandler, ref bool anfTage, ref bool geplanteTage) { return default; }
		dalvoTo.clSystemInfo dalvoTo._claaTerminvergabe.SystemBackupBereich { get => Hole<dalvoTo.clSystemInfo>("SystemBackupBereich"); set => Setze("SystemBackupBereich", value); }
		dalvoTo.clSystemInfo dalvoTo._claaTerminvergabe.SystemVersionsInfo { get => Hole<dalvoTo.clSystemInfo>("SystemVersionsInfo"); set => Setze("SystemVersionsInfo", value); }
		dalvoTo.clSystemInfo dalvoTo._claaTerminvergabe.SystemWizzardBackup { get => Hole<dalvoTo.clSystemInfo>("SystemWizzardBackup"); set => Setze("SystemWizzardBackup", value); }
		int dalvoTo._claaTerminvergabe.Tagesdatum { get => Hole<int>("Tagesdatum"); set => Setze("Tagesdatum", value); }
		bool dalvoTo._claaTerminvergabe.UpdateBackUpPath(ref string strBackupPfad, ref dalvoTo.enmDatabaseBackupMSG backupTyp, ref bool bolRevisionsBackup, ref bool bolGZip, ref bool bolSingleUSer, ref bool bolOnlyOnePraxis) { return default; }
		void dalvoTo._claaTerminvergabe.UpdateBelMastermitPatInfo(ref int id) { }
		void dalvoTo._claaTerminvergabe.UpdatePersoneZeitMitAusnahme(ref int mTag, ref int mZeileNr) { }
	}
	public partial class clAdminToolClass : ComObjekt, clAdminTool
	{
		int dalvoTo._clAdminTool.BelegeEinenFixenTerminManuell(ref int terminDatum, ref short timerZeit, ref int idPatient, ref int methodeIdMO, ref int idBehandler, ref string bemerkung) { return default; }
		int dalvoTo._clAdminTool.ByteBelegeEinenFixenTermin(ref int methodeIdMO, ref int terminDatum, ref string bundesland, ref dalvoTo.colAusnahmenStamm col, ref int feiertagsDatum, ref bool einenTag, ref bool feiertagAkzeptieren, ref bool intervallFestNeuBerechnen, ref int idPatient, ref int idBehandler, ref short timerZeit, ref int neuAnzZeit, ref short vormerkZeit, ref string bemerkung) { return default; }
		VBA.Collection dalvoTo._clAdminTool.CreateVBACollection() { return new VBA.CollectionClass(); }
		void dalvoTo._clAdminTool.GibFreieTermineFuerMethodePersonenFuerDatum(ref int methodeID, ref VBA.Collection colPersonen, ref System.Array idsAccessProz, ref System.Array freieTermine, ref int tagVon, ref int tagBis) { }
		bool dalvoTo._clAdminTool.BerechneAlleFreie(ref string mBundesLandKuerzel, ref int vonDatum, ref int bisDatum, ref bool allesNeu, ref bool lieblingsBehandler, ref dalvoTo.enmBackupAusgeloestVon ausgeloestvon) { return default; }
		bool dalvoTo._clAdminTool.ByteBelegeFreienTermin(ref dalvoTo.clFreieTermine termininfo, ref int datumMinFrei, ref string zeitvon, ref string zeitbis, ref string methode, ref int patId, ref bool fastertest, ref string bemerkung, ref string bemBehandler, ref int belTermineMasterID) { return default; }
		void dalvoTo._clAdminTool.ByteGibMoeglicheFreieTermine(ref int methodenId, ref int geraeteId, ref int zeitFenster, ref string mBundesLandKuerzel, ref dalvoTo.colAusnahmenStamm mcolAusnahmen, ref int indexHWPruefung, ref System.Array moegl, ref bool sofort, ref int gruppenId, ref string zuletzt) { }
		bool dalvoTo._clAdminTool.ByteLoescheTermin(ref dalvoTo.clBelegteTermine belTermin, ref string letztNameExt, ref string vornameExt, ref int patID, ref bool nochNichtErschienenĹöschen, ref bool fallUnbekannt, ref string artBuchung) { return default; }
		bool dalvoTo._clAdminTool.LockPatId(ref int iPatId, ref dalvoTo.ClPatLock tPLockinfo) { return default; }
		void dalvoTo._clAdminTool.SwitchTerminvergabe(ref dalvoTo.claaTerminvergabe mMyMasterDatabase) { }
		bool dalvoTo._clAdminTool.UnLockPatId(ref int iPatId) { return default; }
	}
	public partial class clAusfuehrungClass : ComObjekt, clAusfuehrung
	{
		short dalvoTo._clAusfuehrung.ArtTabelle { get => Hole<short>("ArtTabelle"); set => Setze("ArtTabelle", value); }
		int dalvoTo._clAusfuehrung.AusfuehrungId { get => Hole<int>("AusfuehrungId"); set => Setze("AusfuehrungId", value); }
		int dalvoTo._clAusfuehrung.BlockIndex { get => Hole<int>("BlockIndex"); set => Setze("BlockIndex", value); }
		int dalvoTo._clAusfuehrung.Datum { get => Hole<int>("Datum"); set => Setze("Datum", value); }
		int dalvoTo._clAusfuehrung.Dauer { get => Hole<int>("Dauer"); set => Setze("Dauer", value); }
		string dalvoTo._clAusfuehrung.Dienstag { get => Hole<string>("Dienstag"); set => Setze("Dienstag", value); }
		string dalvoTo._clAusfuehrung.Donnerstag { get => Hole<string>("Donnerstag"); set => Setze("Donnerstag", value); }
		string dalvoTo._clAusfuehrung.Freitag { get => Hole<string>("Freitag"); set => Setze("Freitag", value); }
		string dalvoTo._clAusfuehrung.Mittwoch { get => Hole<string>("Mittwoch"); set => Setze("Mittwoch", value); }
		string dalvoTo._clAusfuehrung.Montag { get => Hole<string>("Montag"); set => Setze("Montag", value); }
		string dalvoTo._clAusfuehrung.PlanName { get => Hole<string>("PlanName"); set => Setze("PlanName", value); }
		string dalvoTo._clAusfuehrung.Samstag { get => Hole<string>("Samstag"); set => Setze("Samstag", value); }
		string dalvoTo._clAusfuehrung.Sonntag { get => Hole<string>("Sonntag"); set => Setze("Sonntag", value); }
		string dalvoTo._clAusfuehrung.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
		int dalvoTo._clAusfuehrung.ZeilenId { get => Hole<int>("ZeilenId"); set => Setze("ZeilenId", value); }
	}
	public partial class clAusnahmeClass : ComObjekt, clAusnahme
	{
		short dalvoTo.clAusnahme.get_ArtTabelle() { return Hole<short>("ArtTabelle"); }
		object dalvoTo.clAusnahme.get_Grund() { return Hole<object>("Grund"); }
		string dalvoTo.clAusnahme.get_Uhrzeit() { return Hole<string>("Uhrzeit"); }
		int dalvoTo.clAusnahme.get_vonTag() { return Hole<int>("vonTag"); }
		short dalvoTo.clAusnahme.get_Zeile() { return Hole<short>("Zeile"); }
		void dalvoTo.clAusnahme.set_ArtTabelle(short mTabellenArt) { Setze("ArtTabelle", mTabellenArt); }
		void dalvoTo.clAusnahme.set_AusnahmeId(int p0) { Setze("AusnahmeId", p0); }
		void dalvoTo.clAusnahme.set_bisTag(int mBis) { Setze("bisTag", mBis); }
		void dalvoTo.clAusnahme.set_BundesLand(string mBl) { Setze("BundesLand", mBl); }
		void dalvoTo.clAusnahme.set_Grund(string mGrund) { Setze("Grund", mGrund); }
		void dalvoTo.clAusnahme.set_PraxisOffen(bool p0) { Setze("PraxisOffen", p0); }
		void dalvoTo.clAusnahme.set_Uhrzeit(string p0) { Setze("Uhrzeit", p0); }
		void dalvoTo.clAusnahme.set_vonTag(int mVon) { Setze("vonTag", mVon); }
		void dalvoTo.clAusnahme.set_Zeile(short mZeile) { Setze("Zeile", mZeile); }
	}
	public partial class clBelegteTermineClass : ComObjekt, clBelegteTermine
	{
		int dalvoTo.clBelegteTermine.get_Ankunft() { return Hole<int>("Ankunft"); }
		int dalvoTo.clBelegteTermine.get_BelegteTermineID() { return Hole<int>("BelegteTermineID"); }
		syvaVikKernelV310S.clBelTermineMaster dalvoTo.clBelegteTermine.get_BelNewTerminMaster() { return Hole<syvaVikKernelV310S.clBelTermineMaster>("BelNewTerminMaster"); }
		string dalvoTo.clBelegteTermine.get_Notiz() { return Hole<string>("Notiz"); }
		int dalvoTo.clBelegteTermine.get_PatientenId() { return Hole<int>("PatientenId"); }
		void dalvoTo.clBelegteTermine.set_Abbruch(bool p0) { Setze("Abbruch", p0); }
		void dalvoTo.clBelegteTermine.set_Ankunft(int p0) { Setze("Ankunft", p0); }
		void dalvoTo.clBelegteTermine.set_ArztBis(int p0) { Setze("ArztBis", p0); }
		void dalvoTo.clBelegteTermine.set_ArztVon(int p0) { Setze("ArztVon", p0); }
		void dalvoTo.clBelegteTermine.set_Assi1Bis(int p0) { Setze("Assi1Bis", p0); }
		void dalvoTo.clBelegteTermine.set_Assi1Von(int p0) { Setze("Assi1Von", p0); }
		void dalvoTo.clBelegteTermine.set_Assi2Bis(int p0) { Setze("Assi2Bis", p0); }
		void dalvoTo.clBelegteTermine.set_Assi2Von(int p0) { Setze("Assi2Von", p0); }
		void dalvoTo.clBelegteTermine.set_AssistenzID(int p0) { Setze("AssistenzID", p0); }
		void dalvoTo.clBelegteTermine.set_BelNewPersonal(ref syvaVikKernelV310S.colBelTerminePersonal colBelTerminePersonal) { Setze("BelNewPersonal", colBelTerminePersonal); }
		void dalvoTo.clBelegteTermine.set_BelNewTerminMaster(ref syvaVikKernelV310S.clBelTermineMaster belTerminMaster) { Setze("BelNewTerminMaster", belTerminMaster); }
		void dalvoTo.clBelegteTermine.set_Datum(int p0) { Setze("Datum", p0); }
		void dalvoTo.clBelegteTermine.set_EndeBehandlung(ref short sOnlyTime) { Setze("EndeBehandlung", sOnlyTime); }
		void dalvoTo.clBelegteTermine.set_FreieTerminId(int p0) { Setze("FreieTerminId", p0); }
		void dalvoTo.clBelegteTermine.set_GeraeteID(int p0) { Setze("GeraeteID", p0); }
		void dalvoTo.clBelegteTermine.set_GesamtBis(short p0) { Setze("GesamtBis", p0); }
		void dalvoTo.clBelegteTermine.set_GesamtVon(short p0) { Setze("GesamtVon", p0); }
		void dalvoTo.clBelegteTermine.set_KombMasterId(string p0) { Setze("KombMasterId", p0); }
		void dalvoTo.clBelegteTermine.set_MakroJoinId(int p0) { Setze("MakroJoinId", p0); }
		void dalvoTo.clBelegteTermine.set_MethodeID(int p0) { Setze("MethodeID", p0); }
		void dalvoTo.clBelegteTermine.set_Notiz(string p0) { Setze("Notiz", p0); }
		void dalvoTo.clBelegteTermine.set_PatBis(short p0) { Setze("PatBis", p0); }
		void dalvoTo.clBelegteTermine.set_Patient(ref dalvoTo.clPatient neuerPatientie) { Setze("Patient", neuerPatientie); }
		void dalvoTo.clBelegteTermine.set_PatientenId(ref int patId) { Setze("PatientenId", patId); }
		void dalvoTo.clBelegteTermine.set_PatName(ref string patName) { Setze("PatName", patName); }
		void dalvoTo.clBelegteTermine.set_PatVon(short p0) { Setze("PatVon", p0); }
		void dalvoTo.clBelegteTermine.set_PersonID(int p0) { Setze("PersonID", p0); }
		void dalvoTo.clBelegteTermine.set_PlanID(int p0) { Setze("PlanID", p0); }
		void dalvoTo.clBelegteTermine.set_RaumID(int p0) { Setze("RaumID", p0); }
		bool dalvoTo._clBelegteTermine.Abbruch { get => Hole<bool>("Abbruch"); set => Setze("Abbruch", value); }
		short dalvoTo._clBelegteTermine.AnfangBehandlung { get => Hole<short>("AnfangBehandlung"); set => Setze("AnfangBehandlung", value); }
		short dalvoTo._clBelegteTermine.Ankunft { get => Hole<short>("Ankunft"); set => Setze("Ankunft", value); }
		short dalvoTo._clBelegteTermine.ArztBis { get => Hole<short>("ArztBis"); set => Setze("ArztBis", value); }
		short dalvoTo._clBelegteTermine.ArztVon { get => Hole<short>("ArztVon"); set => Setze("ArztVon", value); }
		short dalvoTo._clBelegteTermine.Assi1Bis { get => Hole<short>("Assi1Bis"); set => Setze("Assi1Bis", value); }
		int dalvoTo._clBelegteTermine.Assi1Von { get => Hole<int>("Assi1Von"); set => Setze("Assi1Von", value); }
		short dalvoTo._clBelegteTermine.Assi2Bis { get => Hole<short>("Assi2Bis"); set => Setze("Assi2Bis", value); }
		int dalvoTo._clBelegteTermine.Assi2Von { get => Hole<int>("Assi2Von"); set => Setze("Assi2Von", value); }
		int dalvoTo._clBelegteTermine.AssistenzID { get => Hole<int>("AssistenzID"); set => Setze("AssistenzID", value); }
		int dalvoTo._clBelegteTermine.BelegteTermineID { get => Hole<int>("BelegteTermineID"); set => Setze("BelegteTermineID", value); }
		syvaVikKernelV310S.colBelTerminePersonal dalvoTo._clBelegteTermine.BelNewPersonal { get => Hole<syvaVikKernelV310S.colBelTerminePersonal>("BelNewPersonal"); set => Setze("BelNewPersonal", value); }
		syvaVikKernelV310S.clBelTermineMaster dalvoTo._clBelegteTermine.BelNewTerminMaster { get => Hole<syvaVikKernelV310S.clBelTermineMaster>("BelNewTerminMaster"); set => Setze("BelNewTerminMaster", value); }
		int dalvoTo._clBelegteTermine.Datum { get => Hole<int>("Datum"); set => Setze("Datum", value); }
		short dalvoTo._clBelegteTermine.EndeBehandlung { get => Hole<short>("EndeBehandlung"); set => Setze("EndeBehandlung", value); }
		int dalvoTo._clBelegteTermine.FreieTerminId { get => Hole<int>("FreieTerminId"); set => Setze("FreieTerminId", value); }
		int dalvoTo._clBelegteTermine.GeraeteID { get => Hole<int>("GeraeteID"); set => Setze("GeraeteID", value); }
		short dalvoTo._clBelegteTermine.GesamtBis { get => Hole<short>("GesamtBis"); set => Setze("GesamtBis", value); }
		short dalvoTo._clBelegteTermine.GesamtVon { get => Hole<short>("GesamtVon"); set => Setze("GesamtVon", value); }
		string dalvoTo._clBelegteTermine.KombMasterId { get => Hole<string>("KombMasterId"); set => Setze("KombMasterId", value); }
		int dalvoTo._clBelegteTermine.MakroJoinId { get => Hole<int>("MakroJoinId"); set => Setze("MakroJoinId", value); }
		int dalvoTo._clBelegteTermine.MethodeID { get => Hole<int>("MethodeID"); set => Setze("MethodeID", value); }
		string dalvoTo._clBelegteTermine.Notiz { get => Hole<string>("Notiz"); set => Setze("Notiz", value); }
		short dalvoTo._clBelegteTermine.PatBis { get => Hole<short>("PatBis"); set => Setze("PatBis", value); }
		dalvoTo.clPatient dalvoTo._clBelegteTermine.Patient { get => Hole<dalvoTo.clPatient>("Patient"); set => Setze("Patient", value); }
		int dalvoTo._clBelegteTermine.PatientenId { get => Hole<int>("PatientenId"); set => Setze("PatientenId", value); }
		string dalvoTo._clBelegteTermine.PatName { get => Hole<string>("PatName"); set => Setze("PatName", value); }
		short dalvoTo._clBelegteTermine.PatVon { get => Hole<short>("PatVon"); set => Setze("PatVon", value); }
		int dalvoTo._clBelegteTermine.PersonID { get => Hole<int>("PersonID"); set => Setze("PersonID", value); }
		int dalvoTo._clBelegteTermine.PlanID { get => Hole<int>("PlanID"); set => Setze("PlanID", value); }
		int dalvoTo._clBelegteTermine.RaumID { get => Hole<int>("RaumID"); set => Setze("RaumID", value); }
		string dalvoTo._clBelegteTermine.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
	}
	public partial class clDbopenClass : ComObjekt, clDbopen
	{
		void dalvoTo._clDbopen.ClearConnection(ref bool result, ref bool clearAll) { }
		void dalvoTo._clDbopen.ClearConnTermin() { }
		object dalvoTo._clDbopen.GibRechnerIfoZuID(ref int rechnerID) { return default; }
		void dalvoTo._clDbopen.OpenDb(ref string mConnectionString, ref bool mPschreibgeschuetzt, ref bool mbSchreibgeschuetzt, ref dalvoTo.enmOpenDBStatus mOpenStatus, ref bool mbSchreibgeschuetzt4, ref bool mbSchreibgeschuetzt5, ref string mLastError) { }
	}
	public partial class clFreieTermineClass : ComObjekt, clFreieTermine
	{
		syvaVikKernelV310S.clBelTermineMaster dalvoTo.clFreieTermine.get_BelNewMaster() { return Hole<syvaVikKernelV310S.clBelTermineMaster>("BelNewMaster"); }
		int dalvoTo.clFreieTermine.get_Datum() { return Hole<int>("Datum"); }
		void dalvoTo.clFreieTermine.set_BelNewMaster(ref syvaVikKernelV310S.clBelTermineMaster belNewMaster) { Setze("BelNewMaster", belNewMaster); }
		void dalvoTo.clFreieTermine.set_BelNewPersonal(ref syvaVikKernelV310S.colBelTerminePersonal colBelTerminPersonal) { Setze("BelNewPersonal", colBelTerminPersonal); }
	}
	public partial class clGeraetClass : ComObjekt, clGeraet
	{
	}
	public partial class clLaufZettelClass : ComObjekt, clLaufZettel
	{
	}
	public partial class clMainClass : ComObjekt, clMain
	{
	}
	public partial class clMakroJoinClass : ComObjekt, clMakroJoin
	{
	}
	public partial class clMethodeClass : ComObjekt, clMethode
	{
		short dalvoTo._clMethode.AbstandTage { get => Hole<short>("AbstandTage"); set => Setze("AbstandTage", value); }
		short dalvoTo._clMethode.Anzahl { get => Hole<short>("Anzahl"); set => Setze("Anzahl", value); }
		short dalvoTo._clMethode.AnzproQuartal { get => Hole<short>("AnzproQuartal"); set => Setze("AnzproQuartal", value); }
		string dalvoTo._clMethode.ArtMethode { get => Hole<string>("ArtMethode"); set => Setze("ArtMethode", value); }
		bool dalvoTo._clMethode.ArztDauer { get => Hole<bool>("ArztDauer"); set => Setze("ArztDauer", value); }
		bool dalvoTo._clMethode.ArztNachbehandlung { get => Hole<bool>("ArztNachbehandlung"); set => Setze("ArztNachbehandlung", value); }
		short dalvoTo._clMethode.ArztVorbereitung { get => Hole<short>("ArztVorbereitung"); set => Setze("ArztVorbereitung", value); }
		bool dalvoTo._clMethode.AssiDauer { get => Hole<bool>("AssiDauer"); set => Setze("AssiDauer", value); }
		short dalvoTo._clMethode.AssiNachbehandlung { get => Hole<short>("AssiNachbehandlung"); set => Setze("AssiNachbehandlung", value); }
		short dalvoTo._clMethode.AssiVorbereitung { get => Hole<short>("AssiVorbereitung"); set => Setze("AssiVorbereitung", value); }
		dalvoTo.clAusfuehrung dalvoTo._clMethode.Ausfuehrung { get => Hole<dalvoTo.clAusfuehrung>("Ausfuehrung"); set => Setze("Ausfuehrung", value); }
		int dalvoTo._clMethode.AusfuehrungPointer { get => Hole<int>("AusfuehrungPointer"); set => Setze("AusfuehrungPointer", value); }
		short dalvoTo._clMethode.Dauer { get => Hole<short>("Dauer"); set => Setze("Dauer", value); }
		int dalvoTo._clMethode.Farbe { get => Hole<int>("Farbe"); set => Setze("Farbe", value); }
		bool dalvoTo._clMethode.geloescht { get => Hole<bool>("geloescht"); set => Setze("geloescht", value); }
		short dalvoTo._clMethode.GesamtDauer { get => Hole<short>("GesamtDauer"); set => Setze("GesamtDauer", value); }
		int dalvoTo._clMethode.giltab { get => Hole<int>("giltab"); set => Setze("giltab", value); }
		int dalvoTo._clMethode.giltbis { get => Hole<int>("giltbis"); set => Setze("giltbis", value); }
		bool dalvoTo._clMethode.HausBesuch { get => Hole<bool>("HausBesuch"); set => Setze("HausBesuch", value); }
		short dalvoTo._clMethode.KombiAbstand { get => Hole<short>("KombiAbstand"); set => Setze("KombiAbstand", value); }
		bool dalvoTo._clMethode.KombiMaster { get => Hole<bool>("KombiMaster"); set => Setze("KombiMaster", value); }
		short dalvoTo._clMethode.KombiRang { get => Hole<short>("KombiRang"); set => Setze("KombiRang", value); }
		string dalvoTo._clMethode.Kuerzel { get => Hole<string>("Kuerzel"); set => Setze("Kuerzel", value); }
		int dalvoTo._clMethode.MaxAbstand { get => Hole<int>("MaxAbstand"); set => Setze("MaxAbstand", value); }
		int dalvoTo._clMethode.MethodenId { get => Hole<int>("MethodenId"); set => Setze("MethodenId", value); }
		int dalvoTo._clMethode.MinAbstand { get => Hole<int>("MinAbstand"); set => Setze("MinAbstand", value); }
		short dalvoTo._clMethode.Nachbehandlung { get => Hole<short>("Nachbehandlung"); set => Setze("Nachbehandlung", value); }
		string dalvoTo._clMethode.Name { get => Hole<string>("Name"); set => Setze("Name", value); }
		string dalvoTo._clMethode.Notiz { get => Hole<string>("Notiz"); set => Setze("Notiz", value); }
		bool dalvoTo._clMethode.PatDauer { get => Hole<bool>("PatDauer"); set => Setze("PatDauer", value); }
		bool dalvoTo._clMethode.PatNachbehandlung { get => Hole<bool>("PatNachbehandlung"); set => Setze("PatNachbehandlung", value); }
		bool dalvoTo._clMethode.PatVorbereitung { get => Hole<bool>("PatVorbereitung"); set => Setze("PatVorbereitung", value); }
		int dalvoTo._clMethode.PraxAnzQuartal { get => Hole<int>("PraxAnzQuartal"); set => Setze("PraxAnzQuartal", value); }
		int dalvoTo._clMethode.PraxAnzTag { get => Hole<int>("PraxAnzTag"); set => Setze("PraxAnzTag", value); }
		bool dalvoTo._clMethode.SerienAbstandFix { get => Hole<bool>("SerienAbstandFix"); set => Setze("SerienAbstandFix", value); }
		bool dalvoTo._clMethode.SerienTermin { get => Hole<bool>("SerienTermin"); set => Setze("SerienTermin", value); }
		string dalvoTo._clMethode.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
		short dalvoTo._clMethode.Vorbereitung { get => Hole<short>("Vorbereitung"); set => Setze("Vorbereitung", value); }
		int dalvoTo._clMethode.wievielte { get => Hole<int>("wievielte"); set => Setze("wievielte", value); }
	}
	public partial class clMethodenGeraetClass : ComObjekt, clMethodenGeraet
	{
		dalvoTo.clGeraet dalvoTo._clMethodenGeraet.Geraet { get => Hole<dalvoTo.clGeraet>("Geraet"); set => Setze("Geraet", value); }
	}
	public partial class clMethodenPraxisClass : ComObjekt, clMethodenPraxis
	{
	}
	public partial class clOrtClass : ComObjekt, clOrt
	{
		string dalvoTo._clOrt.Land { get => Hole<string>("Land"); set => Setze("Land", value); }
		int dalvoTo._clOrt.OrtId { get => Hole<int>("OrtId"); set => Setze("OrtId", value); }
		string dalvoTo._clOrt.OrtName { get => Hole<string>("OrtName"); set => Setze("OrtName", value); }
		string dalvoTo._clOrt.Postleitzahl { get => Hole<string>("Postleitzahl"); set => Setze("Postleitzahl", value); }
		void dalvoTo._clOrt.Speichere() { }
		string dalvoTo._clOrt.Staat { get => Hole<string>("Staat"); set => Setze("Staat", value); }
		string dalvoTo._clOrt.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
		string dalvoTo._clOrt.Vorwahl { get => Hole<string>("Vorwahl"); set => Setze("Vorwahl", value); }
	}
	public partial class clPatientClass : ComObjekt, clPatient
	{
		int dalvoTo.clPatient.get_BevorzugterBehandler() { return Hole<int>("BevorzugterBehandler"); }
		string dalvoTo.clPatient.get_Fax() { return Hole<string>("Fax"); }
		int dalvoTo.clPatient.get_FirmenPointer() { return Hole<int>("FirmenPointer"); }
		bool dalvoTo.clPatient.get_Frei1() { return Hole<bool>("Frei1"); }
		bool dalvoTo.clPatient.get_Frei2() { return Hole<bool>("Frei2"); }
		bool dalvoTo.clPatient.get_KeineSMSVersenden() { return Hole<bool>("KeineSMSVersenden"); }
		string dalvoTo.clPatient.get_KurzText() { return Hole<string>("KurzText"); }
		bool dalvoTo.clPatient.get_NeuerPatient() { return Hole<bool>("NeuerPatient"); }
		string dalvoTo.clPatient.get_Notiz() { return Hole<string>("Notiz"); }
		short dalvoTo.clPatient.get_OffsetinTagen() { return Hole<short>("OffsetinTagen"); }
		bool dalvoTo.clPatient.get_Risiko() { return Hole<bool>("Risiko"); }
		string dalvoTo.clPatient.get_TelefonFirma() { return Hole<string>("TelefonFirma"); }
		string dalvoTo.clPatient.get_TelefonNotiz() { return Hole<string>("TelefonNotiz"); }
		bool dalvoTo.clPatient.get_VIP() { return Hole<bool>("VIP"); }
		string dalvoTo.clPatient.get_VorNachMittagGanz() { return Hole<string>("VorNachMittagGanz"); }
		string dalvoTo.clPatient.get_WochenTag() { return Hole<string>("WochenTag"); }
		void dalvoTo.clPatient.set_BevorzugterBehandler(ref int num) { Setze("BevorzugterBehandler", num); }
		void dalvoTo.clPatient.set_Fax(ref string text) { Setze("Fax", text); }
		void dalvoTo.clPatient.set_FirmenPointer(ref int num) { Setze("FirmenPointer", num); }
		void dalvoTo.clPatient.set_Frei1(ref bool flag) { Setze("Frei1", flag); }
		void dalvoTo.clPatient.set_Frei2(ref bool flag) { Setze("Frei2", flag); }
		void dalvoTo.clPatient.set_KeineSMSVersenden(ref bool flag) { Setze("KeineSMSVersenden", flag); }
		void dalvoTo.clPatient.set_KurzText(ref string text) { Setze("KurzText", text); }
		void dalvoTo.clPatient.set_NeuerPatient(ref bool oN) { Setze("NeuerPatient", oN); }
		void dalvoTo.clPatient.set_Notiz(ref string text) { Setze("Notiz", text); }
		void dalvoTo.clPatient.set_OffsetinTagen(ref short num2) { Setze("OffsetinTagen", num2); }
		void dalvoTo.clPatient.set_Risiko(ref bool flag) { Setze("Risiko", flag); }
		void dalvoTo.clPatient.set_TelefonFirma(ref string text) { Setze("TelefonFirma", text); }
		void dalvoTo.clPatient.set_TelefonNotiz(ref string text) { Setze("TelefonNotiz", text); }
		void dalvoTo.clPatient.set_VIP(ref bool flag) { Setze("VIP", flag); }
		void dalvoTo.clPatient.set_VorNachMittagGanz(ref string text) { Setze("VorNachMittagGanz", text); }
		void dalvoTo.clPatient.set_WochenTag(ref string text) { Setze("WochenTag", text); }
		dalvoTo.clPerson dalvoTo._clPatient.Behandler { get => Hole<dalvoTo.clPerson>("Behandler"); set => Setze("Behandler", value); }
		string dalvoTo._clPatient.email { get => Hole<string>("email"); set => Setze("email", value); }
		int dalvoTo._clPatient.GeburtsdatumZahl { get => Hole<int>("GeburtsdatumZahl"); set => Setze("GeburtsdatumZahl", value); }
		string dalvoTo._clPatient.Geschlecht { get => Hole<string>("Geschlecht"); set => Setze("Geschlecht", value); }
		string dalvoTo._clPatient.Handy { get => Hole<string>("Handy"); set => Setze("Handy", value); }
		int dalvoTo._clPatient.IdExtern { get => Hole<int>("IdExtern"); set => Setze("IdExtern", value); }
		string dalvoTo._clPatient.NamensZusatz { get => Hole<string>("NamensZusatz"); set => Setze("NamensZusatz", value); }
		dalvoTo.clOrt dalvoTo._clPatient.Ort { get => Hole<dalvoTo.clOrt>("Ort"); set => Setze("Ort", value); }
		int dalvoTo._clPatient.OrtsPointer { get => Hole<int>("OrtsPointer"); set => Setze("OrtsPointer", value); }
		int dalvoTo._clPatient.PatId { get => Hole<int>("PatId"); set => Setze("PatId", value); }
		string dalvoTo._clPatient.PatName { get => Hole<string>("PatName"); set => Setze("PatName", value); }
		bool dalvoTo._clPatient.Privat { get => Hole<bool>("Privat"); set => Setze("Privat", value); }
		void dalvoTo._clPatient.Speichere() { }
		string dalvoTo._clPatient.Strasse { get => Hole<string>("Strasse"); set => Setze("Strasse", value); }
		string dalvoTo._clPatient.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
		string dalvoTo._clPatient.Telefon { get => Hole<string>("Telefon"); set => Setze("Telefon", value); }
		string dalvoTo._clPatient.Titel { get => Hole<string>("Titel"); set => Setze("Titel", value); }
		string dalvoTo._clPatient.Vorname { get => Hole<string>("Vorname"); set => Setze("Vorname", value); }
	}
	public partial class ClPatLockClass : ComObjekt, ClPatLock
	{
	}
	public partial class clPersonClass : ComObjekt, clPerson
	{
		bool dalvoTo._clPerson.AnlageMVZPatient { get => Hole<bool>("AnlageMVZPatient"); set => Setze("AnlageMVZPatient", value); }
		bool dalvoTo._clPerson.AnlagePraxisPatient { get => Hole<bool>("AnlagePraxisPatient"); set => Setze("AnlagePraxisPatient", value); }
		dalvoTo.clAusfuehrung dalvoTo._clPerson.Ausfuehrung { get => Hole<dalvoTo.clAusfuehrung>("Ausfuehrung"); set => Setze("Ausfuehrung", value); }
		int dalvoTo._clPerson.AusfuehrungPointer { get => Hole<int>("AusfuehrungPointer"); set => Setze("AusfuehrungPointer", value); }
		bool dalvoTo._clPerson.Berichtswesen { get => Hole<bool>("Berichtswesen"); set => Setze("Berichtswesen", value); }
		string dalvoTo._clPerson.Beruf { get => Hole<string>("Beruf"); set => Setze("Beruf", value); }
		string dalvoTo._clPerson.email { get => Hole<string>("email"); set => Setze("email", value); }
		int dalvoTo._clPerson.GeburtsDatum { get => Hole<int>("GeburtsDatum"); set => Setze("GeburtsDatum", value); }
		bool dalvoTo._clPerson.geloescht { get => Hole<bool>("geloescht"); set => Setze("geloescht", value); }
		int dalvoTo._clPerson.giltab { get => Hole<int>("giltab"); set => Setze("giltab", value); }
		int dalvoTo._clPerson.giltbis { get => Hole<int>("giltbis"); set => Setze("giltbis", value); }
		string dalvoTo._clPerson.Handy { get => Hole<string>("Handy"); set => Setze("Handy", value); }
		string dalvoTo._clPerson.Kennwort { get => Hole<string>("Kennwort"); set => Setze("Kennwort", value); }
		string dalvoTo._clPerson.KurzText { get => Hole<string>("KurzText"); set => Setze("KurzText", value); }
		System.DateTime dalvoTo._clPerson.LastLogin { get => Hole<System.DateTime>("LastLogin"); set => Setze("LastLogin", value); }
		System.DateTime dalvoTo._clPerson.LastLogout { get => Hole<System.DateTime>("LastLogout"); set => Setze("LastLogout", value); }
		string dalvoTo._clPerson.LoginName { get => Hole<string>("LoginName"); set => Setze("LoginName", value); }
		string dalvoTo._clPerson.MVZIdent { get => Hole<string>("MVZIdent"); set => Setze("MVZIdent", value); }
		bool dalvoTo._clPerson.MVZSuperUser { get => Hole<bool>("MVZSuperUser"); set => Setze("MVZSuperUser", value); }
		bool dalvoTo._clPerson.NameIstFirma { get => Hole<bool>("NameIstFirma"); set => Setze("NameIstFirma", value); }
		bool dalvoTo._clPerson.NurVerWaltung { get => Hole<bool>("NurVerWaltung"); set => Setze("NurVerWaltung", value); }
		int dalvoTo._clPerson.OrtId { get => Hole<int>("OrtId"); set => Setze("OrtId", value); }
		bool dalvoTo._clPerson.PersonalAusnahmen { get => Hole<bool>("PersonalAusnahmen"); set => Setze("PersonalAusnahmen", value); }
		int dalvoTo._clPerson.PersonenId { get => Hole<int>("PersonenId"); set => Setze("PersonenId", value); }
		string dalvoTo._clPerson.PersonenName { get => Hole<string>("PersonenName"); set => Setze("PersonenName", value); }
		bool dalvoTo._clPerson.Restore { get => Hole<bool>("Restore"); set => Setze("Restore", value); }
		int dalvoTo._clPerson.StartPraxis { get => Hole<int>("StartPraxis"); set => Setze("StartPraxis", value); }
		bool dalvoTo._clPerson.Statistik { get => Hole<bool>("Statistik"); set => Setze("Statistik", value); }
		string dalvoTo._clPerson.Strasse { get => Hole<string>("Strasse"); set => Setze("Strasse", value); }
		bool dalvoTo._clPerson.SuperUser { get => Hole<bool>("SuperUser"); set => Setze("SuperUser", value); }
		string dalvoTo._clPerson.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
		string dalvoTo._clPerson.Telefon { get => Hole<string>("Telefon"); set => Setze("Telefon", value); }
		int dalvoTo._clPerson.TerminVergabe { get => Hole<int>("TerminVergabe"); set => Setze("TerminVergabe", value); }
		string dalvoTo._clPerson.Titel { get => Hole<string>("Titel"); set => Setze("Titel", value); }
		string dalvoTo._clPerson.Vorname { get => Hole<string>("Vorname"); set => Setze("Vorname", value); }
		bool dalvoTo._clPerson.Wizard { get => Hole<bool>("Wizard"); set => Setze("Wizard", value); }
		dalvoTo.clOrt dalvoTo._clPerson.WohnOrt { get => Hole<dalvoTo.clOrt>("WohnOrt"); set => Setze("WohnOrt", value); }
	}
	public partial class clPlanClass : ComObjekt, clPlan
	{
	}
	public partial class clPlanAlleMethodenClass : ComObjekt, clPlanAlleMethoden
	{
	}
	public partial class clPraxisNeuClass : ComObjekt, clPraxisNeu
	{
		short dalvoTo._clPraxisNeu.MvzLfdNummer { get => Hole<short>("MvzLfdNummer"); set => Setze("MvzLfdNummer", value); }
		object dalvoTo._clPraxisNeu.PraxisId { get => Hole<object>("PraxisId"); set => Setze("PraxisId", value); }
		string dalvoTo._clPraxisNeu.PraxisName { get => Hole<string>("PraxisName"); set => Setze("PraxisName", value); }
	}
	public partial class clRaumClass : ComObjekt, clRaum
	{
		dalvoTo.clAusfuehrung dalvoTo._clRaum.Ausfuehrung { get => Hole<dalvoTo.clAusfuehrung>("Ausfuehrung"); set => Setze("Ausfuehrung", value); }
		int dalvoTo._clRaum.AusfuehrungPointer { get => Hole<int>("AusfuehrungPointer"); set => Setze("AusfuehrungPointer", value); }
		bool dalvoTo._clRaum.geloescht { get => Hole<bool>("geloescht"); set => Setze("geloescht", value); }
		int dalvoTo._clRaum.giltab { get => Hole<int>("giltab"); set => Setze("giltab", value); }
		int dalvoTo._clRaum.giltbis { get => Hole<int>("giltbis"); set => Setze("giltbis", value); }
		string dalvoTo._clRaum.Kurzbezeichnung { get => Hole<string>("Kurzbezeichnung"); set => Setze("Kurzbezeichnung", value); }
		string dalvoTo._clRaum.Name { get => Hole<string>("Name"); set => Setze("Name", value); }
		int dalvoTo._clRaum.RaumID { get => Hole<int>("RaumID"); set => Setze("RaumID", value); }
		string dalvoTo._clRaum.Reserve { get => Hole<string>("Reserve"); set => Setze("Reserve", value); }
		string dalvoTo._clRaum.TabellenName { get => Hole<string>("TabellenName"); set => Setze("TabellenName", value); }
	}
	public partial class ClSYstemClass : ComObjekt, ClSYstem
	{
	}
	public partial class clSystemInfoClass : ComObjekt, clSystemInfo
	{
		object dalvoTo.clSystemInfo.get_BundesLand() { return Hole<object>("BundesLand"); }
		object dalvoTo.clSystemInfo.get_Datum() { return Hole<object>("Datum"); }
		string dalvoTo.clSystemInfo.get_Kennwort() { return Hole<string>("Kennwort"); }
		string dalvoTo.clSystemInfo.get_Liz1() { return Hole<string>("Liz1"); }
		string dalvoTo.clSystemInfo.get_Liz2() { return Hole<string>("Liz2"); }
		string dalvoTo.clSystemInfo.get_Liz3() { return Hole<string>("Liz3"); }
		string dalvoTo.clSystemInfo.get_RechnerIpAdr() { return Hole<string>("RechnerIpAdr"); }
		string dalvoTo.clSystemInfo.get_RechnerName() { return Hole<string>("RechnerName"); }
		int dalvoTo.clSystemInfo.get_Rechte() { return Hole<int>("Rechte"); }
		object dalvoTo.clSystemInfo.get_SysInfoId() { return Hole<object>("SysInfoId"); }
		int dalvoTo.clSystemInfo.get_SysInfoTyp() { return Hole<int>("SysInfoTyp"); }
		object dalvoTo.clSystemInfo.get_Uhrzeit() { return Hole<object>("Uhrzeit"); }
		string dalvoTo.clSystemInfo.get_Username() { return Hole<string>("Username"); }
		void dalvoTo.clSystemInfo.set_Datum(ref int @int) { Setze("Datum", @int); }
		void dalvoTo.clSystemInfo.set_Kennwort(ref string textWert) { Setze("Kennwort", textWert); }
		void dalvoTo.clSystemInfo.set_Liz1(ref string textWert) { Setze("Liz1", textWert); }
		void dalvoTo.clSystemInfo.set_Liz2(ref string textWert) { Setze("Liz2", textWert); }
		void dalvoTo.clSystemInfo.set_Liz3(ref string textWert) { Setze("Liz3", textWert); }
		void dalvoTo.clSystemInfo.set_MasterKennwort(ref string strMasterKennwort) { Setze("MasterKennwort", strMasterKennwort); }
		void dalvoTo.clSystemInfo.set_RechnerIpAdr(ref string textWert) { Setze("RechnerIpAdr", textWert); }
		void dalvoTo.clSystemInfo.set_RechnerName(ref string textWert) { Setze("RechnerName", textWert); }
		void dalvoTo.clSystemInfo.set_Rechte(ref int outRechte) { Setze("Rechte", outRechte); }
		void dalvoTo.clSystemInfo.set_SysInfoTyp(ref int zahlWert) { Setze("SysInfoTyp", zahlWert); }
		void dalvoTo.clSystemInfo.set_Uhrzeit(ref int itmp) { Setze("Uhrzeit", itmp); }
		void dalvoTo.clSystemInfo.set_Username(ref string textWert) { Setze("Username", textWert); }
		int dalvoTo._clSystemInfo.Datum { get => Hole<int>("Datum"); set => Setze("Datum", value); }
		string dalvoTo._clSystemInfo.Kennwort { get => Hole<string>("Kennwort"); set => Setze("Kennwort", value); }
		string dalvoTo._clSystemInfo.Liz1 { get => Hole<string>("Liz1"); set => Setze("Liz1", value); }
		string dalvoTo._clSystemInfo.Liz2 { get => Hole<string>("Liz2"); set => Setze("Liz2", value); }
		string dalvoTo._clSystemInfo.Liz3 { get => Hole<string>("Liz3"); set => Setze("Liz3", value); }
		string dalvoTo._clSystemInfo.RechnerIpAdr { get => Hole<string>("RechnerIpAdr"); set => Setze("RechnerIpAdr", value); }
		string dalvoTo._clSystemInfo.RechnerName { get => Hole<string>("RechnerName"); set => Setze("RechnerName", value); }
		int dalvoTo._clSystemInfo.Rechte { get => Hole<int>("Rechte"); set => Setze("Rechte", value); }
		void dalvoTo._clSystemInfo.Speichere() { }
		object dalvoTo._clSystemInfo.SysInfoId { get => Hole<object>("SysInfoId"); set => Setze("SysInfoId", value); }
		int dalvoTo._clSystemInfo.SysInfoTyp { get => Hole<int>("SysInfoTyp"); set => Setze("SysInfoTyp", value); }
		string dalvoTo._clSystemInfo.Username { get => Hole<string>("Username"); set => Setze("Username", value); }
		string dalvoTo._clSystemInfo.MasterKennwort { get => Hole<string>("MasterKennwort"); set => Setze("MasterKennwort", value); }
	}
	public partial class clUmzulegendeClass : ComObjekt, clUmzulegende
	{
		object dalvoTo.clUmzulegende.get_Patient() { return Hole<object>("Patient"); }
		object dalvoTo.clUmzulegende.get_Termin() { return Hole<object>("Termin"); }
	}
	public partial class clUnterPunktClass : ComObjekt, clUnterPunkt
	{
	}
	public partial class colAusfuehrungenClass : ComSammlung<dalvoTo.clAusfuehrung>, colAusfuehrungen
	{
		dalvoTo.clAusfuehrung dalvoTo._colAusfuehrungen.AddNew(ref object key) { return Hinzu(new dalvoTo.clAusfuehrungClass(), key); }
		dalvoTo.clAusfuehrung dalvoTo._colAusfuehrungen.this[object vntIndexKey] => Element(vntIndexKey);
		int dalvoTo._colAusfuehrungen.Count() { return Anzahl; }
		System.Collections.IEnumerator dalvoTo._colAusfuehrungen.GetEnumerator() { return GetEnumerator(); }
	}
	public partial class colAusnahmenStammClass : ComSammlung<dalvoTo.clAusnahme>, colAusnahmenStamm
	{
		dalvoTo.clAusnahme dalvoTo._colAusnahmenStamm.Add(ref string Uhrzeit, ref short Zeile, ref short ArtTabelle, ref int bisTag, ref int vonTag, ref int AusnahmeId, ref string Grund, ref bool PraxisOffen, ref string BundesLand, ref string sKey) { var e = new dalvoTo.clAusnahmeClass(); e.Werte["Uhrzeit"] = Uhrzeit; e.Werte["Zeile"] = Zeile; e.Werte["ArtTabelle"] = ArtTabelle; e.Werte["bisTag"] = bisTag; e.Werte["vonTag"] = vonTag; e.Werte["AusnahmeId"] = AusnahmeId; e.Werte["Grund"] = Grund; e.Werte["PraxisOffen"] = PraxisOffen; e.Werte["BundesLand"] = BundesLand; return Hinzu(e, sKey); }
		dalvoTo.clAusnahme dalvoTo._colAusnahmenStamm.AddNew(ref string sKey) { return Hinzu(new dalvoTo.clAusnahmeClass(), sKey); }
		dalvoTo.clAusnahme dalvoTo._colAusnahmenStamm.this[object vntIndexKey] => Element(vntIndexKey);
		int dalvoTo._colAusnahmenStamm.Count => Anzahl;
		System.Collections.IEnumerator dalvoTo._colAusnahmenStamm.GetEnumerator() { return GetEnumerator(); }
		bool dalvoTo._colAusnahmenStamm.Speichere(ref int Zeile, ref string Bundeslandkuerzel, ref VBA.Collection TermineIds) { return default; }
	}
	public partial class colBelegteTermineClass : ComSammlung<dalvoTo.clBelegteTermine>, colBelegteTermine
	{
		dalvoTo.clBelegteTermine dalvoTo._colBelegteTermine.AddNew(ref string sKey) { return Hinzu(new dalvoTo.clBelegteTermineClass(), sKey); }
		dalvoTo.clBelegteTermine dalvoTo._colBelegteTermine.this[object vntIndexKey] => Element(vntIndexKey);
		int dalvoTo._colBelegteTermine.Count => Anzahl;
		void dalvoTo._colBelegteTermine.ColFuelle(ref dalvoTo.SqlAbfrage SqlAbfrage, ref object Parameter) { }
	}
	public partial class colGeraeteStammClass : ComSammlung<object>, colGeraeteStamm
	{
	}
	public partial class colLaufzettelClass : ComSammlung<object>, colLaufzettel
	{
	}
	public partial class ColMakroJoinClass : ComSammlung<object>, ColMakroJoin
	{
	}
	public partial class colMethodenGeraetClass : ComSammlung<dalvoTo.clMethodenGeraet>, colMethodenGeraet
	{
		dalvoTo.clMethodenGeraet dalvoTo.colMethodenGeraet.get_Item(ref object index) { return Element(index); }
		int dalvoTo._colMethodenGeraet.Count => Anzahl;
	}
	public partial class colMethodenPraxisClass : ComSammlung<object>, colMethodenPraxis
	{
	}
	public partial class ColMethodenStammClass : ComSammlung<object>, ColMethodenStamm
	{
		int dalvoTo._ColMethodenStamm.Count => Anzahl;
	}
	public partial class colOrteStammClass : ComSammlung<object>, colOrteStamm
	{
	}
	public partial class colPersonenStammClass : ComSammlung<dalvoTo.clPerson>, colPersonenStamm
	{
		dalvoTo.clPerson dalvoTo._colPersonenStamm.AddNew(ref string sKey) { return Hinzu(new dalvoTo.clPersonClass(), sKey); }
		dalvoTo.clPerson dalvoTo._colPersonenStamm.this[object vntIndexKey] => Element(vntIndexKey);
		int dalvoTo._colPersonenStamm.Count => Anzahl;
		void dalvoTo._colPersonenStamm.ColFuelleSQL(ref string SqlAbfrage) { }
	}
	public partial class ColPlaeneStammClass : ComSammlung<object>, ColPlaeneStamm
	{
	}
	public partial class colPlanAlleMethodenClass : ComSammlung<object>, colPlanAlleMethoden
	{
	}
	public partial class colPraxisNeuStammClass : ComSammlung<dalvoTo.clPraxisNeu>, colPraxisNeuStamm
	{
		dalvoTo.clPraxisNeu dalvoTo._colPraxisNeuStamm.AddNew(ref string sKey) { return Hinzu(new dalvoTo.clPraxisNeuClass(), sKey); }
		dalvoTo.clPraxisNeu dalvoTo._colPraxisNeuStamm.this[object vntIndexKey] => Element(vntIndexKey);
		int dalvoTo._colPraxisNeuStamm.Count => Anzahl;
		bool dalvoTo._colPraxisNeuStamm.Remove(ref object vntIndexKey, ref dalvoTo.ItemRemove mType) { return Entferne(vntIndexKey); }
		System.Collections.IEnumerator dalvoTo._colPraxisNeuStamm.GetEnumerator() { return GetEnumerator(); }
		bool dalvoTo._colPraxisNeuStamm.Speichere(ref int Zeile) { return default; }
	}
	public partial class ColRaeumeStammClass : ComSammlung<object>, ColRaeumeStamm
	{
	}
	public partial class colSystemInfoClass : ComSammlung<dalvoTo.clSystemInfo>, colSystemInfo
	{
		dalvoTo.clSystemInfo dalvoTo._colSystemInfo.AddNew(ref string sKey) { return Hinzu(new dalvoTo.clSystemInfoClass(), sKey); }
		dalvoTo.clSystemInfo dalvoTo._colSystemInfo.this[object vntIndexKey] => Element(vntIndexKey);
		int dalvoTo._colSystemInfo.Count => Anzahl;
		bool dalvoTo._colSystemInfo.Remove(ref object vntIndexKey, ref dalvoTo.ItemRemove mType) { return Entferne(vntIndexKey); }
		System.Collections.IEnumerator dalvoTo._colSystemInfo.GetEnumerator() { return GetEnumerator(); }
	}
	public partial class colUmzulegendeClass : ComSammlung<object>, colUmzulegende
	{
	}
	public partial class colUnterPunkteClass : ComSammlung<object>, colUnterPunkte
	{
	}
	public partial class IXMLClass : ComObjekt, IXML
	{
		string dalvoTo._IXML.GibXML() { return default; }
		void dalvoTo._IXML.FuelleKlasse(ref System.Array xml) { }
	}
	public partial class WandleXMLClass : ComObjekt, WandleXML
	{
	}
}
