/*
 * Builds a patient e-mail from a stored template. The constructor stores the patient,
 * appointments, practice info and settings, then fills the subject and body by replacing bracketed
 * placeholders. It also creates iCalendar attachment texts through CalendarHelper. The template is
 * loaded from settings; when it has no text, the built-in default is used and saved. The default
 * is also written to its own file whenever that file is missing. Subject, body and attachments are
 * all computed once in the constructor and are read-only afterwards.
 */
using System;
using System.Collections.Generic;
using de.syriRia.Common;
using de.syriRia.Settings;
using de.syriRia.Diagnostics;
using System.IO;

namespace de.syriRia.Terminplaner
{
  /// <summary>
  /// Stellt eine E-Mail zum Versenden an einen Patienten bereit.
  /// </summary>
  public class EMail
  {
    #region Felder
    private string mAbout;
    private string mBody;
    private clPatientWrapper mPatient;
    private EMailTermine mAppointments;
    private MyPraxisInfo mPracticeInfo;
    /// <summary>
    /// Holds one iCalendar text per attached appointment and is filled in CreateFromVorlage.
    /// </summary>
    private List<String> mICalendarString;
    private EMailSettings mSettings;
    #endregion

    #region Property
    /// <summary>
    /// Gibt den Betreff an.
    /// </summary>
    public String About
    {
      get
      {
        return mAbout;
      }
      private set
      {
        mAbout = value;
      }
    }

    /// <summary>
    /// Gib den Body des EMails an.
    /// </summary>
    public String Body
    {
      get
      {
        return mBody;
      }
      private set
      {
        mBody = value;
      }
    }

    /// <summary>
    /// Gibt den Dateinamen des Anhangs an.
    /// </summary>
    public string ICSAttachmentName
    {
      get
      {
        // The attachment name depends on the practice name; a practice named "X" gives "Termine
        // X.ics".
        return String.Format("Termine {0}.ics", mPracticeInfo.Name);
      }
    }

    /// <summary>
    /// Gibt den Inhalt der Datei an.
    /// </summary>
    public List<String> ICalendarString
    {
      get
      {
        return mICalendarString;
      }
    }

    /// <summary>
    /// Gibt die Termine an.
    /// </summary>
    public EMailTermine Appointments
    {
      get
      {
        return mAppointments;
      }
      private set
      {
        mAppointments = value;
      }
    }

    /// <summary>
    /// Gibt die Id des Patienten.
    /// </summary>
    public int PatientId
    {
      get
      {
        return mPatient.PatId;
      }
    }

    #endregion
    #region Konstruktor
    /// <summary>
    /// Erstellt ein neues <seealso cref="EMail"/> für einen Patienten, EMail-Adresse und die Liste der Termine.
    /// </summary>
    public EMail(clPatientWrapper patient, EMailTermine appointments, MyPraxisInfo practiceInfo, EMailSettings settings)
    {
      mPatient = patient;
      Appointments = appointments;
      mPracticeInfo = practiceInfo;
      mSettings = settings;
      // Runs last because it reads every field assigned above.
      CreateFromVorlage();
    }

    /// <summary>
    /// Gibt die Vorlage zurück. Falls keine vorhanden ist, wird die Vorlage erstellt und zurückgegeben.
    /// </summary>
    public static EMailVorlage GetOrCreateEMailVorlage()
    {
      EMailVorlage defaultVorlage = GetOrCreateDefaultEMailVorlage();
      EMailVorlage vorlage = Common.Utility.LoadSettings<EMailVorlage>(false);
      // When the loaded template has no Text, the default replaces it and is saved, so the next
      // load returns it.
      if(vorlage.Text == null)
      {
        vorlage = defaultVorlage;
        Common.Utility.SaveSettings(vorlage);
      }
      return vorlage;
    }
    /// <summary>
    /// Gibt die Standard-<seealso cref="EMailVorlage"/> zurück. Falls keine Datei dafür vorhanden ist, wird sie erstellt.
    /// </summary>
    private static EMailVorlage GetOrCreateDefaultEMailVorlage()
    {
      EMailVorlage vorlage = EMailVorlage.Default;
      // Failures while writing the default file are only logged, and the in-memory default is
      // still returned.
      try
      {
        string path = Path.Combine(Common.Utility.GetFolderPath(), "EMailVorlageDefault.xml");
        if (!File.Exists(path))
        {
          Common.Utility.SaveSettings<EMailVorlage>(path, vorlage);
        }
      }
      catch (Exception e)
      {
        Verboser.WriteLineError(e);
      }
      return vorlage;
    }

