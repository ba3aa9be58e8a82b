namespace de.syriRia.Terminplaner
{
  public enum ColumnKeys
  {
    COL_NAME = 0,
    COL_GIVENNAME = 1,
    COL_BIRTH = 2,
    COL_ID = 3,
    COL_EXTID = 4,
    COL_STATUS = 5,
    COL_ZIPCODE = 6,
    COL_AREACODE = 7,
    COL_LAND = 8,
  }

  /// <summary>
  /// Anrede is 0 here but 1 in SMSPlatzhalter. Never cast values between the two enums.
  /// </summary>
  public enum Platzhalter
  {
    Anrede = 0,
    PatientName = 1,
    PraxisName = 2,
    Terminliste = 3,
    PatientExtId = 4,
  }

  /// <summary>
  /// Values run from 0 to 8 with no gaps. Add new members at the end to keep the existing numbers.
  /// </summary>
  public enum SMSPlatzhalter
  {
    Patname = 0,
    Anrede = 1,
    Praxis = 2,
    Methode = 3,
    Datum = 4,
    Uhrzeit = 5,
    Notiz = 6,
    Raum = 7,
    Beschreibung = 8,
  }

  public enum SMSVersendeStatus
  {
    OK = 0,
    Failed = 1,
  }

  public enum SearchDBTable
  {
    Patienten = 0,
    Orte = 1,
  }

#if false // Left out of the build: repeats StateChangedEnum of 034 (de.syriRia.ServiceProviderCore), which is built instead.
  /// <summary>
  /// The zero value Connected is what an unset Status holds.
  /// </summary>
  public enum StateChangedEnum
  {
    Connected = 0,
    DisConnected = 1,
    EOF = 2,
    OtherCommandRequest = 3,
  }
#endif
}
