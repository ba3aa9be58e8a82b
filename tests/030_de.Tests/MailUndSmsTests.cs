/*
 * Checks two text builders. CalendarHelper.CreateICalendarString turns an appointment, the
 * practice's data and the mail settings into iCalendar text. SMSMessage.CreatePatientenAufrufSMS
 * fills an SMS template with a room and a purpose.
 */
using System;
using de.syriRia.Settings;
using de.syriRia.Terminplaner;
using Xunit;

namespace Tests030
{
    public class MailUndSmsTests
    {
        [Fact]
        public void ICalAnhang_EnthaeltTerminUndPraxis()
        {
            var termin = new EMailTermin { DateBegin = new DateTime(2026, 3, 5, 14, 30, 0), DateEnd = new DateTime(2026, 3, 5, 15, 0, 0), Description = "Kontrolle" };
            var praxis = new MyPraxisInfo { Name = "Praxis Muster", Street = "Hauptstr. 1", ZIPCode = "12345", City = "Musterstadt" };

            string ical = CalendarHelper.CreateICalendarString(termin, praxis, new EMailSettings { Address = "praxis@example.org" });

            Assert.StartsWith("BEGIN:VCALENDAR", ical);
            // The start time appears in iCalendar's basic date-time form, with no separators.
            Assert.Contains("20260305T143000", ical);
            // The summary joins the practice name and the appointment description with " - ".
            Assert.Contains("Praxis Muster - Kontrolle", ical);
            Assert.Contains("END:VEVENT", ical);
        }

        [Fact]
        public void AufrufSms_AusDerVorlage()
        {
            var termin = new SMSTermin
            {
                Empfänger = new SMSEmpfängerData("Muster", "Erika", "w", "0171 1234567"),
                TerminData = new TerminData { BelTermineMasterID = 7, Datum = 45000, Uhrzeit = 600 },
                Patient = new PatientData(3, 1003)
            };

            string text = SMSMessage.CreatePatientenAufrufSMS(termin, "Raum 2", "Blutabnahme");

            Assert.Contains("Raum 2", text);
            // The room placeholder must be fully replaced, with none left in the text.
            Assert.DoesNotContain("[Raum]", text);
        }
    }
}
