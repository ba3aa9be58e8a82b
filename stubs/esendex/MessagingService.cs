// Stand-in for the SMS gateway SDK (com.esendex.sdk): MessagingService.SendMessage writes each message it is asked to send into an
// outbox folder instead of sending it: one file per message (recipient, account reference, text). The folder is the environment
// variable ESENDEX_OUTBOX if set, else "EsendexOutbox" beside the program.
using System;
using System.IO;
using System.Text;

namespace com.esendex.sdk.messaging
{
    public class SmsMessage
    {
        public SmsMessage(string recipients, string body, string accountReference)
        {
            Recipients = recipients;
            Body = body;
            AccountReference = accountReference;
        }

        public string Recipients { get; }
        public string Body { get; }
        public string AccountReference { get; }
    }

    public class MessagingResult
    {
        public Guid BatchId { get; set; }
        public string File { get; set; }
    }

    public class MessagingService
    {
        private readonly string mUser;

        public MessagingService(string username, string password)
        {
            mUser = username;
        }

        public static string OutboxFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("ESENDEX_OUTBOX");
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EsendexOutbox") : folder;
            }
        }

        public MessagingResult SendMessage(SmsMessage message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            Directory.CreateDirectory(OutboxFolder);
            var result = new MessagingResult { BatchId = Guid.NewGuid() };
            result.File = Path.Combine(OutboxFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "_" + result.BatchId.ToString("N") + ".txt");
            File.WriteAllText(result.File,
                "To: " + message.Recipients + Environment.NewLine +
                "AccountReference: " + message.AccountReference + Environment.NewLine +
                "User: " + mUser + Environment.NewLine + Environment.NewLine +
                message.Body, Encoding.UTF8);
            return result;
        }
    }
}
