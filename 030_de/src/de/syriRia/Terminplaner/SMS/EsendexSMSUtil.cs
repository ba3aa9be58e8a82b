/*
 * Sends one SMS through the SMS service's SDK after reducing the recipient number to digits.
 */
using com.esendex.sdk.messaging;
using de.syriRia.Settings.Esendex;
using System.Linq;

namespace de.syriRia.Terminplaner.SMS
{
    public static class EsendexSMSUtil
    {
        const int PAGENUMBER = 1;
        const int PAGESIZE = 5;
        public static void SendSMS(SMSAccount account, string mobileNr, string text)
        {
            // https://github.com/Esendex/esendex-.net-services-sdk
            var ms = new MessagingService(account.UserName, account.Password);
            string pureMobileNr = PhoneRemoveAlphas(mobileNr);
            ms.SendMessage(new SmsMessage(pureMobileNr, text, account.ReferenceNumber));
        }

        /// <summary>
        /// Returns an empty string for blank input; a null argument throws on Trim. A leading plus
        /// is replaced by 00, then every non-digit is dropped, so "+49 (151) 12-34" becomes
        /// "00491511234".
        /// </summary>
        public static string PhoneRemoveAlphas(string mobileNrStr)
        {
            string mobileNr = "";
            string trimmed = mobileNrStr.Trim();
            if (trimmed.Length > 0)
            {
                // Erstmal einsetzige Internetvorwahlen löschen:
                string s = trimmed;
                char inetVorwahl = '+';
                string zweistelligeVorwahl = "00";
                if (trimmed[0] == inetVorwahl)
                    s = $"{zweistelligeVorwahl}{trimmed.Substring(1)}";
                mobileNr = string.Join("", s.Where(char.IsDigit));
            }
            return mobileNr;
        }
    }


}
