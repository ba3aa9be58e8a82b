/*
 * Turns encrypted account settings into decrypted login data. Decrypt passes each encrypted field
 * through Encryptor.Decrypt and gives the results to the private constructor, so instances come
 * only from Decrypt. After that the user, password and client fields are fixed, while the two
 * tokens and the timeout stay settable.
 */
namespace de.syriRia.Settings.TerMed
{
  public class TerMedAccessParams
  {
    public int UserId { get; private set; }
    public string Pwd { get; private set; }
    public string ClientId { get; private set; }
    public string ClientSecret { get; private set; }
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public int TimeoutInSekunden { get; set; }

    /// <summary>
    /// Entschlüsselt die verschlüsselten Anmeldegrunddaten aus dem TerMedAccountSettings Parameter
    /// und speichert die entschüsselten Werte in ein neues TerMedAccessParams Objekt.
    /// </summary>
    public static TerMedAccessParams Decrypt(TerMedAccountSettings settings)
    {
      // int.Parse throws if the decrypted user ID is not a whole number, which stops the whole
      // conversion.
      var dUserId = int.Parse(Encryptor.Decrypt(settings.UserIdEncrypted));
      var dPwd = Encryptor.Decrypt(settings.PasswordEncrypted);
      var dClientId = Encryptor.Decrypt(settings.ClientIdEncrypted);
      var dClientPassword = Encryptor.Decrypt(settings.ClientPasswordEncrypted);
      var dAccessToken = "";
      var dRefreshToken = "";
      // A null or empty token field is not decrypted and yields an empty string, never null.
      if (!string.IsNullOrEmpty(settings.AccessTokenEncrypted))
      {
        dAccessToken = Encryptor.Decrypt(settings.AccessTokenEncrypted);
      }
      if (!string.IsNullOrEmpty(settings.RefreshTokenEncrypted))
      {
        dRefreshToken = Encryptor.Decrypt(settings.RefreshTokenEncrypted);
      }
      return new TerMedAccessParams(dUserId, dPwd, dClientId, dClientPassword, dAccessToken, dRefreshToken, settings.TimeoutInSekunden);
    }

    /// <summary>
    /// The timeout is copied unchanged from the settings.
    /// </summary>
    private TerMedAccessParams(int userId, string pwd, string clientId, string clientSecret, string accessToken, string refreshToken, int timeout)
    {
      this.UserId = userId;
      this.Pwd = pwd;
      this.ClientId = clientId;
      this.ClientSecret = clientSecret;
      this.AccessToken = accessToken;
      this.RefreshToken = refreshToken;
      this.TimeoutInSekunden = timeout;
    }
  }
}
