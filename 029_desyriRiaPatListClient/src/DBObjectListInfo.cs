/*
 * Supplies the per-list column layout, header text, cell text and search-driven sort column for
 * the patient and place lists. The abstract base holds the column and sort lists and the shared
 * header lookup. Each subclass fills those lists in its constructor, turns a wrapped record into
 * cell strings, and picks a sort column by matching the user's search text against regular
 * expressions. ColumnInfos must be filled before GetHeaderText is called, which the subclass
 * constructors do.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using de.syriRia.Settings;

namespace de.syriRia.PatListClient
{
  public abstract class DBObjectListInfo : IDBObjectListInfo
  {
    public List<DBObjectColumnInfo> ColumnInfos { get; set; }
    public abstract ColumnKeys DefaultSortColumn { get; set; }
    public List<ColumnKeys> SortColumns { get; set; }

    /// <summary>
    /// Linear search that returns the title of the first column whose tag matches, or an empty
    /// string when no column has that tag.
    /// </summary>
    public string GetHeaderText(ColumnKeys columnTag)
    {
      string txt = "";
      foreach (DBObjectColumnInfo info in ColumnInfos)
      {
        if (info.Tag == columnTag)
        {
          txt = info.Title;
          break;
        }
      }

      return txt;
    }

    public abstract string GetItemText(object wrapperObject, ColumnKeys columnTag, bool defaultValuesIfPatIsNull);
    public abstract ColumnKeys GetSortColumnFromSearchText(string text);
  }

  #region Patienten
  /// <summary>
  /// Column layout for patient records; cells are read from PatlistPatient objects.
  /// </summary>
  public class DBPatientListInfo : DBObjectListInfo
  {
    /// <summary>
    /// Matches an optional leading sign followed only by digits, so "123" and "-5" match but "12a"
    /// and "" do not.
    /// </summary>
    Regex DbIdRegex = new Regex("^[+-]{0,1}\\d+$");
    /// <summary>
    /// Matches one or two digits followed by a dot at the start, so "3." or "12.03.1980" counts as
    /// the start of a date.
    /// </summary>
    Regex DatumRegex = new Regex("^[\\d]{1,2}\\."); 

    public DBPatientListInfo()
    {
      ColumnInfos = new List<DBObjectColumnInfo>();
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_NAME, "Name", "PatName", 150));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_GIVENNAME, "Vorname", "Vorname", 100));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_BIRTH, "Geburtsdatum", "GeburtsdatumZahl", 100));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_ID, "ID", "PatId", 60));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_EXTID, "Externe ID", "IdExtern", 60));
      // The status column has no bound property; its text is built by GetStatusFromPatient.
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_STATUS, "Status", "", 100));

      // Only name, birth date and ID are offered as sort columns, although six columns are shown.
      SortColumns = new List<ColumnKeys>();
      SortColumns.Add(ColumnKeys.COL_NAME);
      SortColumns.Add(ColumnKeys.COL_BIRTH);
      SortColumns.Add(ColumnKeys.COL_ID);

    }

    public override ColumnKeys DefaultSortColumn
    {
      get
      {
        return ColumnKeys.COL_NAME;
      }
      set
      {
        // The default sort column is fixed at COL_NAME, so any attempt to assign it throws.
        throw new InvalidOperationException("Property 'DefaultSortColumn' can't be set");
      }
    }

    public override string GetItemText(object wrapperObject, ColumnKeys columnTag, bool defaultValuesIfPatIsNull)
    {
      string txt = "";
      // Any object that is not a PatlistPatient, null included, gives an empty string, as does a
      // column key not handled by the switch.
      PatlistPatient pat = wrapperObject as PatlistPatient;

      if (pat != null)
      {
        switch (columnTag)
        {
          case ColumnKeys.COL_NAME:
            txt = pat.PatName;
            break;

          case ColumnKeys.COL_GIVENNAME:
            txt = pat.Vorname;
            break;

          case ColumnKeys.COL_BIRTH:
            // The stored birth date value is converted to display text by Utility.GetUserDate.
            txt = Utility.GetUserDate(pat.GeburtsdatumZahl);
            break;

          case ColumnKeys.COL_ID:
            txt = pat.PatId.ToString();
            break;

          case ColumnKeys.COL_EXTID:
            txt = pat.IdExtern.ToString();
            break;

          case ColumnKeys.COL_STATUS:
            txt = GetStatusFromPatient(pat);
            break;
        }
      }

      return txt;
    }

    /// <summary>
    /// Appends each set flag followed by a semicolon in the fixed order Risiko, Privat, VIP, Neu;
    /// for example Risiko and VIP give "Risiko;VIP;", and no flags give "".
    /// </summary>
    private string GetStatusFromPatient(PatlistPatient pat)
    {
      string pattern = "{0}";
      string ret = "";

      if (pat.Risiko)
      {
        ret += String.Format(pattern, "Risiko;");
      }
      if (pat.Privat)
      {
        ret += String.Format(pattern, "Privat;");
      }
      if (pat.VIP)
      {
        ret += String.Format(pattern, "VIP;");
      }
      if (pat.Neu)
      {
        ret += String.Format(pattern, "Neu;");
      }

      return ret;
    }

    /// <summary>
    /// Tests are tried in order: "4711" or "+12" selects COL_ID, "12.03." selects COL_BIRTH, and
    /// anything else, such as "Meier", selects COL_NAME. Regex.IsMatch throws on a null searchText.
    /// </summary>
    public override ColumnKeys GetSortColumnFromSearchText(string searchText)
    {
      ColumnKeys ret = this.DefaultSortColumn;

      if (DbIdRegex.IsMatch(searchText))
      {
        ret = ColumnKeys.COL_ID;
      }
      else if (DatumRegex.IsMatch(searchText))
      {
        ret = ColumnKeys.COL_BIRTH;
      }
      else
      {
        ret = ColumnKeys.COL_NAME;
      }

      return ret;
    }

  }
  #endregion

  #region Orte
  /// <summary>
  /// Column layout for place records; cells are read from OrtListOrt objects.
  /// </summary>
  public class DBOrteListInfo : DBObjectListInfo
  {
    /// <summary>
    /// Same optional-sign-plus-digits pattern as the patient list, used here to recognise a postal
    /// code.
    /// </summary>
    Regex DbIdRegex = new Regex("^[+-]{0,1}\\d+$");

    public DBOrteListInfo()
    {
      ColumnInfos = new List<DBObjectColumnInfo>();
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_NAME, "Name", "OrtName", 200));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_ZIPCODE, "Postleitzahl", "Postleitzahl", 100));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_AREACODE, "Vorwahl", "Vorwahl", 60));
      ColumnInfos.Add(new DBObjectColumnInfo(ColumnKeys.COL_STAAT, "Land", "Land", 100));

      SortColumns = new List<ColumnKeys>();
      SortColumns.Add(ColumnKeys.COL_NAME);
      SortColumns.Add(ColumnKeys.COL_ZIPCODE);
    }

    #region IDBObjectListInfo Members

    public override ColumnKeys DefaultSortColumn
    {
      get
      {
        return ColumnKeys.COL_NAME;
      }
      set
      {
        throw new InvalidOperationException("Property 'DefaultSortColumn' can't be set");
      }
    }

    public override string GetItemText(object wrapperObject, ColumnKeys columnTag, bool defaultValuesIfOrtIsNull)
    {
      string txt = "";
      OrtListOrt ort = wrapperObject as OrtListOrt;

      // Every column returns "" when the record is not an OrtListOrt; only the postal code column
      // has a fallback value.
      switch (columnTag)
      {
        case ColumnKeys.COL_NAME:
          if (ort != null) txt = ort.OrtName;
          break;

        case ColumnKeys.COL_ZIPCODE:
          if (ort == null)
          {
            // With no record and defaultValuesIfOrtIsNull set, the postal code cell reads "0"
            // instead of being empty.
            if (defaultValuesIfOrtIsNull) txt = "0";
          }
          else
          {
            txt = ort.Postleitzahl;
          }
          break;

        case ColumnKeys.COL_AREACODE:
          if (ort != null) txt = ort.Vorwahl;
          break;

        case ColumnKeys.COL_STAAT:
          if (ort != null) txt = ort.Staat;
          break;
      }

      return txt;
    }

    /// <summary>
    /// A purely numeric entry such as "80331" sorts by postal code; any other text, such as
    /// "Berlin", sorts by name.
    /// </summary>
    public override ColumnKeys GetSortColumnFromSearchText(string searchText)
    {
      ColumnKeys ret = this.DefaultSortColumn;

      if (DbIdRegex.IsMatch(searchText))
      {
        ret = ColumnKeys.COL_ZIPCODE;
      }
      else
      {
        ret = ColumnKeys.COL_NAME;
      }

      return ret;
    }

    #endregion
  }
  #endregion
}
