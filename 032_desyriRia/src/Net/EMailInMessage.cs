/*
 * Parses a raw e-mail, given as bytes or text, into a tree of EMailInMessage parts and gathers
 * what it finds on one root message. The public constructors read and unfold the header, map known
 * fields onto the inherited address, subject and header properties, and then dispatch the body by
 * media type. A multipart body creates one child message per delimited part, and each child runs
 * through the same Parse path with the enclosing boundary. All parts share one TopMessage, whose
 * Attachments and AlternateViews collect the results. Each parse step returns the line it stopped
 * on, so the caller resumes scanning for its next delimiter from there. Save writes the collected
 * body, views and attachments as files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Windows.Forms;

using de.syriRia.Diagnostics;


namespace de.syriRia.Net
{
    #region EMailInMessage

    /// <summary>
    /// Message that allows easy parsing of MHTML, MIME and UUencoded messages
    /// </summary>
    public class EMailInMessage : EMailMessage
    {
        #region private Variables

        // Top most message parsed in recursive process
        private EMailInMessage mTopMessage = null;

        // Option that was set while parsing as specified in imports
        private EMailParseOptions mParseOption;

        // Parent Message (null if it is first)
        private EMailInMessage mParentMessage = null;

        // Id for the message
        private string mMessageId = null;

        // Original message
        private string mOriginalMessage = null;

        // Part that has been parsed
        private Stream mContentStream = null;

        // unique id for accessing block
        private string mContentId = null;

        // Media type of message part pd BodyData
        private EMailContentType mContentType = null;

        // disposition
        private EMailContentDisposition mContentDisposition = null;

        /// <summary>
        /// Starts as Unknown and changes only when a Content-Transfer-Encoding header is present;
        /// SaveContent encodes Unknown the same way as SevenBit.
        /// </summary>
        private TransferEncoding mTransferEncoding = TransferEncoding.Unknown;

        // transfer encoding
        private string mContentTransferEncoding = null;

        // message date
        private DateTime mDate;

        // raw message date
        private string mDateString = null;

        #endregion
        #region Constructors

        /// <summary>
        /// Forms a message from given data
        /// </summary>
        /// <param name="data">message data</param>
        /// <param name="options">options to use</param>
        public EMailInMessage(byte[] data, EMailParseOptions options) : this(ConvertDataToString(data), options)
        {
        }

        /// <summary>
        /// Null data gives a null string, which the string constructor then hands to parsing.
        /// </summary>
        private static string ConvertDataToString(byte[] data)
        {
            if (data != null)
            {
                // Bytes are read as ISO-8859-1, which keeps every byte as the character of the same
                // value (ASCII reads the same). SaveContent encodes an 8-bit part again with its
                // declared charset, so such parts read right in ISO-8859-1, not in e.g. UTF-8.
                return System.Text.Encoding.GetEncoding("iso-8859-1").GetString(data);
            }

            return null;
        }

        /// <summary>
        /// Forms a message from given message with body and header
        /// </summary>
        /// <param name="message">message text</param>
        /// <param name="options">options to use</param>
        public EMailInMessage(string message, EMailParseOptions options)
        {
            // The parse option is stored only here, so child parts created during parsing keep the
            // enum's default value in UsedParseOption.
            this.mParseOption = options;
            this.mOriginalMessage = message;
            this.ParentMessage = null;
            // TopMessage must point to this before Parse runs, because every child part created
            // during parsing copies it and adds its attachments and views to it.
            this.TopMessage = this;
            // ASCII stays the body encoding unless a Content-Type charset that .NET recognises
            // replaces it in ParseHeader.
            this.BodyEncoding = System.Text.Encoding.ASCII;

            // parse 
            using (TextReader reader = new StringReader(message))
            {
                // A null parent boundary means the top message has no enclosing delimiter, so a
                // single-part body is read up to the end of the text.
                Parse(reader, options, null);
            }
        }

        /// <summary>
        /// Forms a Message inside this message
        /// </summary>
        /// <param name="parent">Upper level</param>
        private EMailInMessage(EMailInMessage parent)
        {
            // Child parts keep no original text, so their ContentStream is only what SaveContent
            // or ParseMessageRFC822 puts there, never a fallback copy of the raw text.
            this.mOriginalMessage = null;
            // The root is inherited from the parent, so parts at every depth report into the same
            // top message.
            this.TopMessage = parent == null ? this : parent.TopMessage;
            this.ParentMessage = parent;
            this.BodyEncoding = System.Text.Encoding.ASCII;
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Disposes the message
        /// </summary>
        ~EMailInMessage()
        {
            Dispose();
        }

        /// <summary>
        /// Disposes the message
        /// </summary>
        public override void Dispose()
        {
            // The field is set to null after disposal, so a later call to Dispose, for example
            // from the finalizer, skips the stream.
            if (mContentStream != null)
            {
                mContentStream.Dispose();
                mContentStream = null;
            }

            base.Dispose();
        }

        #endregion

        #region Properties

        /// <summary>
        /// topmost message of this graph
        /// </summary>
        public EMailInMessage TopMessage
        {
            get { return mTopMessage; }
            private set { mTopMessage = value; }
        }

        /// <summary>
        /// Parsing option used while constructing this message
        /// </summary>
        public EMailParseOptions UsedParseOption
        {
            // Set only by the public constructors; for nested parts this holds the enum's default
            // value.
            get { return mParseOption; }
        }

        /// <summary>
        /// The next higher message
        /// </summary>
        public EMailInMessage ParentMessage
        {
            get { return mParentMessage; }
            private set { mParentMessage = value; }
        }

        /// <summary>
        /// Id of the message
        /// </summary>
        public string MessageId
        {
            get { return mMessageId; }
            private set { mMessageId = value; }
        }

        /// <summary>
        /// message as string
        /// </summary>
        public string OriginalMessage
        {
            get { return mOriginalMessage; }
            private set { mOriginalMessage = value; }
        }

        /// <summary>
        /// Data as binary stream
        /// </summary>
        public Stream ContentStream
        {
            // When parsing stored no content, for example with the header-only option or an
            // unhandled multipart subtype, the raw text is wrapped lazily as ISO-8859-1 bytes. The
            // same stream instance is returned on every call, so its position is shared by all
            // readers.
            get
            {
                // User asks to get original message
                if (mContentStream == null && mOriginalMessage != null)
                {
                    mContentStream = new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(mOriginalMessage));
                }

                return mContentStream;
            }
            // Also used by AddView to give the top message the stream of a text view.
            private set { mContentStream = value; }
        }

        /// <summary>
        /// Unique id of body
        /// </summary>
        public string ContentId
        {
            get { return mContentId; }
            private set { mContentId = value; }
        }

        /// <summary>
        /// Media type of message part
        /// </summary>
        public EMailContentType ContentType
        {
            get { return mContentType; }
            private set { mContentType = value; }
        }

        /// <summary>
        /// disposition
        /// </summary>
        public EMailContentDisposition ContentDisposition
        {
            get { return mContentDisposition; }
            private set { mContentDisposition = value; }
        }


        /// <summary>
        /// transfer encoding
        /// </summary>
        public TransferEncoding TransferEncoding
        {
            get { return mTransferEncoding; }
            private set { mTransferEncoding = value; }
        }

        /// <summary>
        /// transfer encoding
        /// </summary>
        public string ContentTransferEncoding
        {
            // Holds the raw header value, or "7bit" when the part has no Content-Transfer-Encoding
            // header.
            get { return mContentTransferEncoding; }
        }

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date
        {
            // Stays default(DateTime) when the header has no Date field.
            get { return mDate; }
        }

        /// <summary>
        /// Raw date as text
        /// </summary>
        public string DateString
        {
            get { return mDateString; }
        }

        #endregion

        #region Parsing header

        /// <summary>
        /// Parses message from stream
        /// </summary>
        /// <param name="reader">reader to get message from</param>
        /// <param name="options">options to use</param>
        /// <param name="parentBoundary">Boundary of parent source</param>
        /// <returns>Unparsed part of message</returns>
        private string Parse(TextReader reader, EMailParseOptions options, string parentBoundary)
        {
            // read header
            StringBuilder header = ReadHeader(reader);

            // CleanHeader must run first: ParseHeader splits the header on CRLF and expects each
            // field on one line, with comments and folding already removed.
            CleanHeader(header);
            ParseHeader(header.ToString());

            // if user asked to only retrieve header return;
            if (options != EMailParseOptions.Header)
            {
                // With the header-only option the body is never read, so no child parts, views or
                // attachments are created.
                return ParseBody(reader, options, parentBoundary);
            }

            return null;
        }

        // Make the file name valid
        // Removing any invalid characters
        private string MakeRegularFilename(string path)
        {
            // Each invalid character is replaced in place, so the length never changes and indexes
            // in s and path2 stay aligned. For example, on Windows "a:b?.txt" becomes "a_b_.txt".
            string s = path;
            StringBuilder path2 = new StringBuilder(path);
            int j = 0;
            while (j > -1)
            {
                j = s.IndexOfAny(Path.GetInvalidFileNameChars(), j);
                if (j > -1)
                {
                    path2[j] = '_'; j++;
                }
            }
            return path2.ToString();
        }

        /// <summary>
        /// Saves MIME message to specified file name and folder. If some of the folders are not found they are to be created.
        /// </summary>
        /// <param name="folder">Destination folder</param>
        public void Save(string folder)
        {
            // CreateDirectory also creates any missing intermediate folders.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            string filename;
            string fullPath;

            // save body contents.
            if (ContentType.MediaMainType == "text" && ContentStream != null)
            {
                string fileExtension = ContentType.MediaSubType == "plain" ? ".txt" : "." + ContentType.MediaSubType;
                filename = MessageId + fileExtension;
                filename = MakeRegularFilename(filename);
                fullPath = Path.Combine(folder, filename);
                // The whole stream is read into one array, and then Position is reset to 0 so
                // later readers of the shared stream start at the beginning again.
                byte[] mydata = new byte[ContentStream.Length];
                ContentStream.Read(mydata, 0, mydata.Length);
                ContentStream.Position = 0;
                File.WriteAllBytes(fullPath, mydata);
            }

            // save alternate views
            int index = 1;
            // Views are numbered from 1, for example "<id>_1.html" and "<id>_2.txt". The counter
            // then continues into unnamed attachments.
            foreach (EMailAlternateView av in AlternateViews)
            {
                string fileExtension = av.ContentType.MediaSubType == "plain" ? ".txt" : "." + av.ContentType.MediaSubType;
                filename = MessageId + "_" + index.ToString() + fileExtension;
                filename = MakeRegularFilename(filename);
                fullPath = Path.Combine(folder, filename);
                File.WriteAllBytes(fullPath, av.ContentBytes);
                index++;
            }

            // save attachments
            foreach (EMailAttachment attach in Attachments)
            {
                // Attachments with the same file name overwrite one another; an attachment
                // without a file name is saved under the message id and the next index.
                filename = MakeRegularFilename(attach.ContentDisposition.FileName ?? MessageId + "_" + (index++).ToString());
                fullPath = Path.Combine(folder, filename);
                File.WriteAllBytes(fullPath, attach.ContentBytes);
            }
        }

        /// <summary>
        /// Reads the header of the message
        /// </summary>
        /// <param name="message">entire message</param>
        /// <returns>header of message</returns>
        public static string ReadHeader(string message)
        {
            // Public helper that returns only the header block of a raw message, without unfolding
            // or parsing it.
            StringBuilder header = null;

            using (TextReader tr = new StringReader(message))
            {
                header = ReadHeader(tr);
            }

            if (header != null)
            {
                return header.ToString();
            }

            return null;
        }

        /// <summary>
        /// Reads message header of message. 
        /// </summary>
        /// <param name="reader">reader that contains header</param>
        /// <returns>header in blank</returns>
        private static StringBuilder ReadHeader(TextReader reader)
        {
            // Lines are read up to the first empty line, which separates header and body, and CRLF
            // is added back after each. The separator line is consumed, so the reader is left at
            // the first body line. The result always ends in CRLF when it is not empty, which
            // ParseHeader relies on.
            StringBuilder header = new StringBuilder();
            string line = null;
            while (POP3Parser.ReadLine(reader, out line))
            {
                if (line == "")
                {
                    break;
                }

                header.Append(line).Append("\r\n");
            }

            return header;
        }
        /// <summary>
        /// Reads message header of message
        /// </summary>
        /// <param name="reader">reader that contains header</param>
        /// <param name="parentBoundary">Current boundary</param>
        /// <param name="following">Contains a string that follows  </param>
        /// <returns>header in blank</returns>
        private StringBuilder ReadEncapsulatedEmail(TextReader reader, string parentBoundary, out string following)
        {
            // Collects the embedded message's lines until a line starts with "--" plus the parent
            // boundary (a case-sensitive match). That delimiter line is passed out in following so
            // the parent can go on to the next sibling part. With a null boundary the prefix is
            // just "--", so any line starting with "--" stops the read.
            StringBuilder body = new StringBuilder();
            string line = "";
            following = "";
            while (POP3Parser.ReadLine(reader, out line))
            {
                if (line.StartsWith("--" + parentBoundary))
                {
                    following = line;
                    break;
                }
                body.Append(line).Append("\r\n");
            }
            return body;
        }


        /// <summary>
        /// Removes comments, unwraps folded header lines.
        /// Folding means to add new line and some character(s) to start of continued line.
        /// </summary>
        /// <param name="header">Cleared header string</param>
        private void CleanHeader(StringBuilder header)
        {
            // Scans the header character by character, removing parenthesised comments and
            // skipping over quoted strings.
            for (int i = 0; i < header.Length; i++)
            {
                // Skip ending 'CRLF' in header (as in 'CRLFCRLF')
                if (i + 4 < header.Length && header.ToString().Substring(i, 4) == "\r\n\r\n")
                {
                    break;
                }

                // Skip quoted strings
                if (header[i] == '"')
                {
                    // Jumps past a quoted string by the length POP3Parser reports, so a
                    // parenthesis inside quotes is not taken as a comment.
                    i += POP3Parser.LengthOfQuotedString(i, header);
                }

                // Break if at end of header
                if (i >= header.Length)
                {
                    break;
                }

                // Remove comments and unfold
                if (header[i] == '(')
                {
                    // DeleteComment gives the index where the comment ends; a negative value means
                    // no end was found, and scanning stops with the rest of the header left
                    // unchanged.
                    int commentStart = i;
                    int commentEnd = POP3Parser.DeleteComment(i, header);
                    if (commentEnd < 0)
                        break;
                    // Removes the comment including both parentheses. i is then moved back one, so
                    // after the loop's increment the character that moved into position i is
                    // examined. For example, in "a (x) b" the comment at 2..4 is removed, and
                    // index 2 is checked next.
                    header.Remove(commentStart, commentEnd + 1 - commentStart);
                    i--;
                }
            }

            // Remove folding if still exists
            header.Replace(";\r\n", ";");
            header.Replace("\r\n ", "");
            header.Replace("\r\n\t", "");
        }

        /// <summary>
        /// Parses header of message
        /// </summary>
        /// <param name="header">header to parse</param>
        private void ParseHeader(string header)
        {
            String strHeadUc;
            int basePos = 0;
            int crlfPos = 0;
            // Defaults set before the loop make a part without Content-Type or
            // Content-Transfer-Encoding count as text/plain with 7bit.
            ContentType = new EMailContentType("text/plain; mCharSet=\"us-ascii\"");
            mContentTransferEncoding = "7bit";
            while (basePos < header.Length)
            {
                // Each field line must end in CRLF, which ReadHeader and CleanHeader keep; basePos
                // then moves just past that CRLF at the end of the loop.
                crlfPos = header.IndexOf("\r\n", basePos); // CRLF		
                string line = header.Substring(basePos, crlfPos - basePos).Trim();
                string field = null;
                string parameter = null;
                int separatorPos = line.IndexOf(':');
                // line has header
                if (separatorPos > 0)
                {
                    // Field names are trimmed and lowercased, so matching is case-insensitive;
                    // values keep their case.
                    field = line.Substring(0, separatorPos).Trim().ToLower(); //tag name 
                    parameter = line.Substring(separatorPos + 1).Trim(); //header value
                }
                switch (field)
                {
                    case "message-id":
                        // get message id
                        this.MessageId = parameter;
                        Headers.Add("message-id", this.mMessageId);
                        break;

                    case "date":
                        // get message date
                        // valid date and time formats as defined in RFC-822 and RFC-850 eg:
                        // Oct 11 15:44:01 2005
                        // 19 Apr 2001 12:26:26 EDT
                        // Wed, 19 Jan 2005 04:56:05 MET DST
                        // Wednesday, 19-Jan-05 04:56:05 MET DST
                        this.mDateString = parameter;
                        this.mDate = POP3Parser.ParseDate2822(mDateString);
                        Headers.Add("date", this.mDateString);
                        break;
                    case "from":
                        // RFC 2047 encoded words are decoded before the address is parsed. From,
                        // To, Cc and Bcc store the decoded text in Headers, while Sender and
                        // Reply-To store the raw value.
                        strHeadUc = POP3Parser.CrackEncodedHeaderWord(parameter);
                        EMailAddress from = POP3Parser.GetAddress(strHeadUc);
                        this.From = from;
                        Headers.Add("from", strHeadUc);
                        break;
                    case "sender":
                        this.Sender = POP3Parser.GetAddress(POP3Parser.CrackEncodedHeaderWord(parameter).Trim());
                        this.Headers.Add("sender", parameter);
                        break;
                    case "reply-to":
                        this.ReplyTo = POP3Parser.GetAddress(POP3Parser.CrackEncodedHeaderWord(parameter).Trim());
                        this.Headers.Add("reply-to", parameter);
                        break;
                    case "to":
                        strHeadUc = POP3Parser.CrackEncodedHeaderWord(parameter).Trim();
                        EMailAddress ad = POP3Parser.GetAddress(strHeadUc);
                        // Each To, Cc or Bcc line contributes at most one address, and only when
                        // GetAddress returns one.
                        if (ad != null)
                        {
                            To.Add(ad);
                        }
                        Headers.Add("to", strHeadUc);
                        break;
                    case "cc":
                        strHeadUc = POP3Parser.CrackEncodedHeaderWord(parameter).Trim();
                        EMailAddress ad2 = POP3Parser.GetAddress(strHeadUc);
                        if (ad2 != null)
                        {
                            CC.Add(ad2);
                        }
                        Headers.Add("cc", strHeadUc);
                        break;
                    case "bcc":
                        strHeadUc = POP3Parser.CrackEncodedHeaderWord(parameter).Trim();
                        EMailAddress add = POP3Parser.GetAddress(strHeadUc);
                        if (add != null)
                        {
                            Bcc.Add(add);
                        }
                        Headers.Add("bcc", strHeadUc);
                        break;
                    case "subject":
                        this.Subject = POP3Parser.CrackEncodedHeaderWord(parameter).Trim();
                        Headers.Add("subject", this.Subject);
                        break;
                    case "content-id":
                        this.ContentId = POP3Parser.CrackEncodedHeaderWord(parameter).Trim();
                        Headers.Add("subject", this.ContentId);
                        break;
                    case "content-type":
                        // An unknown charset name makes GetEncoding throw; the exception is
                        // swallowed, so the previous BodyEncoding (ASCII by default) stays in
                        // force.
                        ContentType = new EMailContentType(parameter);
                        if (ContentType.CharSet != null)
                        {
                            try
                            {
                                this.BodyEncoding = System.Text.Encoding.GetEncoding(ContentType.CharSet);
                            }
                            catch { };
                        }
                        if (this.BodyEncoding == null)
                            this.BodyEncoding = System.Text.Encoding.ASCII;
                        Headers.Add("content-type", parameter);
                        break;

                    // 8bit and unknown values map to SevenBit, which SaveContent handles by
                    // encoding the text with the charset. A value of binary throws, which aborts
                    // the whole parse, including the constructor that started it.
                    case "content-transfer-encoding":
                        this.mContentTransferEncoding = parameter;
                        switch (mContentTransferEncoding.ToLower())
                        {
                            case "7bit":
                            case "8bit":
                                this.TransferEncoding = TransferEncoding.SevenBit;
                                break;
                            case "quoted-printable":
                                this.TransferEncoding = TransferEncoding.QuotedPrintable;
                                break;
                            case "base64":
                                this.TransferEncoding = TransferEncoding.Base64;
                                break;
                            case "binary":
                                throw new ApplicationException(de.syriRia.Common.Resources.strings.strEmailBinaryEncodingNotSupported);
                            default:
                                Verboser.WriteLineWarning("Unknown ContenmtTransferEncoding = " + mContentTransferEncoding.ToLowerInvariant());
                                this.TransferEncoding = TransferEncoding.SevenBit;
                                break;
                        }
                        Headers.Add("content-transfer-encoding", parameter);
                        break;
                    case "content-disposition":
                        ContentDisposition = new EMailContentDisposition(parameter);
                        this.Headers.Add("content-disposition", parameter);
                        break;

                    default:
                        Headers.Add(field, parameter);
                        break;
                }

                basePos = crlfPos + 2;
            }
        }


        /// <summary>
        /// Reads body of part
        /// </summary>
        /// <param name="reader">reader to read from</param>
        /// <param name="boundary">boundary of current message</param>
        /// <returns></returns>
        private string ReadBody(TextReader reader, string boundary, out StringBuilder body)
        {
            // Reads lines until one starts with "--" plus the boundary, or until the input ends; a
            // null or empty boundary means read to the end. For example, with boundary "b1", the
            // lines "Hi" and "--b1" give the body "Hi\r\n" and return "--b1". The return value is
            // the stopping line, or whatever ReadLine leaves in outp at the end of the input.
            body = new StringBuilder();
            string outp;
            while (POP3Parser.ReadLine(reader, out outp))
            {
                if (outp == null || (boundary != null && boundary != "" && outp.StartsWith("--" + boundary)))
                {
                    break;
                }

                body.Append(outp).Append("\r\n");
            }

            return outp;
        }


        private void SaveContent(string body)
        {
            // decoding
            Byte[] bodydecoded = null;
            // The transfer encoding chosen in ParseHeader decides how the text becomes bytes.
            // Convert.FromBase64String ignores the CRLFs that ReadBody inserted between lines.
            switch (mTransferEncoding)
            {
                case TransferEncoding.Base64:
                    bodydecoded = Convert.FromBase64String(body);
                    break;
                case TransferEncoding.QuotedPrintable:
                    bodydecoded = POP3Parser.DecodeQuotedPrintable(body);
                    break;
                case TransferEncoding.SevenBit:
                    bodydecoded = BodyEncoding.GetBytes(body);
                    break;
                case TransferEncoding.Unknown:
                    // No Content-Transfer-Encoding header: 7bit, as ParseHeader assumes, so the
                    // text is encoded with its charset like a SevenBit part.
                    bodydecoded = BodyEncoding.GetBytes(body);
                    break;
            }

            // Any earlier content stream is replaced. Position is reset to 0 so whoever reads the
            // part next starts at the first byte.
            mContentStream = new MemoryStream();
            mContentStream.Write(bodydecoded, 0, bodydecoded.Length);
            mContentStream.Position = 0;
            // Body is decoded with BodyEncoding, the declared charset of the part.
            this.Body = BodyEncoding.GetString(bodydecoded);
        }

        private bool IsStartingBoundary(string line, string boundary)
        {
            // Case-insensitive test for an opening delimiter. For example, with boundary "XyZ",
            // "--xyz" counts as opening, but "--XYZ--" does not, because it is the closing
            // delimiter.
            return line != null && line.ToLower().StartsWith("--" + boundary.ToLower())
                && !(line.ToLower().StartsWith("--" + boundary.ToLower() + "--"));
        }

        private bool IsClosingBoundary(string line, string boundary)
        {
            return line != null && line.ToLower().StartsWith("--" + boundary.ToLower() + "--");
        }

        /// <summary>
        /// Skips lines until one starts with "--" plus the boundary, or until line becomes null at
        /// the end. Returns true only for an opening delimiter; for a closing delimiter it returns
        /// false and leaves that line in line for CheckClosingBoundary.
        /// </summary>
        private bool FindBoundary(TextReader reader, string boundary, ref string line)
        {
            while ((line != null) && !line.ToLower().StartsWith("--" + boundary.ToLower()))
            {
                POP3Parser.ReadLine(reader, out line);
            }

            if (IsStartingBoundary(line, boundary))
            {
                return true;
            }

            return false;
        }

        private string CheckClosingBoundary(TextReader reader, string line, string boundary, string parentBoundary)
        {
            // The loop body runs at most once. A closing delimiter is consumed and the line after
            // it is returned; anything else returns null, which ParseBody replaces with the parent
            // boundary.
            while (line != null)
            {
                if (IsClosingBoundary(line, boundary))
                {
                    POP3Parser.ReadLine(reader, out line);
                    return line;
                }
                return null;
            }

            return null;
        }


        /// <summary>
        /// Parses body part
        /// </summary>
        /// <param name="reader">Reader to read message from</param>
        /// <param name="options">Option to use</param>
        /// <param name="parentBoundary">Boundary of parent 'message' </param>
        /// <returns>Unparsed part</returns>
        private string ParseBody(TextReader reader, EMailParseOptions options, string parentBoundary)
        {
            string outp = null;

            // Dispatch order: any multipart type, then any text type, then message/rfc822, and
            // everything else goes to ParseMedia.
            if (ContentType.MediaMainType == "multipart")
            {
                outp = ParseMultipart(reader, options, parentBoundary);

            }
            else if (ContentType.MediaMainType == "text")
            {
                outp = ParseText(reader, options, parentBoundary);
            }
            else if (ContentType.MediaType == "message/rfc822")
            {
                outp = ParseMessageRFC822(reader, options, parentBoundary);
            }
            else
            {
                outp = ParseMedia(reader, options, parentBoundary);
            }

            // The result is the line from which the caller keeps scanning for its next delimiter.
            // A null result is replaced by the parent boundary string, which does not start with
            // "--", so the caller's FindBoundary reads on past it.
            return outp ?? parentBoundary;
        }


        /// <summary>
        /// Parses multipart body
        /// </summary>
        /// <param name="reader">reader to parse message from</param>
        /// <param name="options">options to use while parsing</param>
        /// <param name="parentBoundary">boundary if the parent part</param>
        /// <returns>unparsed part</returns>
        private string ParseMultipart(TextReader reader, EMailParseOptions options, string parentBoundary)
        {
            // Only mixed, alternative and related are handled. Other subtypes read nothing and
            // return the parent boundary, so their lines are skipped by the caller's boundary
            // search.
            string boundary = ContentType.Boundary;

            string unparsedBuffer = null;
            switch (ContentType.MediaSubType)
            {
                case "mixed":

                    unparsedBuffer = ParseMultipartMixed(reader, options, boundary, parentBoundary);
                    break;
                case "alternative":
                    unparsedBuffer = ParseMultipartAlternative(reader, options, boundary, parentBoundary);
                    break;
                case "related":
                    // MHTML
                    unparsedBuffer = ParseMultipartRelated(reader, options, boundary, parentBoundary);
                    break;
                default:
                    unparsedBuffer = parentBoundary;
                    break;
            }

            return unparsedBuffer;
        }

        private string ParseMessageRFC822(TextReader reader, EMailParseOptions options, string parentBoundary)
        {
            string following; //next string after EncapselatedEmail ist parsed
            // The embedded message is parsed as an independent message with its own root, using
            // the same options. Its attachments are then copied into this part's top message.
            string encapsulatedEmail = ReadEncapsulatedEmail(reader, parentBoundary, out following).ToString();
            EMailInMessage inMessageEncapselatedEmail = new EMailInMessage(encapsulatedEmail, options);
            string emailSubject;
            if (inMessageEncapselatedEmail.Attachments.Count > 0)
            {
                for (int i = 0; i < inMessageEncapselatedEmail.Attachments.Count; i++)
                {
                    AddAttachement(inMessageEncapselatedEmail.Attachments[i]);
                }
            }
            emailSubject = GetValidFilename(inMessageEncapselatedEmail.Subject, '_');
            // An empty or missing subject falls back to a localised resource text as the file
            // name.
            if (emailSubject == "")
            {
                emailSubject = de.syriRia.Common.ResourceManager.GetResourceString("strEncapsulatedEmailWithoutSubject");
            }

            // The whole embedded text is kept as ISO-8859-1 (so a message given as bytes keeps them)
            // and saved as an attachment named after its subject, for example subject "Re: Plan"
            // gives "Re_ Plan.eml".
            mContentStream = new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(encapsulatedEmail));
            mContentDisposition = ContentDisposition = new EMailContentDisposition("attachment;	filename=\"" + emailSubject + ".eml\"");
            return following;
        }

        private string GetValidFilename(string name, char replacementChar)
        {
            // A null or empty name becomes "". Invalid path and file-name characters, and ':' in
            // every case, are replaced with replacementChar.
            string f = String.IsNullOrEmpty(name) ? "" : name;
            foreach (char c in Path.GetInvalidPathChars())
            {
                f = f.Replace(c, replacementChar);
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                f = f.Replace(c, replacementChar);
            }
            f = f.Replace(':', replacementChar);
            return f;
        }


        private string ParseMultipartMixed(TextReader reader, EMailParseOptions options, string boundary, string parentBoundary)
        {
            string last = null;

            // The first body line is read here so that FindBoundary has a line to test. Text
            // before the first delimiter is skipped.
            POP3Parser.ReadLine(reader, out last);

            // while it doest not start from boundary
            while (FindBoundary(reader, boundary, ref last))
            {
                EMailInMessage message = new EMailInMessage(this);
                // The attachment count is recorded before the child is parsed, so the child's own
                // attachment is inserted ahead of any attachments its nested parts add. For
                // example, with 2 attachments and a message/rfc822 child holding 1 inner
                // attachment, the inner one goes to index 2, then the .eml is inserted at 2, and
                // the inner one moves to 3.
                int startIndex = TopMessage.Attachments.Count;
                last = message.Parse(reader, options, boundary);

                EMailContentDisposition disposition = message.ContentDisposition;
                // A part with a non-inline disposition and content becomes an attachment;
                // otherwise a text part becomes a view. Any other part, such as a nested multipart
                // that already reported its own results, is not kept here.
                if (disposition != null && !disposition.Inline && message.ContentStream != null)
                {
                    EMailAttachment attachment = new EMailAttachment(message.ContentStream);
                    attachment.ContentDisposition = disposition;
                    attachment.ContentId = message.ContentId;
                    attachment.ContentType = message.ContentType;
                    attachment.Name = disposition.FileName;
                    attachment.TransferEncoding = message.TransferEncoding;

                    InsertAttachment(attachment, startIndex);
                }
                else if (message.ContentType != null && message.ContentType.MediaMainType == "text")
                {
                    EMailAlternateView av = new EMailAlternateView(message.ContentStream);
                    av.ContentId = message.ContentId;
                    av.ContentType = message.ContentType;
                    av.TransferEncoding = message.TransferEncoding;

                    AddView(av);
                }
            }

            return CheckClosingBoundary(reader, last, boundary, parentBoundary);
        }

        private string ParseMultipartAlternative(TextReader reader, EMailParseOptions options, string boundary, string parentBoundary)
        {
            string last = null;

            // Only text parts of an alternative group are kept as views; parts of any other type
            // are parsed and discarded.
            POP3Parser.ReadLine(reader, out last);
            // while it doest not start from boundary
            while (FindBoundary(reader, boundary, ref last))
            {
                EMailInMessage message = new EMailInMessage(this);

                last = message.Parse(reader, options, boundary);

                if (message.ContentType != null && message.ContentType.MediaMainType == "text")
                {
                    EMailAlternateView av = new EMailAlternateView(message.ContentStream);
                    av.ContentId = message.ContentId;
                    av.ContentType = message.ContentType;
                    av.TransferEncoding = message.TransferEncoding;

                    AddView(av);
                }
            }

            return CheckClosingBoundary(reader, last, boundary, parentBoundary);
        }


        private string ParseMultipartRelated(TextReader reader, EMailParseOptions options, string boundary, string parentBoundary)
        {
            StringBuilder mht;
            // The related group is not split into parts. Its raw lines are read up to the closing
            // delimiter, because the stop test is "--" plus the boundary plus "--", and the reader
            // stops there.
            string returnLine = ReadBody(reader, boundary + "--", out mht);

            // Rebuilds a standalone MHTML document by adding Subject, MIME-Version and a
            // multipart/related Content-Type with the same boundary. The closing delimiter is
            // added back because ReadBody consumed it. For example, boundary "b1" gives:
            // boundary="b1".
            mht.Insert(0, "Subject: " + this.TopMessage.Subject
                + "\r\n" + "MIME-Version: 1.0" + "\r\n" + "Content-Type: multipart/related;"
                + " boundary=\"" + boundary + "\"\r\n\r\n");
            mht.Append("--" + boundary + "--");

            // The rebuilt text is stored as SevenBit, so SaveContent encodes it with the current
            // BodyEncoding instead of decoding it.
            this.TransferEncoding = TransferEncoding.SevenBit;

            SaveContent(mht.ToString());

            // The part is relabelled as text/mhtml, so a parent mixed or alternative group treats
            // it as a text view.
            ContentType = new EMailContentType("text/mhtml; charset=\"iso-8859-1\"");

            // Returns the closing delimiter line, or the end-of-input value, and the caller
            // resumes scanning from it.
            return returnLine;
        }


        private string ParseMultipartRelated2(TextReader reader, EMailParseOptions options, string boundary, string parentBoundary)
        {
            string last = null;

            string avContentId = null;

            // find start
            int messageNo = 0;

            bool addAsAlternative = true;
            // The group is turned into a view only when this part has no parent or sits directly
            // inside a multipart/alternative.
            if (ParentMessage != null && ParentMessage.ContentType.MediaSubType != "alternative")
            {
                addAsAlternative = false;
            }

            // alternative view
            AlternateView av = null;
            // ressources
            List<LinkedResource> links = new List<LinkedResource>();

            // A "start" parameter, read from the disposition, names the Content-ID of the root
            // part; without it, the first part is the root.
            if (ContentDisposition != null && ContentDisposition.Parameters.ContainsKey("start"))
            {
                avContentId = ContentDisposition.Parameters["start"];
            }

            POP3Parser.ReadLine(reader, out last);
            while (FindBoundary(reader, boundary, ref last))
            {
                ++messageNo;
                bool asView = false;

                EMailInMessage message = new EMailInMessage(this);

                last = message.Parse(reader, options, boundary);

                if (addAsAlternative)
                {
                    if (avContentId != null)
                    {
                        // Only the first part whose Content-ID matches start becomes the root; av
                        // == null blocks a second match.
                        if (message.ContentId == avContentId && av == null)
                        {
                            asView = true;
                        }
                    }
                    else if (messageNo == 1)
                    {
                        asView = true;
                    }

                    // if there are more than 1 alternative views
                    if (asView)
                    {
                        // A root that is not HTML cancels the view for the whole group, and the
                        // remaining parts are parsed but not kept.
                        if (message.ContentType.MediaSubType != "html")
                        {
                            addAsAlternative = false;
                        }
                        else
                        {
                            av = new AlternateView(message.ContentStream);
                            av.ContentType = message.ContentType;
                            av.TransferEncoding = message.TransferEncoding;
                            av.ContentId = message.ContentId;
                        }
                    }
                    else
                    {
                        LinkedResource link = new LinkedResource(message.ContentStream);
                        link.TransferEncoding = message.TransferEncoding;
                        link.ContentType = message.ContentType;
                        // Angle brackets are removed from the Content-ID, for example "<img1@x>"
                        // becomes "img1@x".
                        link.ContentId = message.ContentId.Replace("<", "").Replace(">", "");
                        link.ContentLink = null;
                        links.Add(link);
                    }
                }
            }

            // The linked resources are attached to the root view, which is added to this part's
            // own AlternateViews, not to the top message's list.
            if (addAsAlternative)
            {
                foreach (LinkedResource link in links)
                {
                    av.LinkedResources.Add(link);
                }
                this.AlternateViews.Add(av);
            }

            return CheckClosingBoundary(reader, last, boundary, parentBoundary);
        }



        private string ParseText(TextReader reader, EMailParseOptions options, string boundary)
        {
            StringBuilder body;
            // The parameter receives the enclosing part's boundary, so the text runs up to the
            // next sibling delimiter. That delimiter line is returned for the caller.
            string returnLine = ReadBody(reader, boundary, out body);

            SaveContent(body.ToString());

            return returnLine;
        }


        private string ParseMedia(TextReader reader, EMailParseOptions options, string boundary)
        {
            StringBuilder body;
            // Only these main types are read and decoded. The message type here covers message
            // subtypes other than rfc822, which ParseBody handles separately.
            switch (ContentType.MediaMainType)
            {
                case "image":
                case "audio":
                case "video":
                case "application":
                case "message":
                    string returnLine = ReadBody(reader, boundary, out body);

                    SaveContent(body.ToString());

                    return returnLine;
            }

            // Any other main type reads nothing; returning the boundary string makes the caller
            // skip the part's lines while looking for the next delimiter.
            return boundary;
        }

        public void AddView(EMailAlternateView view)
        {
            // The first text view found while the top message is not text becomes the top
            // message's own content. After that the top type is text, so later views go to
            // AlternateViews. For example, a top multipart/alternative with plain then HTML gives
            // a plain body and one HTML view.
            if ((TopMessage.ContentType != null) && (TopMessage.ContentType.MediaMainType != "text")
                && (view.ContentType.MediaMainType == "text"))
            {
                TopMessage.ContentStream = view.ContentStream;
                TopMessage.ContentType = view.ContentType;
                TopMessage.ContentId = view.ContentId;
                TopMessage.TransferEncoding = view.TransferEncoding;
            }
            else
            {
                TopMessage.AlternateViews.Add(view);
            }
        }

        public new void AddAttachement(EMailAttachment attachement)
        {
            // Appends at the end of the top message's list. The new modifier hides the base method
            // only for calls made through an EMailInMessage reference.
            InsertAttachment(attachement, TopMessage.Attachments.Count);
        }

        private void InsertAttachment(EMailAttachment attachment, int index)
        {
            // An index outside 0..Count is ignored, and the attachment is not added.
            if (index >= 0 && index <= TopMessage.Attachments.Count)
            {
                TopMessage.Attachments.Insert(index, attachment);
            }
        }

        public new bool RemoveAttachement(EMailAttachment attachement)
        {
            // Removes the attachment from the top message's list and reports whether it was there.
            return TopMessage.Attachments.Remove(attachement);
        }

        #endregion
    }

    #endregion

}
