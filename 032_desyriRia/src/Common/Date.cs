/*
 * Converts one calendar day between three forms: text for the user, a DateTime, and a long day
 * number counted from the fixed day in mDateCenter. Setting UserString runs ConvertUserString. It
 * tries blank input, then a single shortcut letter, then sign-number-unit shorthand, then a
 * culture parse, and fills all three forms plus DateIsValid. The DBDate and UserDate setters fill
 * them from the other side. Shortcut letters come from per-language tables that createTables
 * builds in both constructors, so every conversion depends on the culture fixed at construction.
 * ConvertToCurrentCulture chains two instances through the day number.
 */
using System;
using System.Collections;
using System.Globalization;

namespace de.syriRia.Common
{
  /// <summary>
  /// Summary description for Date.
  /// </summary>
  public class Date
  {

    #region MemberDeclaration

    private string mUserString;
    private DateTime mUserDate;
    /// <summary>
    /// Day number relative to mDateCenter: the center day is 1, later days count up from 2 and
    /// earlier days down from -1, so 0 names no day and marks an invalid date.
    /// </summary>
    private long mDBDate;
    public bool DateIsValid;
    /// <summary>
    /// Reference day for mDBDate; findDB and ConvertDBDate both count whole days from it.
    /// </summary>
    private DateTime mDateCenter = new DateTime(1941,1,27);
    private CultureInfo mCultureInfo;
    private Hashtable mGermanTable;
    private Hashtable mEnglishTable;
    private Hashtable mFrenchTable;
    /// <summary>
    /// Table used for every shortcut lookup; createTables sets it to one of the three tables above,
    /// chosen by the culture's two-letter language name.
    /// </summary>
    private Hashtable mCurrentTable;

    /// <summary>
    /// Only the UserString and DBDate setters append the abbreviated day name; the UserDate setter
    /// ignores this flag.
    /// </summary>
    public bool AppendDayOfWeek = true;

    #endregion

    #region Constructor
    public Date(string CultureName)
    {
      // CreateSpecificCulture throws for a name it cannot resolve; the instance then falls back to
      // the thread's current culture instead of failing.
      try
      {
        this.mCultureInfo = CultureInfo.CreateSpecificCulture(CultureName);
      }
      catch
      {
        this.mCultureInfo = CultureInfo.CurrentCulture;
      }
      this.createTables();      
    }