    /// <summary>
    /// Erstellt die E-Mail anhand der Vorlage.
    /// </summary>
    private void CreateFromVorlage()
    {
      EMailVorlage vorlage = GetOrCreateEMailVorlage();
      string anderer = GetAddress(vorlage);
      string name = GetPatientName();
      string id = mPatient.IdExtern.ToString();
      string terminliste = GetAppointmentsString();

      Dictionary<Platzhalter, string> replacements = new Dictionary<Platzhalter, string>();
      replacements.Add(Platzhalter.PatientName, name);
      replacements.Add(Platzhalter.PraxisName, mPracticeInfo.Name);
      replacements.Add(Platzhalter.Terminliste, terminliste);
      replacements.Add(Platzhalter.PatientExtId, id);

      // The salutation can itself contain [PatientName], so it is resolved here in advance. The
      // replacement loop might insert the salutation after the PatientName pass has already run.
      string replaceName = anderer.Replace("[PatientName]", name);
      replacements.Add(Platzhalter.Anrede, replaceName);

      this.About = GetReplacementString(vorlage.Betreff, replacements);
      this.Body = GetReplacementString(vorlage.Text, replacements);

      mICalendarString = new List<string>();
      // The number of attachments is the smallest of the appointment count, the configured
      // NumberICals and 10; with 12 appointments and NumberICals 5, five calendars are created.
      for (int i = 0; i < Appointments.Count && i < mSettings.NumberICals && i < 10; i++)
      {
        mICalendarString.Add(CalendarHelper.CreateICalendarString(Appointments[i], mPracticeInfo, mSettings));
      }
    }

    private string GetReplacementString(string template, Dictionary<Platzhalter, string> replacements)
    {
      string result = template;
      // Each key is turned into its bracketed enum name, so PatientName becomes "[PatientName]",
      // and every occurrence is replaced; placeholders with no key stay in the text.
      foreach(Platzhalter ph in replacements.Keys)
      {
        string value = String.Format("[{0}]",ph);
        result = result.Replace(value, replacements[ph]);
      }

      return result;
    }

    private string GetAddress(EMailVorlage vorlage)
    {
      string result = vorlage.Anrede.AnredeNeutral;
      // The comparison ignores case, so "M" and "m" both pick the male form; any other value,
      // including an empty or null one, keeps the neutral form.
      if (String.Compare(mPatient.Geschlecht, "m", true) == 0)
      {
        result = vorlage.Anrede.AnredeMaennlich;
      }
      else if (String.Compare(mPatient.Geschlecht, "w", true) == 0)
      {
        result = vorlage.Anrede.AnredeWeiblich;
      }
      return result;
    }

    private string GetAppointmentsString ()
    {
      // With no appointments, the list shows a fixed note instead of an empty string.
      string result = "(Keine Termine)";
      if(Appointments.Count > 0)
      {
        result = "";
        for (int i = 0; i < Appointments.Count; i++)
        {
          // Each entry reads short date, description, short time, then "Uhr.", formatted in the
          // current culture.
          string termin = String.Format("{0} {1} {2} Uhr.",
            Appointments[i].DateBegin.ToShortDateString(),
            Appointments[i].Description,
            Appointments[i].DateBegin.ToShortTimeString());
          // The separator is added only between entries and never before the first one, so two
          // appointments give two lines separated by CRLF.
          result = String.Format("{0}{1}{2}",
            result,
            String.IsNullOrEmpty(result) ? "" : "\r\n", 
            termin);
        }
         
      }

      return result;
    }

    private string GetPatientName()
    {
      string title = "";
      if(!String.IsNullOrEmpty(mPatient.Titel))
        title = String.Format("{0} ", mPatient.Titel);

      string namensZusatz = "";
      if(!String.IsNullOrEmpty(mPatient.NamensZusatz))
        namensZusatz = String.Format("{0} ", mPatient.NamensZusatz);

      // Title and name suffix are each followed by a space only when present, so a patient with
      // neither yields just PatName.
      return String.Format("{0}{1}{2}",
        title,
        namensZusatz,
        mPatient.PatName);
    }
    #endregion
  }
}
