/*
 * These tests cover incoming e-mail, the POP3 date parser, conversions between the EMail types and
 * the framework's mail types, and the static UdpDispatcher. Mail is built inline as raw
 * header-and-body text (or its ISO-8859-1 bytes), parsed by EMailInMessage, and checked through
 * its properties or through the files it saves. Conversion tests assign the EMail types to
 * System.Net.Mail and System.Net.Mime variables, or the other way round, and read the values back.
 * The UDP test depends on the order of its Register and Unregister calls on the dispatcher's
 * shared static state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Threading;
using de.syriRia.Net;
using Xunit;

namespace Part032.Tests
{
    /// <summary>Incoming e-mail, its conversion to the framework's types, and the UDP dispatcher.</summary>
    public class NetTests
    {
        [Fact]
        public void Pop3DatesAreTurnedToGmt()
        {
            // The thread's culture is set to invariant so that parsing does not depend on the
            // machine's settings, and it is put back in the finally block for the tests that
            // follow.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The result is in GMT: 10:52:37 at +0200, minus two hours, gives 08:52:37.
                Assert.Equal(new DateTime(2003, 7, 1, 8, 52, 37), POP3Parser.ParseDate2822("Tue, 1 Jul 2003 10:52:37 +0200"));
                // EDT is UTC-4, so 12:26:26 plus four hours gives 16:26:26.
                Assert.Equal(new DateTime(2001, 4, 19, 16, 26, 26), POP3Parser.ParseDate2822("19 Apr 2001 12:26:26 EDT"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void IncomingMailHeadersAndBodyAreDecoded()
        {
            // The Subject is RFC 2047 Q-encoded, where underscores stand for spaces. The X-Note
            // value opens two parentheses and never closes them, so the body after it is read only
            // if that header does not derail the parse.
            string mail = "From: a@example.org\r\nSubject: =?iso-8859-1?Q?Befund_f=FCr_M=FCller?=\r\nX-Note: Praxis (Empfang (alt\r\n" +
                "Content-Type: text/plain; charset=iso-8859-1\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\nGr=FC=DFe\r\n";
            EMailInMessage msg = new EMailInMessage(mail, EMailParseOptions.MailAndAttachments);
            Assert.Equal("Befund f\u00fcr M\u00fcller", msg.Subject);
            Assert.Equal("Gr\u00fc\u00dfe", msg.Body.TrimEnd());
        }

        [Fact]
        public void IncomingMailGivenAsBytesKeepsEightBitText()
        {
            // Here the 8-bit characters sit raw in the header and body bytes, with no transfer
            // encoding. The parser has to apply the declared charset itself.
            byte[] mail = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes("From: a@example.org\r\nSubject: Befund M\u00fcller\r\n" +
                "Content-Type: text/plain; charset=iso-8859-1\r\n\r\nGr\u00fc\u00dfe\r\n");
            EMailInMessage msg = new EMailInMessage(mail, EMailParseOptions.MailAndAttachments);
            Assert.Equal("Befund M\u00fcller", msg.Subject);
            Assert.Equal("Gr\u00fc\u00dfe", msg.Body.TrimEnd());
        }

        [Fact]
        public void IncomingMailSavesAnAttachmentWithoutFileName()
        {
            string mail = "From: a@example.org\r\nSubject: Befund\r\nContent-Type: multipart/mixed; boundary=\"XYZ\"\r\n\r\n" +
                "--XYZ\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: base64\r\nContent-Disposition: attachment\r\n\r\n" +
                Convert.ToBase64String(new byte[] { 10, 20, 30 }) + "\r\n--XYZ--\r\n";
            // A fresh folder per run keeps files from earlier runs out of the search below. The
            // test does not delete it.
            string folder = Path.Combine(Path.GetTempPath(), "h032mail-" + Guid.NewGuid());
            new EMailInMessage(mail, EMailParseOptions.MailAndAttachments).Save(folder);
            // The attachment has no file name, so the saved file is found by its content rather
            // than by its name.
            Assert.Contains(Directory.GetFiles(folder), f => File.ReadAllBytes(f).SequenceEqual(new byte[] { 10, 20, 30 }));
        }

        [Fact]
        public void EMailTypesConvertToTheFrameworkTypes()
        {
            // The EMail header types are used where the framework types are expected. Their values
            // are read back through the framework's own properties.
            ContentType type = new EMailContentType("text/plain; charset=utf-8");
            Assert.Equal("utf-8", type.CharSet);
            ContentDisposition disposition = new EMailContentDisposition("attachment; filename=\"befund.pdf\"");
            Assert.Equal("befund.pdf", disposition.FileName);

            string mail = "From: a@example.org\r\nContent-Type: multipart/mixed; boundary=\"XYZ\"\r\n\r\n--XYZ\r\nContent-Type: application/octet-stream\r\n" +
                "Content-Transfer-Encoding: base64\r\nContent-Disposition: attachment; filename=\"befund.bin\"\r\n\r\nChQe\r\n--XYZ--\r\n";
            Attachment attachment = new EMailInMessage(mail, EMailParseOptions.MailAndAttachments).Attachments[0];
            Assert.Equal("befund.bin", attachment.ContentDisposition.FileName);

            MailMessage message = new MailMessage("a@example.org", "b@example.org");
            message.Bcc.Add("c@example.org");
            // The other direction: a framework MailMessage becomes an EMailMessage and keeps its
            // Bcc list.
            EMailMessage converted = message;
            Assert.Equal("c@example.org", converted.Bcc.Single().Address);
        }

        [Fact]
        public void EMailConvertedForSendingKeepsAlternateViewsAndBcc()
        {
            EMailMessage mail = new EMailMessage("a@example.org", "b@example.org", "Befund", "Befund");
            mail.ReplyTo = mail.From;
            EMailAlternateView html = new EMailAlternateView(new MemoryStream(new byte[] { 60, 98, 62 }), "text/html") { ContentId = "html" };
            html.LinkedResources.Add(new EMailLinkedResource(new MemoryStream(new byte[] { 1, 2, 3 }), "image/png") { ContentId = "logo" });
            mail.AlternateViews.Add(html);
            mail.Bcc.Add(new EMailAddress("c@example.org"));
            // The conversion for sending has to carry the alternate view, its linked resource with
            // its ContentId, and the Bcc address.
            MailMessage sent = mail;
            Assert.Equal("logo", sent.AlternateViews.Single().LinkedResources.Single().ContentId);
            Assert.Equal("c@example.org", sent.Bcc.Single().Address);
        }

        [Fact]
        public void UdpDispatcherReceivesAfterAFailedStartAndARestart()
        {
            ManualResetEvent got = new ManualResetEvent(false);
            // The handler only signals the event, so the wait below tells whether any datagram
            // reached it.
            UdpDispatcherCallbackHandler handler = delegate(byte[] inData, out IPEndPoint remoteEP)
            {
                remoteEP = null;
                got.Set();
                return null;
            };
            // the last key goes while its receive is pending, then a start without an endpoint fails
            UdpDispatcher.Register("H032-a", new IPEndPoint(IPAddress.Loopback, 0), handler);
            // Removing the only key and then registering with a null endpoint forces a failed
            // start. The next Register must still produce a working receiver.
            UdpDispatcher.Unregister("H032-a", handler);
            Assert.False(UdpDispatcher.Register("H032-b", (IPEndPoint)null, handler));
            try
            {
                // Port 0 lets the system choose a free port, and LocalEndPoint gives the port
                // actually bound.
                Assert.True(UdpDispatcher.Register("H032-c", new IPEndPoint(IPAddress.Loopback, 0), handler));
                int port = UdpDispatcher.LocalEndPoint.Port;
                Thread.Sleep(500);
                Assert.True(UdpDispatcher.Send("H032-c", new byte[] { 1 }, new IPEndPoint(IPAddress.Loopback, port)));
                Assert.True(got.WaitOne(5000));
            }
            finally
            {
                // H032-b is unregistered as well, in case its failed Register left anything
                // behind.
                UdpDispatcher.Unregister("H032-b", handler);
                UdpDispatcher.Unregister("H032-c", handler);
            }
        }
    }
}
