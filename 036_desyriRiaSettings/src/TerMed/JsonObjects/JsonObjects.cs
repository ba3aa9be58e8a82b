/*
 * Data classes for a token login exchange and for doctor, specification and TerminGrundData
 * records. AuthenticationData can only be built through its two factory methods, one for a
 * password grant and one for a refresh grant. It turns itself into a form-encoded body through
 * UrlEncodedDataString. The other classes only hold values: mostly strings with lower-case names,
 * plus a list of specifications on Doctor.
 */
namespace de.syriRia.Settings.TerMed.JsonObjects
{
    public class AuthenticationData
    {
        private string mUsername;
        private string mPassword;
        private string mScope;
        private string mGrant_type;
        private string mClient_id;
        private string mClient_secret;
        private string mRefresh_token;

        /// <summary>
        /// Fills a password grant: scope and grant_type are fixed values, and refresh_token stays
        /// null, so it is sent as an empty value.
        /// </summary>
        public static AuthenticationData Create(string user, string pwd, string clientID, string clientSecret)
        {
            return new AuthenticationData()
            {
                username = user,
                password = pwd,
                scope = "doctor_full_access",
                grant_type = "password",
                client_id = clientID,
                client_secret = clientSecret
            };
        }

        /// <summary>
        /// Fills a refresh grant. Username, password and scope stay null, so for arguments a, b and
        /// t the encoded string is
        /// username=&amp;password=&amp;scope=&amp;grant_type=refresh_token&amp;client_id=a&amp;client_secret=b&amp;refresh_token=t.
        /// </summary>
        public static AuthenticationData CreateRefresh(string clientID, string clientSecret, string refreshToken)
        {
            return new AuthenticationData()
            {
                grant_type = "refresh_token",
                client_id = clientID,
                client_secret = clientSecret,
                refresh_token = refreshToken
            };
        }

        /// <summary>
        /// Private, so code outside the class must go through Create or CreateRefresh.
        /// </summary>
        private AuthenticationData()
        {
        }
        public string username { get { return mUsername; } set { mUsername = value; } }
        public string password { get { return mPassword; } set { mPassword = value; } }
        public string scope { get { return mScope; }  set { mScope = value; } }
        public string grant_type { get { return mGrant_type; } set { mGrant_type = value; } }
        public string client_id { get { return mClient_id; } set { mClient_id = value; } }
        public string client_secret { get { return mClient_secret; } set { mClient_secret = value; } }
        public string refresh_token { get { return mRefresh_token; } set { mRefresh_token = value; } }

        public string UrlEncodedDataString
        {
            get
            {
                // Null fields are written as empty values, so every key is always present. The
                // values are URL escaped before they are inserted.
                return string.Format("username={0}&password={1}&scope={2}&grant_type={3}&client_id={4}&client_secret={5}&refresh_token={6}",
                    Escape(username), Escape(password), Escape(scope), Escape(grant_type), Escape(client_id), Escape(client_secret), Escape(refresh_token));
            }
        }

        /// <summary>
        /// Maps null to an empty string and percent-encodes everything else with
        /// Uri.EscapeDataString, so a value such as a&amp;b becomes a%26b and cannot split a
        /// key=value pair.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? string.Empty : System.Uri.EscapeDataString(value);
        }
    }

    /// <summary>
    /// Every field, including expires_in, is a string, so a caller that needs the lifetime as a
    /// number has to parse it.
    /// </summary>
    public class AuthenticationToken
    {
        private string mToken_type;
        private string mExpires_in;
        private string mAccess_token;
        private string mRefresh_token;

        public string token_type { get { return mToken_type; } set { mToken_type = value; } }
        public string expires_in { get { return mExpires_in; } set { mExpires_in = value; } }
        public string access_token { get { return mAccess_token; } set { mAccess_token = value; } }
        public string refresh_token { get { return mRefresh_token; } set { mRefresh_token = value; } }
    }

    /// <summary>
    /// specs is not initialised and stays null until assigned.
    /// </summary>
    public class Doctor
    {
        private string mId;
        private string mGender;
        private string mTitle;
        private string mFirst_name;
        private string mLast_name;
        private string mTel;
        private string mDescription;
        private System.Collections.Generic.List<MedicalSpecification> mSpecs;

        public string id { get { return mId; } set { mId = value; } }
        public string gender { get { return mGender; } set { mGender = value; } }
        public string title { get { return mTitle; } set { mTitle = value; } }
        public string first_name { get { return mFirst_name; } set { mFirst_name = value; } }
        public string last_name { get { return mLast_name; } set { mLast_name = value; } }
        public string tel { get { return mTel; } set { mTel = value; } }
        public string description { get { return mDescription; } set { mDescription = value; } }
        public System.Collections.Generic.List<MedicalSpecification> specs { get { return mSpecs; } set { mSpecs = value; } }
    }

    public class MedicalSpecification
    {
        private string mName;
        private string mId;

        public string name { get { return mName; } set { mName = value; } }
        public string id { get { return mId; } set { mId = value; } }
    }

    /// <summary>
    /// All five fields are strings; doctor holds a value, not a Doctor object.
    /// </summary>
    public class TerminGrundData
    {
        private string mId;
        private string mDoctor;
        private string mReason;
        private string mStep;
        private string mDescription;

        public string id { get { return mId; } set { mId = value; } }
        public string doctor { get { return mDoctor; } set { mDoctor = value; } }
        public string reason { get { return mReason; } set { mReason = value; } }
        public string step { get { return mStep; } set { mStep = value; } }
        public string description { get { return mDescription; } set { mDescription = value; } }
    }

}
