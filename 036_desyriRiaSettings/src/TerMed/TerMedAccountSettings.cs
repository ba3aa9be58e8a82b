using System;
using System.Collections.Generic;
using System.Collections;

namespace de.syriRia.Settings.TerMed
{
  public class TerMedAccountSettings
  {
    private string mUserIdEncrypted;
    private string mPasswordEncrypted;
    /// <summary>
    /// These two values are never taken from stored data and no setter exists;
    /// FromOrderedStringArray leaves them as they are.
    /// </summary>
    private string mClientIdEncrypted = "ENCRYPTED_CLIENT_ID_PLACEHOLDER";
    private string mClientPasswordEncrypted = "ENCRYPTED_CLIENT_SECRET_PLACEHOLDER";
    private string mAccessTokenEncrypted;
    private string mRefreshTokenEncrypted;
    /// <summary>
    /// Default of 15 seconds, kept when no usable timeout is stored.
    /// </summary>
    private int mTimeoutInSekunden = 15;

    /// <summary>
    /// Reads five entries from startIndex; throws if fewer exist or one is not a string. The order
    /// is that of GetParametersList: user ID, password, access token, refresh token, timeout.
    /// </summary>
    public static TerMedAccountSettings FromOrderedArray(ArrayList array, int startIndex)
    {
      int index = 0;
      var userName = (string)array[startIndex + index++];
      var userPwd = (string)array[startIndex + index++];
      var accessToken = (string)array[startIndex + index++];
      var refreshToken = (string)array[startIndex + index++];
      var timeout = (string)array[startIndex + index++];

      return TerMedAccountSettings.FromOrderedStringArray(new string[] { userName, userPwd, accessToken, refreshToken, timeout });
    }

    public static TerMedAccountSettings Empty
    {
      get { return new TerMedAccountSettings(); }
    }

    /// <summary>
    /// Die TerMedAccountSettings werden, anders als TerminlandAccountSettings, nicht über CredentialManager.AccountParamsFromCredentialEntries aufgebaut. Gründe:
    /// 1. Im Dialog wird nur ein verschlüsseltes Feld erfasst. Das Passwort und der Username müssen erst beim Aufbau von TerMedAccountSettings in verschlüsselte Blobs überführt werden.
    /// 2. Die FromOrderedCreds Funktion ist vom Aufbau her für die Zugangsdaten von mehreren Systemen gedacht. 
    ///    Sie leitet nach der Länge des Arrays ab, welche Zugangsdaten an welchen Stellen stehen. Beim TM gibt es aber einen Satz Daten weniger als in Termland.
    ///    Und da Passwort und Username als verschlüsselter Blob behandelt werden, muss als Exception TerMed daraus entfernt werden.
    /// </summary>
    public static TerMedAccountSettings FromOrderedStringArray(string[] values)
    {
      var creds = new TerMedAccountSettings();

      string timeout = "";
      int index = 0;
      // At least two values are required, otherwise this throws.
      creds.UserIdEncrypted = values[index++];
      creds.PasswordEncrypted = values[index++];
      //Client-Id steht jetzt fest im Programm drin 
      // Client-Secret steht jetzt fest im Programm drin 
      if (values.Length > index)
      {
        creds.AccessTokenEncrypted = values[index++];
      }
      if (values.Length > index)
      {
        creds.RefreshTokenEncrypted = values[index++];
      }
      if (values.Length > index)
      {
        timeout = values[index++];
      }
      // A missing, empty or non-numeric timeout keeps 15 seconds.
      int to = 0;
      if (!string.IsNullOrEmpty(timeout))
      {
        if (int.TryParse(timeout, out to))
        {
          creds.TimeoutInSekunden = to;
        }
      }
      return creds;
    }

    /// <summary>
    /// Same layout as FromOrderedStringArray reads: user ID, password, access token, refresh token,
    /// timeout, so a save and load round trip keeps the tokens.
    /// </summary>
    public string[] GetParametersList()
    {
      var parameters = new List<string>                 
      { 
        UserIdEncrypted,
        PasswordEncrypted,
        AccessTokenEncrypted ?? "",
        RefreshTokenEncrypted ?? "",
        TimeoutInSekunden.ToString(),
      };
      return parameters.ToArray();
    }

    private TerMedAccountSettings()
    {
    }

    public string UserIdEncrypted
    {
      get { return mUserIdEncrypted; }
      set { mUserIdEncrypted = value; }
    }

    public string PasswordEncrypted
    {
      get { return mPasswordEncrypted; }
      set { mPasswordEncrypted = value; }
    }

    public string ClientIdEncrypted
    {
      get { return mClientIdEncrypted; }
    }

    public string ClientPasswordEncrypted
    {
      get { return mClientPasswordEncrypted; }
    }

    public string AccessTokenEncrypted
    {
      get { return mAccessTokenEncrypted; }
      set { mAccessTokenEncrypted = value; }
    }

    public string RefreshTokenEncrypted
    {
      get { return mRefreshTokenEncrypted; }
      set { mRefreshTokenEncrypted = value; }
    }

    public int TimeoutInSekunden
    {
      get { return mTimeoutInSekunden; }
      set { mTimeoutInSekunden = value; }
    }
  }
}