    public Date()
    {
      this.mCultureInfo = CultureInfo.CurrentCulture;
      this.createTables();
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Parses user in a fromCulture instance, carries only the day number across, and formats it in
    /// a new current-culture instance. Input that is invalid or that throws, including null, comes
    /// back unchanged.
    /// </summary>
    public static string ConvertToCurrentCulture(string fromCulture, string user)
    {
      try
      {
        Date d = new Date(fromCulture);
        d.UserString = user;
        if (!d.DateIsValid)
        {
          return user;
        }
        long db = d.DBDate;
        d = new Date();
        d.DBDate = db;
        return d.UserString;
      }
      catch
      {
        return user;
      }
    }

    /// <summary>
    /// Parses with the current culture and does not check DateIsValid, so unreadable text yields
    /// the placeholder 0001-01-01 from setWrongDate rather than an exception.
    /// </summary>
    public static DateTime getBirthday(string userString)
    {
      Date birthday = new Date();
      birthday.UserString = userString;
      return birthday.UserDate;
    }
    #endregion

    #region Accessor
    public string UserString
    {
      get
      {
        return this.mUserString;
      }
      set
      {
        this.ConvertUserString(value);
      }
    }

    public long DBDate
    {
      get
      {
        return this.mDBDate;
      }
      set
      {
        this.ConvertDBDate(value);
      }
    }

    public DateTime UserDate
    {
      get
      {
        return this.mUserDate;
      }
      set
      {
        try
        {
          this.mUserDate = value;
          this.mUserString = this.mUserDate.ToShortDateString();
          this.mDBDate = this.findDB(this.mUserDate.Date);
          this.DateIsValid = true;
        }
        catch
        {
          this.DateIsValid = false;
        }
      }
    }

    #endregion   

    #region Private Methods
    /// <summary>
    /// Empty or blank input is treated as the current table's symbol for today.
    /// </summary>
    private void ConvertUserString(string userString)
    {
      this.DateIsValid = true;
      // A null argument throws here; ConvertToCurrentCulture catches that, the setter does not.
      userString = userString.Trim();
      if (userString.Length == 0)
      {
        // Blank input becomes the current language's letter for today, which then takes the
        // one-letter path.
        userString = this.mCurrentTable["heute"].ToString();
      }
      if (userString.Length == 1)
      {
        // Letters are compared in lower case, so German "H" also means today.
        this.checkDateOneSymbol(Char.ToLower(userString[0]));
      }
      else
      {
        this.checkDate(userString);
      }
      if (!this.DateIsValid)
      {
        return;
      }
      // Only the date part goes to findDB, which needs a time of 00:00 to stop.
      this.mDBDate = findDB(this.mUserDate.Date);
			// Example: German culture, AppendDayOfWeek set, date 1941-01-27 gives "27.01.1941 Mo".
			this.mUserString = mUserDate.ToString(mCultureInfo.DateTimeFormat.ShortDatePattern) + (AppendDayOfWeek ? " " + mCultureInfo.DateTimeFormat.GetAbbreviatedDayName(mUserDate.DayOfWeek) : "");
			this.DateIsValid = true;
    }

    /// <summary>
    /// Checks the relative-day letters in a fixed order, so the first meaning wins: German 'm' is
    /// both morgen and monat, and a lone 'm' is tomorrow. The English and French tables lack the
    /// two-day keys, so those lookups give null and never match. Anything else is retried as
    /// "+letter", one unit ahead.
    /// </summary>
    private void checkDateOneSymbol(char c)
    {
      if (c.Equals(this.mCurrentTable["vorgestern"]))
      {
        // These letters count from MdApplicationContext.ServerDateTime, while the shorthand units
        // in checkDate count from the local DateTime.Now.
        this.mUserDate = MdApplicationContext.ServerDateTime.Date.AddDays(-2);
      }
      else if (c.Equals(this.mCurrentTable["gestern"]))
      {
        this.mUserDate = MdApplicationContext.ServerDateTime.Date.AddDays(-1);        
      }
      else if (c.Equals(this.mCurrentTable["heute"]))
      {
        this.mUserDate = MdApplicationContext.ServerDateTime.Date;        
      }
      else if (c.Equals(this.mCurrentTable["morgen"]))
      {
        this.mUserDate = MdApplicationContext.ServerDateTime.Date.AddDays(+1);               
      }
      else if (c.Equals(this.mCurrentTable["übermorgen1"]) ||
        c.Equals(this.mCurrentTable["übermorgen2"]))
      {
        this.mUserDate = MdApplicationContext.ServerDateTime.Date.AddDays(+2);              
      }
      else
      {
        // Example in German: 'w' matches none of the letters above and becomes "+w", one week from
        // today.
        this.checkDate("+"+c);
      }            
    }
    /// <summary>
    /// Reads an optional sign, an optional digit run that defaults to 1 (so "-w" is one week back),
    /// and one unit letter. Example: German "-2w" gives value -2 and 14 days before today. If the
    /// character after the digits is no unit letter, like the '.' in "27.01.1941", the whole string
    /// goes to checkDateNormal.
    /// </summary>
    private void checkDate(string userString)
    {
      /* 
       Format of userString
       1. position -> + or - (plus is default)       
       2.----position (no optional) -> Value       
       3.----position -> t(day), w(week), m(month), j(year)
              
      */
      int Sign;
      int pos;
      if (userString[0] == '+')
      {
        Sign = 1;
        pos = 1;
      }
      else if (userString[0] == '-')
      {
        Sign = -1;
        pos = 1;
      }
      else
      {
        Sign = 1;
        pos = 0;
      }
      //get Value
      string zahl = "";
      while (pos < userString.Length && Char.IsNumber(userString[pos]))
      {
        zahl += userString[pos++];
      }
      zahl = !string.IsNullOrEmpty(zahl) ? zahl : "1";
      // A digit run beyond the Int32 range makes Int32.Parse throw, and nothing in this method
      // catches it.
      int value = Sign*Int32.Parse(zahl);
      // Digits with nothing after them, such as "12" or "-3", never reach checkDateNormal; they
      // mark the date invalid.
      if (pos >= userString.Length)
      {
        this.setWrongDate();
        return;
      }
      if(userString[pos].Equals(mCurrentTable["tag"]))
      {
        this.mUserDate = DateTime.Now.Date.AddDays(value);
        return;
      }
      if(userString[pos].Equals(mCurrentTable["woche"]))
      {
        this.mUserDate = DateTime.Now.Date.AddDays(value*7);
        return;
      }
      if(userString[pos].Equals(mCurrentTable["monat"]))
      {
        // AddMonths clamps to the month's length, e.g. January 31 plus one month gives the last
        // day of February.
        this.mUserDate = DateTime.Now.Date.AddMonths(value);
        return;
      }
      if(userString[pos].Equals(mCurrentTable["jahr"]))
      {
        this.mUserDate = DateTime.Now.Date.AddYears(value);
        return;
      }
      this.checkDateNormal(userString);
    }

    private void checkDateNormal(string userString)
    {
      try
      {
        IFormatProvider fp = new CultureInfo(this.mCultureInfo.Name,true);
        DateTime userDate;
        // Validity is decided by TryParse with the thread's culture, but the stored value comes
        // from Parse with mCultureInfo. If Parse then throws, the catch below marks the date
        // invalid.
        bool parseOk = DateTime.TryParse(userString, out userDate);
        if (parseOk)
        {
          // NoCurrentDateDefault makes time-only text land on 0001-01-01 instead of today.
          this.mUserDate = DateTime.Parse(userString, fp, DateTimeStyles.NoCurrentDateDefault);
        }
        else
        {
          setWrongDate();
        }
      }
      catch
      {
        setWrongDate();
      }
    }

    private void setWrongDate()
    {
      // Placeholder values for an unreadable date; 0 is the one day number findDB never returns.
      this.mUserString = "01.01.0001";
      this.mUserDate = new DateTime(1, 1, 1);
      this.mDBDate = 0;
      this.DateIsValid = false;
    }

    /// <summary>
    /// Counts from mDateCenter one day per loop step, so run time grows with distance: the center
    /// gives 1, the next day 2, the day before -1. The argument must carry no time of day, or
    /// center never equals it; every caller here passes .Date.
    /// </summary>
    private long findDB(DateTime date)
    {
      DateTime center = this.mDateCenter;
      long value;
      int sign;
      if (date < center)
      {
        value = 0;
        sign = -1;
      }
      else
      {
        value = 1;
        sign = 1;
      }
      while (center != date)
      {
        value += sign;
        center = center.AddDays(sign);
      }
      return value;
    }
    private void ConvertDBDate(long longVal)
    {
      DateTime c = this.mDateCenter;
      if (longVal == 0)
      {        
        setWrongDate();
        return;
      }
      // Reverses findDB: 1 maps to the center day, 3 to 1941-01-29, -1 to 1941-01-26.
      long laenge = longVal > 0 ? (longVal - 1) : longVal;
      c = c.AddDays(laenge);
      this.mUserDate = c;
      this.mDBDate = longVal;
      this.mUserString = this.mUserDate.ToString(mCultureInfo.DateTimeFormat.ShortDatePattern) + (AppendDayOfWeek ? " " + mCultureInfo.DateTimeFormat.GetAbbreviatedDayName(mUserDate.DayOfWeek) : "");
      this.DateIsValid = true;
    }

    /// <summary>
    /// Every table uses the same German key words, so lookups work for any language. A letter may
    /// sit under two keys, as English 'y' for gestern and jahr; which meaning applies depends on
    /// the method doing the lookup.
    /// </summary>
    private void createTables()
    {
      this.mGermanTable = new Hashtable();
      this.mGermanTable.Add("vorgestern", 'v');
      this.mGermanTable.Add("gestern", 'g');
      this.mGermanTable.Add("heute", 'h');
      this.mGermanTable.Add("morgen", 'm');
      this.mGermanTable.Add("übermorgen1", 'ü');
      this.mGermanTable.Add("übermorgen2", 'u');
      this.mGermanTable.Add("tag", 't');
      this.mGermanTable.Add("woche", 'w');
      this.mGermanTable.Add("monat", 'm');
      this.mGermanTable.Add("jahr", 'j');

      this.mEnglishTable = new Hashtable();
      this.mEnglishTable.Add("heute", 't');
      this.mEnglishTable.Add("gestern", 'y');
      this.mEnglishTable.Add("morgen", 'm');
      this.mEnglishTable.Add("tag", 'd');
      this.mEnglishTable.Add("woche", 'w');
      this.mEnglishTable.Add("monat", 'm');
      this.mEnglishTable.Add("jahr", 'y');

      this.mFrenchTable = new Hashtable();
      this.mFrenchTable.Add("gestern", 'h');
      this.mFrenchTable.Add("heute", 'a');
      this.mFrenchTable.Add("morgen", 'd');
      this.mFrenchTable.Add("tag", 'j');
      this.mFrenchTable.Add("woche", 's');
      this.mFrenchTable.Add("monat", 'm');
      this.mFrenchTable.Add("jahr", 'a');

      this.mCurrentTable = new Hashtable();

      // Any language other than German or French uses the English letters.
      if (this.mCultureInfo.TwoLetterISOLanguageName == "de")
      {
        this.mCurrentTable = this.mGermanTable;
      }
      else if(this.mCultureInfo.TwoLetterISOLanguageName == "fr")
      {
        this.mCurrentTable = this.mFrenchTable;
      }
      else
      {
        this.mCurrentTable = this.mEnglishTable;
      }     
    } 


    #endregion
  }
}
