// Stand-in for the front end's VB6 COM library dalvoTo: interfaces of its classes, members as 030 calls them (stand-in GUIDs where the real ones are unknown).
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport, Guid("2d36a5d1-695d-5b6a-e9cd-9affa073dec6")]
	public partial interface _claaTerminvergabe
	{
		object SchreibeSystemReport(ref string Info, [Optional] ref bool ZeigeMeldung, [Optional] ref bool SofortSchreiben);
		dalvoTo.clSystemInfo SystemZusatzInfo { get; set; }
		string WandleObjectInXMLString(ref object vObj, [Optional] ref bool bWithType);
		void WandleXMLStringInObject(ref string readData, ref object belTermin);
		string AktBackUpPath { get; set; }
		object Chiffriere(object programmTypNo123Link, bool p1, bool p2, bool p3, bool p4, bool p5, bool p6, out bool mIsClient, out bool lizOk, out bool lizAktiv, object p10, int p11, int p12, string p13, out int sc);
		VBA.Collection colMethodenPlaeneInFremdPraxis { get; set; }
		void CopyAusfuehrung(ref dalvoTo.clAusfuehrung ausfuehrung, ref dalvoTo.clAusfuehrung quelle);
		object DarfManuellenTerminVergeben { get; set; }
		object DarfNeuPatAutomatischAnlegen { get; set; }
		object DarfTerminInFremdPraxisLoeschen { get; set; }
		object DarfTerminInFremdPraxisVerlegen { get; set; }
		object DoMakroJoinKorrektur(ref int datum1, ref int datum2, ref string outMessage);
		bool ExPortPatDat(string fileName);
		int GibAnzMethodenVonBisDatumex(ref int datumFrom, ref int datumTo, ref int anzZielquartalsarten, ref int anzProQuartalArten, ref int dummy, ref System.Array anzZielquartalArten, ref short anzZielquartale, ref short anzArten);
		dalvoTo.colAusfuehrungen GibDialysePersonenSchichten(ref int id, ref int dialyseuebersicht);
		dalvoTo.colMethodenGeraet GibJoinMethodenGeraete(ref int methodenId, ref int sofortErhWert);
		void GibMakrojoinsZuMethode(ref int methodenId, ref System.Array jointMakros, ref short jointmAnzahl, ref System.Array makroVerkn, ref bool fktTypen, ref int mgefecht, ref bool mobligat);
		dalvoTo.colAusfuehrungen GibPersonenSchichten(ref int id);
		dalvoTo.colAusfuehrungen GibPraxisSchichten(ref int id);
		bool HatMethodePersonSchichten(ref int personID, ref dalvoTo.colAusfuehrungen mAusf);
		bool HatPersonHausbesuch(ref int personID);
		bool HatPersonSchichten(ref int personID, ref dalvoTo.colAusfuehrungen mAusf);
		bool IsGeraetFrei(ref int datum, ref int wieVielteGeht, ref int patientenNr, ref short anzBloecke, ref short kappa);
		bool IsProfi { get; set; }
		void LadeAlleDaten(bool p0, bool p1);
		void LadeAusnahmen_240(ref int tagesDatum, ref int ausnahmenTage);
		void LadeErlaubteMethodenFuerPraxis(ref short paNummer, ref bool nurOnlineMethoden);
		void LadeLaufZettel();
		void LadeLizenz();
		void LadeMethodenPlaeneInFremdPraxis(ref short paNummer);
		void LadeOrte();
		void LadePersonen(bool p0);
		void LadeSysteminfo();
		void LadeUmzulegende();
		void LadeUnterPunkte();
		bool LizEintrag(int p0, string qSchl, string lNr, string lHolerInNr);
		object LogFileName { get; set; }
		string LogOrdner { get; set; }
		dalvoTo.clPraxisNeu mAktPraxis { get; set; }
		short mAktPraxisNummer { get; set; }
		object mDarfPatInFremdPraxisKorrigieren { get; set; }
		object mDarfPatInFremdPraxisNeuAnlegen { get; set; }
		dalvoTo.ColMethodenStamm mErlaubteMethodenInFremdPraxis { get; set; }
		bool mPraxisHatNotfallMethoden { get; set; }
		void MsgBoxRedirected(ref string text, object vbOKOnly);
		void MySleep(int p0);
		void SchreibeSystemZusatzInfo(ref short paNummer, ref string machineName, ref string user, ref bool darfTerminInFremdPraxisLoeschen, ref bool darfManuellenTerminVergeben);
		void SetLogFileName(ref string report);
		bool SetzeBackUpPath(ref string sQLBackupPfad, ref string mLastError);
		dalvoTo.colPraxisNeuStamm StammPraxen { get; set; }
		bool SuchePlanTag(ref int datum, ref int arbeitsgeraet, ref string behandler, ref bool anfTage, ref bool geplanteTage);
		dalvoTo.clSystemInfo SystemBackupBereich { get; set; }
		dalvoTo.clSystemInfo SystemVersionsInfo { get; set; }
		dalvoTo.clSystemInfo SystemWizzardBackup { get; set; }
		int Tagesdatum { get; set; }
		bool UpdateBackUpPath(ref string strBackupPfad, ref dalvoTo.enmDatabaseBackupMSG backupTyp, ref bool bolRevisionsBackup, ref bool bolGZip, ref bool bolSingleUSer, ref bool bolOnlyOnePraxis);
		void UpdateBelMastermitPatInfo(ref int id);
		void UpdatePersoneZeitMitAusnahme(ref int mTag, ref int mZeileNr);
	}
	[ComImport, Guid("d395bfad-0586-d521-22e0-c0962c4536b0"), CoClass(typeof(claaTerminvergabeClass))]
	public partial interface claaTerminvergabe : _claaTerminvergabe
	{
		string get_BundesLand();
		bool get_HasETerminalLic();
		bool get_HasETerminalSmartTVCallLic();
		bool get_HasETerminalSMSCallLic();
		bool get_HasWartebereichLic();
		dalvoTo.enmIntervall get_Intervall();
		dalvoTo.clSystemInfo get_SystemZusatzInfo();
		object get_AnzTageErweitern();
		int get_AnzWochenVoraus();
		int get_BerechnetBis();
		object get_BundesLandId();
		object get_Bundeslandkuerzel();
		dalvoTo.colLaufzettel get_LaufZettel();
		string get_LogOrdner();
		object get_MaxAnzConnections();
		object get_SchichtDialyseHeader();
		object get_SchichtDialysePersonen();
		object get_SchichtKombi();
		object get_SchichtPersonenIndiv();
		object get_SchichtPlanMethodenPersonen();
		object get_SchichtPlanPersMethHeader();
		object get_StammAusfuehrungen();
		dalvoTo.colPersonenStamm get_StammPersonen();
		dalvoTo.colSystemInfo get_StammSystemInfo();
		dalvoTo.colUmzulegende get_StammUmzulegende();
		dalvoTo.clSystemInfo get_SystemBackupBereich();
		object get_SystemLetztesBackup();
		int get_Tagesdatum();
		dalvoTo.colUnterPunkte get_UnterPunkte();
		void set_SystemBackupBereich(ref dalvoTo.clSystemInfo backuparea);
	}
	[ComImport, Guid("57392456-1364-f0ed-29e8-a1fa3b77af0a")]
	public partial interface _clBelegteTermine
	{
		bool Abbruch { get; set; }
		short AnfangBehandlung { get; set; }
		short Ankunft { get; set; }
		short ArztBis { get; set; }
		short ArztVon { get; set; }
		short Assi1Bis { get; set; }
		int Assi1Von { get; set; }
		short Assi2Bis { get; set; }
		int Assi2Von { get; set; }
		int AssistenzID { get; set; }
		int BelegteTermineID { get; set; }
		syvaVikKernelV310S.colBelTerminePersonal BelNewPersonal { get; set; }
		syvaVikKernelV310S.clBelTermineMaster BelNewTerminMaster { get; set; }
		int Datum { get; set; }
		short EndeBehandlung { get; set; }
		int FreieTerminId { get; set; }
		int GeraeteID { get; set; }
		short GesamtBis { get; set; }
		short GesamtVon { get; set; }
		string KombMasterId { get; set; }
		int MakroJoinId { get; set; }
		int MethodeID { get; set; }
		string Notiz { get; set; }
		short PatBis { get; set; }
		dalvoTo.clPatient Patient { get; set; }
		int PatientenId { get; set; }
		string PatName { get; set; }
		short PatVon { get; set; }
		int PersonID { get; set; }
		int PlanID { get; set; }
		int RaumID { get; set; }
		string TabellenName { get; set; }
	}
	[ComImport, Guid("b59135d2-41db-b835-353f-d0f13ebb8dcc"), CoClass(typeof(clBelegteTermineClass))]
	public partial interface clBelegteTermine : _clBelegteTermine
	{
		int get_Ankunft();
		int get_BelegteTermineID();
		syvaVikKernelV310S.clBelTermineMaster get_BelNewTerminMaster();
		string get_Notiz();
		int get_PatientenId();
		void set_Abbruch(bool p0);
		void set_Ankunft(int p0);
		void set_ArztBis(int p0);
		void set_ArztVon(int p0);
		void set_Assi1Bis(int p0);
		void set_Assi1Von(int p0);
		void set_Assi2Bis(int p0);
		void set_Assi2Von(int p0);
		void set_AssistenzID(int p0);
		void set_BelNewPersonal(ref syvaVikKernelV310S.colBelTerminePersonal colBelTerminePersonal);
		void set_BelNewTerminMaster(ref syvaVikKernelV310S.clBelTermineMaster belTerminMaster);
		void set_Datum(int p0);
		void set_EndeBehandlung(ref short sOnlyTime);
		void set_FreieTerminId(int p0);
		void set_GeraeteID(int p0);
		void set_GesamtBis(short p0);
		void set_GesamtVon(short p0);
		void set_KombMasterId(string p0);
		void set_MakroJoinId(int p0);
		void set_MethodeID(int p0);
		void set_Notiz(string p0);
		void set_PatBis(short p0);
		void set_Patient(ref dalvoTo.clPatient neuerPatientie);
		void set_PatientenId(ref int patId);
		void set_PatName(ref string patName);
		void set_PatVon(short p0);
		void set_PersonID(int p0);
		void set_PlanID(int p0);
		void set_RaumID(int p0);
	}
	[ComImport, Guid("f7c70f47-c494-1e4a-7b4e-12f789a015ab")]
	public partial interface _clSystemInfo
	{
		int Datum { get; set; }
		string Kennwort { get; set; }
		string Liz1 { get; set; }
		string Liz2 { get; set; }
		string Liz3 { get; set; }
		string RechnerIpAdr { get; set; }
		string RechnerName { get; set; }
		int Rechte { get; set; }
		void Speichere();
		object SysInfoId { get; set; }
		int SysInfoTyp { get; set; }
		string Username { get; set; }
		string MasterKennwort { get; set; }
	}
	[ComImport, Guid("2ddb774c-7987-7ab3-8811-fe3812394716"), CoClass(typeof(clSystemInfoClass))]
	public partial interface clSystemInfo : _clSystemInfo
	{
		object get_BundesLand();
		object get_Datum();
		string get_Kennwort();
		string get_Liz1();
		string get_Liz2();
		string get_Liz3();
		string get_RechnerIpAdr();
		string get_RechnerName();
		int get_Rechte();
		object get_SysInfoId();
		int get_SysInfoTyp();
		object get_Uhrzeit();
		string get_Username();
		void set_Datum(ref int @int);
		void set_Kennwort(ref string textWert);
		void set_Liz1(ref string textWert);
		void set_Liz2(ref string textWert);
		void set_Liz3(ref string textWert);
		void set_MasterKennwort(ref string strMasterKennwort);
		void set_RechnerIpAdr(ref string textWert);
		void set_RechnerName(ref string textWert);
		void set_Rechte(ref int outRechte);
		void set_SysInfoTyp(ref int zahlWert);
		void set_Uhrzeit(ref int itmp);
		void set_Username(ref string textWert);
	}
	[ComImport, Guid("da33f90f-c7e9-b461-3662-c59f1d861fd3")]
	public partial interface _clPatient
	{
		dalvoTo.clPerson Behandler { get; set; }
		string email { get; set; }
		int GeburtsdatumZahl { get; set; }
		string Geschlecht { get; set; }
		string Handy { get; set; }
		int IdExtern { get; set; }
		string NamensZusatz { get; set; }
		dalvoTo.clOrt Ort { get; set; }
		int OrtsPointer { get; set; }
		int PatId { get; set; }
		string PatName { get; set; }
		bool Privat { get; set; }
		void Speichere();
		string Strasse { get; set; }
		string TabellenName { get; set; }
		string Telefon { get; set; }
		string Titel { get; set; }
		string Vorname { get; set; }
	}
	[ComImport, Guid("4b611dd9-aba5-c861-7f81-32c38667b937"), CoClass(typeof(clPatientClass))]
	public partial interface clPatient : _clPatient
	{
		int get_BevorzugterBehandler();
		string get_Fax();
		int get_FirmenPointer();
		bool get_Frei1();
		bool get_Frei2();
		bool get_KeineSMSVersenden();
		string get_KurzText();
		bool get_NeuerPatient();
		string get_Notiz();
		short get_OffsetinTagen();
		bool get_Risiko();
		string get_TelefonFirma();
		string get_TelefonNotiz();
		bool get_VIP();
		string get_VorNachMittagGanz();
		string get_WochenTag();
		void set_BevorzugterBehandler(ref int num);
		void set_Fax(ref string text);
		void set_FirmenPointer(ref int num);
		void set_Frei1(ref bool flag);
		void set_Frei2(ref bool flag);
		void set_KeineSMSVersenden(ref bool flag);
		void set_KurzText(ref string text);
		void set_NeuerPatient(ref bool oN);
		void set_Notiz(ref string text);
		void set_OffsetinTagen(ref short num2);
		void set_Risiko(ref bool flag);
		void set_TelefonFirma(ref string text);
		void set_TelefonNotiz(ref string text);
		void set_VIP(ref bool flag);
		void set_VorNachMittagGanz(ref string text);
		void set_WochenTag(ref string text);
	}
	[ComImport, Guid("0288475b-0c74-fefb-a54e-84f48567efb6")]
	public partial interface _WandleXML
	{
		string WandleObjectInXMLStringNew(ref object tempGetTerminVar, ref bool blAscii);
		void WandleXMLStringInObjectNew(ref string belTerminXML, ref object tempResult);
	}
	[ComImport, Guid("929309c6-f191-9700-831c-6cf66df03b2f"), CoClass(typeof(WandleXMLClass))]
	public partial interface WandleXML : _WandleXML
	{
	}
	[ComImport, Guid("73cab52b-0634-5726-bc7a-68dad586531c")]
	public partial interface _clPraxisNeu
	{
		short MvzLfdNummer { get; set; }
		object PraxisId { get; set; }
		string PraxisName { get; set; }
	}
	[ComImport, Guid("358c7847-1447-6093-b01d-095570dd93cc"), CoClass(typeof(clPraxisNeuClass))]
	public partial interface clPraxisNeu : _clPraxisNeu
	{
	}
	[ComImport, Guid("771041c9-d3de-886a-a9dd-e93c049d8095")]
	public partial interface _clPerson
	{
		bool AnlageMVZPatient { get; set; }
		bool AnlagePraxisPatient { get; set; }
		dalvoTo.clAusfuehrung Ausfuehrung { get; set; }
		int AusfuehrungPointer { get; set; }
		bool Berichtswesen { get; set; }
		string Beruf { get; set; }
		string email { get; set; }
		int GeburtsDatum { get; set; }
		bool geloescht { get; set; }
		int giltab { get; set; }
		int giltbis { get; set; }
		string Handy { get; set; }
		string Kennwort { get; set; }
		string KurzText { get; set; }
		System.DateTime LastLogin { get; set; }
		System.DateTime LastLogout { get; set; }
		string LoginName { get; set; }
		string MVZIdent { get; set; }
		bool MVZSuperUser { get; set; }
		bool NameIstFirma { get; set; }
		bool NurVerWaltung { get; set; }
		int OrtId { get; set; }
		bool PersonalAusnahmen { get; set; }
		int PersonenId { get; set; }
		string PersonenName { get; set; }
		bool Restore { get; set; }
		int StartPraxis { get; set; }
		bool Statistik { get; set; }
		string Strasse { get; set; }
		bool SuperUser { get; set; }
		string TabellenName { get; set; }
		string Telefon { get; set; }
		int TerminVergabe { get; set; }
		string Titel { get; set; }
		string Vorname { get; set; }
		bool Wizard { get; set; }
		dalvoTo.clOrt WohnOrt { get; set; }
	}
	[ComImport, Guid("d8701522-e6c8-4895-f2f9-88c0195a559a"), CoClass(typeof(clPersonClass))]
	public partial interface clPerson : _clPerson
	{
	}
	[ComImport, Guid("7f39dad7-f588-1a32-ae52-ad4509d3e67a")]
	public partial interface _clOrt
	{
		string Land { get; set; }
		int OrtId { get; set; }
		string OrtName { get; set; }
		string Postleitzahl { get; set; }
		void Speichere();
		string Staat { get; set; }
		string TabellenName { get; set; }
		string Vorwahl { get; set; }
	}
	[ComImport, Guid("e7576219-587d-e8f6-fecb-c30b2b860f56"), CoClass(typeof(clOrtClass))]
	public partial interface clOrt : _clOrt
	{
	}
	[ComImport, Guid("510a6290-92a6-00e8-aefd-d100f5a3ebae"), CoClass(typeof(colAusnahmenStammClass))]
	public partial interface colAusnahmenStamm : _colAusnahmenStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("b888d688-119a-c39b-7634-45ad1cc72f34")]
	public partial interface _clAdminTool
	{
		int BelegeEinenFixenTerminManuell(ref int terminDatum, ref short timerZeit, ref int idPatient, ref int methodeIdMO, ref int idBehandler, ref string bemerkung);
		int ByteBelegeEinenFixenTermin(ref int methodeIdMO, ref int terminDatum, ref string bundesland, ref dalvoTo.colAusnahmenStamm col, ref int feiertagsDatum, ref bool einenTag, ref bool feiertagAkzeptieren, ref bool intervallFestNeuBerechnen, ref int idPatient, ref int idBehandler, ref short timerZeit, ref int neuAnzZeit, ref short vormerkZeit, ref string bemerkung);
		VBA.Collection CreateVBACollection();
		void GibFreieTermineFuerMethodePersonenFuerDatum(ref int methodeID, ref VBA.Collection colPersonen, ref System.Array idsAccessProz, ref System.Array freieTermine, ref int tagVon, ref int tagBis);
		bool BerechneAlleFreie(ref string mBundesLandKuerzel, ref int vonDatum, ref int bisDatum, ref bool allesNeu, ref bool lieblingsBehandler, ref dalvoTo.enmBackupAusgeloestVon ausgeloestvon);
		bool ByteBelegeFreienTermin(ref dalvoTo.clFreieTermine termininfo, ref int datumMinFrei, ref string zeitvon, ref string zeitbis, ref string methode, ref int patId, ref bool fastertest, ref string bemerkung, ref string bemBehandler, ref int belTermineMasterID);
		void ByteGibMoeglicheFreieTermine(ref int methodenId, ref int geraeteId, ref int zeitFenster, ref string mBundesLandKuerzel, ref dalvoTo.colAusnahmenStamm mcolAusnahmen, ref int indexHWPruefung, ref System.Array moegl, ref bool sofort, ref int gruppenId, ref string zuletzt);
		bool ByteLoescheTermin(ref dalvoTo.clBelegteTermine belTermin, ref string letztNameExt, ref string vornameExt, ref int patID, ref bool nochNichtErschienenĹöschen, ref bool fallUnbekannt, ref string artBuchung);
		bool LockPatId(ref int iPatId, ref dalvoTo.ClPatLock tPLockinfo);
		void SwitchTerminvergabe(ref dalvoTo.claaTerminvergabe mMyMasterDatabase);
		bool UnLockPatId(ref int iPatId);
	}
	[ComImport, Guid("46c32d6c-f852-4546-7cdd-9af8e06237d9"), CoClass(typeof(clAdminToolClass))]
	public partial interface clAdminTool : _clAdminTool
	{
	}
	[ComImport, Guid("c3564dee-f7fb-6e97-428b-c3d66ae62799"), CoClass(typeof(colBelegteTermineClass))]
	public partial interface colBelegteTermine : _colBelegteTermine, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("8a06387a-4c19-da2c-1e74-4a2f005a0bef")]
	public partial interface _clMethodenPraxis
	{
	}
	[ComImport, Guid("b9be29fe-7e95-9c34-863b-eb0349043ad7"), CoClass(typeof(clMethodenPraxisClass))]
	public partial interface clMethodenPraxis : _clMethodenPraxis
	{
	}
	[ComImport, Guid("7638e236-bf1b-c18b-3d6c-b4cf9f653dd4")]
	public partial interface _clMethode
	{
		short AbstandTage { get; set; }
		short Anzahl { get; set; }
		short AnzproQuartal { get; set; }
		string ArtMethode { get; set; }
		bool ArztDauer { get; set; }
		bool ArztNachbehandlung { get; set; }
		short ArztVorbereitung { get; set; }
		bool AssiDauer { get; set; }
		short AssiNachbehandlung { get; set; }
		short AssiVorbereitung { get; set; }
		dalvoTo.clAusfuehrung Ausfuehrung { get; set; }
		int AusfuehrungPointer { get; set; }
		short Dauer { get; set; }
		int Farbe { get; set; }
		bool geloescht { get; set; }
		short GesamtDauer { get; set; }
		int giltab { get; set; }
		int giltbis { get; set; }
		bool HausBesuch { get; set; }
		short KombiAbstand { get; set; }
		bool KombiMaster { get; set; }
		short KombiRang { get; set; }
		string Kuerzel { get; set; }
		int MaxAbstand { get; set; }
		int MethodenId { get; set; }
		int MinAbstand { get; set; }
		short Nachbehandlung { get; set; }
		string Name { get; set; }
		string Notiz { get; set; }
		bool PatDauer { get; set; }
		bool PatNachbehandlung { get; set; }
		bool PatVorbereitung { get; set; }
		int PraxAnzQuartal { get; set; }
		int PraxAnzTag { get; set; }
		bool SerienAbstandFix { get; set; }
		bool SerienTermin { get; set; }
		string TabellenName { get; set; }
		short Vorbereitung { get; set; }
		int wievielte { get; set; }
	}
	[ComImport, Guid("ac83577c-1a3c-8029-4c05-9d67ba7d4e08"), CoClass(typeof(clMethodeClass))]
	public partial interface clMethode : _clMethode
	{
	}
	[ComImport, Guid("1ba266f8-d092-c71c-8baa-491c64397bed"), CoClass(typeof(IXMLClass))]
	public partial interface IXML : _IXML
	{
	}
	[ComImport, Guid("3e025c03-3a5e-692c-d020-4ce02d391c98")]
	public partial interface _colUnterPunkte : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("8531b30f-32df-eb79-32dd-07837976a79a"), CoClass(typeof(colUnterPunkteClass))]
	public partial interface colUnterPunkte : _colUnterPunkte, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("5e39cf39-36d1-1729-24f6-8345b67f341f")]
	public partial interface _colUmzulegende : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("f3fc1aad-49f4-eb1f-299f-8a2c520f8304"), CoClass(typeof(colUmzulegendeClass))]
	public partial interface colUmzulegende : _colUmzulegende, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("ca4dd71c-43ec-6443-3c3e-ec5b746f247e"), CoClass(typeof(colSystemInfoClass))]
	public partial interface colSystemInfo : _colSystemInfo, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("2545b60d-79d9-edd9-acb7-787a5680e57f"), CoClass(typeof(colPraxisNeuStammClass))]
	public partial interface colPraxisNeuStamm : _colPraxisNeuStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("108e557f-2a03-34a8-88f8-94c50aad9342")]
	public partial interface _colPlanAlleMethoden : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("654f8c10-765a-7e0c-2d0f-2e6f6f3d2c52"), CoClass(typeof(colPlanAlleMethodenClass))]
	public partial interface colPlanAlleMethoden : _colPlanAlleMethoden, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("e6438609-9e80-2986-d814-cef2ceef7629"), CoClass(typeof(colPersonenStammClass))]
	public partial interface colPersonenStamm : _colPersonenStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("d1c8a656-c620-4df6-d2b7-a2952d5c19da")]
	public partial interface _colOrteStamm : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("73d80902-1e04-bea4-4ef1-d7920272e09e"), CoClass(typeof(colOrteStammClass))]
	public partial interface colOrteStamm : _colOrteStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("5bc3253f-6117-5c6a-59bb-7bb0654cbb9e")]
	public partial interface _colMethodenPraxis : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("faf89e3d-1876-f919-55fb-17d4cba14c05"), CoClass(typeof(colMethodenPraxisClass))]
	public partial interface colMethodenPraxis : _colMethodenPraxis, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("3cc52410-8319-a35e-2cc3-320a2335e7ce")]
	public partial interface _colMethodenGeraet : System.Collections.IEnumerable
	{
		int Count { get; }
	}
	[ComImport, Guid("fce35457-4c29-c161-79fe-987f50b8ead0"), CoClass(typeof(colMethodenGeraetClass))]
	public partial interface colMethodenGeraet : _colMethodenGeraet, System.Collections.IEnumerable
	{
		dalvoTo.clMethodenGeraet get_Item(ref object index);
	}
	[ComImport, Guid("73c8ad08-c55d-bb38-2e18-6b883f971ce2")]
	public partial interface _clMethodenGeraet
	{
		dalvoTo.clGeraet Geraet { get; set; }
	}
	[ComImport, Guid("4a9f9629-ee03-8e41-b9a6-6e646e57945a"), CoClass(typeof(clMethodenGeraetClass))]
	public partial interface clMethodenGeraet : _clMethodenGeraet
	{
	}
	[ComImport, Guid("1581309e-57e1-4d9c-4b06-5de5e33a2a89")]
	public partial interface _colLaufzettel : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("3c8bc9b0-d2c6-0931-92b8-7df27ef67d9a"), CoClass(typeof(colLaufzettelClass))]
	public partial interface colLaufzettel : _colLaufzettel, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("0cf673f6-6b25-b569-d3b9-72b896f864d5")]
	public partial interface _colGeraeteStamm : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("459eef1a-497b-2354-1808-9632c2f125c5"), CoClass(typeof(colGeraeteStammClass))]
	public partial interface colGeraeteStamm : _colGeraeteStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("b8a11c1b-ccee-ea8c-703b-be3c5610540a"), CoClass(typeof(colAusfuehrungenClass))]
	public partial interface colAusfuehrungen : _colAusfuehrungen, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("90443232-98ed-9f85-e8ae-7d097486a084")]
	public partial interface _clRaum
	{
		dalvoTo.clAusfuehrung Ausfuehrung { get; set; }
		int AusfuehrungPointer { get; set; }
		bool geloescht { get; set; }
		int giltab { get; set; }
		int giltbis { get; set; }
		string Kurzbezeichnung { get; set; }
		string Name { get; set; }
		int RaumID { get; set; }
		string Reserve { get; set; }
		string TabellenName { get; set; }
	}
	[ComImport, Guid("8fade9bd-f7de-7c57-164a-faaa7546781f"), CoClass(typeof(clRaumClass))]
	public partial interface clRaum : _clRaum
	{
	}
	[ComImport, Guid("81146f48-02e0-a990-74ac-8a9d0e624707")]
	public partial interface _clPlanAlleMethoden
	{
	}
	[ComImport, Guid("95e1d90b-f5b6-ca7c-7541-fdebf2d48052"), CoClass(typeof(clPlanAlleMethodenClass))]
	public partial interface clPlanAlleMethoden : _clPlanAlleMethoden
	{
	}
	[ComImport, Guid("03c64253-d0a8-14ee-716d-56f60dd35bdd")]
	public partial interface _clPlan
	{
	}
	[ComImport, Guid("e92b57f9-faff-ae5d-8d77-503250ecd18e"), CoClass(typeof(clPlanClass))]
	public partial interface clPlan : _clPlan
	{
	}
	[ComImport, Guid("720a17a7-f999-43b0-9441-1424c1ee11f7")]
	public partial interface _clMakroJoin
	{
	}
	[ComImport, Guid("c3613d3b-6e31-8240-3fbc-eb2fefff4062"), CoClass(typeof(clMakroJoinClass))]
	public partial interface clMakroJoin : _clMakroJoin
	{
	}
	[ComImport, Guid("e16750b3-09bf-de58-a7b1-2801f445f760")]
	public partial interface _clMain
	{
	}
	[ComImport, Guid("8be9c012-57be-296f-665d-ccd588d9ce3b"), CoClass(typeof(clMainClass))]
	public partial interface clMain : _clMain
	{
	}
	[ComImport, Guid("bc229a87-ad5d-8cfc-52dd-bdf091ebb499")]
	public partial interface _clGeraet
	{
	}
	[ComImport, Guid("65f2806d-994e-c702-708e-6164b9982e8d"), CoClass(typeof(clGeraetClass))]
	public partial interface clGeraet : _clGeraet
	{
	}
	[ComImport, Guid("f8c9014e-1c13-f7ef-aaef-d726acc89afd")]
	public partial interface _clDbopen
	{
		void ClearConnection(ref bool result, ref bool clearAll);
		void ClearConnTermin();
		object GibRechnerIfoZuID(ref int rechnerID);
		void OpenDb(ref string mConnectionString, ref bool mPschreibgeschuetzt, ref bool mbSchreibgeschuetzt, ref dalvoTo.enmOpenDBStatus mOpenStatus, ref bool mbSchreibgeschuetzt4, ref bool mbSchreibgeschuetzt5, ref string mLastError);
	}
	[ComImport, Guid("1c5a160e-601d-3cfb-6c78-5a53c555c23b"), CoClass(typeof(clDbopenClass))]
	public partial interface clDbopen : _clDbopen
	{
	}
	[ComImport, Guid("954532b3-c04c-d29a-1e08-a2b3e0fcb287")]
	public partial interface _clAusnahme
	{
	}
	[ComImport, Guid("08962d73-5e54-1726-2ebe-349370b0cd45"), CoClass(typeof(clAusnahmeClass))]
	public partial interface clAusnahme : _clAusnahme
	{
		short get_ArtTabelle();
		object get_Grund();
		string get_Uhrzeit();
		int get_vonTag();
		short get_Zeile();
		void set_ArtTabelle(short mTabellenArt);
		void set_AusnahmeId(int p0);
		void set_bisTag(int mBis);
		void set_BundesLand(string mBl);
		void set_Grund(string mGrund);
		void set_PraxisOffen(bool p0);
		void set_Uhrzeit(string p0);
		void set_vonTag(int mVon);
		void set_Zeile(short mZeile);
	}
	[ComImport, Guid("014d7020-1112-337a-35f3-c30b67ee8975")]
	public partial interface _clAusfuehrung
	{
		short ArtTabelle { get; set; }
		int AusfuehrungId { get; set; }
		int BlockIndex { get; set; }
		int Datum { get; set; }
		int Dauer { get; set; }
		string Dienstag { get; set; }
		string Donnerstag { get; set; }
		string Freitag { get; set; }
		string Mittwoch { get; set; }
		string Montag { get; set; }
		string PlanName { get; set; }
		string Samstag { get; set; }
		string Sonntag { get; set; }
		string TabellenName { get; set; }
		int ZeilenId { get; set; }
	}
	[ComImport, Guid("1f1375fe-b5a9-3310-211f-09f5cb7a4e2a"), CoClass(typeof(clAusfuehrungClass))]
	public partial interface clAusfuehrung : _clAusfuehrung
	{
	}
	[ComImport, Guid("666db502-9776-613d-9060-1e10e7d430e1")]
	public partial interface _ColRaeumeStamm : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("2ab3870d-b868-fee8-b098-5ca963ad4c0c"), CoClass(typeof(ColRaeumeStammClass))]
	public partial interface ColRaeumeStamm : _ColRaeumeStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("38f1ed07-22cd-6966-ef64-48b6df0ee262")]
	public partial interface _ColPlaeneStamm : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("237654c2-1176-29c9-418e-e37316d9141f"), CoClass(typeof(ColPlaeneStammClass))]
	public partial interface ColPlaeneStamm : _ColPlaeneStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("4fc46f5b-8abf-ccda-fb14-262d4b6f220f")]
	public partial interface _ColMethodenStamm : System.Collections.IEnumerable
	{
		int Count { get; }
	}
	[ComImport, Guid("4297a161-ab90-a573-699d-67cdd785b355"), CoClass(typeof(ColMethodenStammClass))]
	public partial interface ColMethodenStamm : _ColMethodenStamm, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("cf0ee480-45ef-ef98-417b-5ae007c91ded")]
	public partial interface _ColMakroJoin : System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("75a341cb-2fe2-1b90-a9bb-51167e425860"), CoClass(typeof(ColMakroJoinClass))]
	public partial interface ColMakroJoin : _ColMakroJoin, System.Collections.IEnumerable
	{
	}
	[ComImport, Guid("cc7b316d-839e-8e2a-c519-7aebc454cbd7")]
	public partial interface _ClSYstem
	{
	}
	[ComImport, Guid("9b23d597-cfd8-c5e9-7f64-fefd0f647435"), CoClass(typeof(ClSYstemClass))]
	public partial interface ClSYstem : _ClSYstem
	{
	}
	[ComImport, Guid("8fb53c8f-e23e-f46c-6012-0258f3437545")]
	public partial interface _clUnterPunkt
	{
	}
	[ComImport, Guid("ecbbac49-7026-7da0-24de-cc81e4cc60b6"), CoClass(typeof(clUnterPunktClass))]
	public partial interface clUnterPunkt : _clUnterPunkt
	{
	}
	[ComImport, Guid("3bd63708-eda5-8b44-64c3-704ed2d76304")]
	public partial interface _clUmzulegende
	{
	}
	[ComImport, Guid("9daf2942-2da6-3484-6ea6-3babe24ebdda"), CoClass(typeof(clUmzulegendeClass))]
	public partial interface clUmzulegende : _clUmzulegende
	{
		object get_Patient();
		object get_Termin();
	}
	[ComImport, Guid("b1aa24ac-2afd-a129-60dd-d02a391ae5dc")]
	public partial interface _clLaufZettel
	{
	}
	[ComImport, Guid("f8590127-627a-67a1-202d-a72305ff9ad0"), CoClass(typeof(clLaufZettelClass))]
	public partial interface clLaufZettel : _clLaufZettel
	{
	}
	[ComImport, Guid("f42548e8-e90d-fcac-78d5-205998be1507")]
	public partial interface _clFreieTermine
	{
	}
	[ComImport, Guid("e92bdd6e-b475-44d4-ff8a-77ca03ba7592"), CoClass(typeof(clFreieTermineClass))]
	public partial interface clFreieTermine : _clFreieTermine
	{
		syvaVikKernelV310S.clBelTermineMaster get_BelNewMaster();
		int get_Datum();
		void set_BelNewMaster(ref syvaVikKernelV310S.clBelTermineMaster belNewMaster);
		void set_BelNewPersonal(ref syvaVikKernelV310S.colBelTerminePersonal colBelTerminPersonal);
	}
	[ComImport, Guid("70ba1cf3-e1d6-d212-de94-ca824d6adfdc")]
	public partial interface _ClPatLock
	{
	}
	[ComImport, Guid("b06316cf-fdc1-65ad-3715-82fc8053fc6e"), CoClass(typeof(ClPatLockClass))]
	public partial interface ClPatLock : _ClPatLock
	{
	}
}
