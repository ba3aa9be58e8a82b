/*
 * Parses a text reply of the form "Server:<name> ConNr.:<number> Resp.:<body>" into header fields
 * and item strings. Split builds an instance, then SplitHeader fills Server, Con and the private
 * Body, and SplitDetails breaks Body into lines to set Type, Status and Items. Both steps record
 * problems in Error, and IsValid is true only while Error is null or empty.
 */
namespace de.syriRia.Net
{
    using System;

    public class ServerResponse
    {
        public string Server { get; private set; }
        public string Con { get; private set; }
        public ResponseType Type { get; private set; }
        public ResponseStatus Status { get; private set; }
        private string Body { get; set; }
        public string[] Items { get; private set; }
        public string Error { get; private set; }
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(this.Error);
            }
        }

        /// <summary>
        /// Starts out invalid, so a reply whose text is null or empty keeps this error.
        /// </summary>
        public ServerResponse()
        {
            this.Error = "Response is empty";

        }

        /// <summary>
        /// SplitDetails runs even when the header step set an error, because Body is still filled
        /// whenever the three keys were found in order.
        /// </summary>
        public static ServerResponse Split(string completeText)
        {
            var actSR = new ServerResponse();
            actSR.SplitHeader(completeText);
            actSR.SplitDetails();
            return actSR;
        }


        #region protected

        private void SplitHeader(string CompleteText)
        {
            string actServer = "";
            string actCon = "";

            try
            {
                if (!string.IsNullOrEmpty(CompleteText))
                {
                    this.Error = "";

                    // Only one trailing line break is removed here; Body is trimmed again later.
                    if (CompleteText.EndsWith("\r\n"))
                    {
                        CompleteText = CompleteText.Substring(0, CompleteText.Length - 2);
                    }

                    string actServerKey = "Server:";
                    string actConKey = "ConNr.:";
                    string actRespKey = "Resp.:";

                    int actServerPos = -1;
                    int actConPos = -1;
                    int actRespPos = -1;

                    // Each key is searched from the previous key's position, so the keys must
                    // appear in the order Server, ConNr., Resp.
                    actServerPos = CompleteText.IndexOf(actServerKey);
                    actConPos = CompleteText.IndexOf(actConKey, actServerPos);
                    actRespPos = CompleteText.IndexOf(actRespKey, actConPos);

                    if (actServerPos < 0 || actConPos < 0 || actRespPos < 0)
                    {
                        this.Error = "Response has wrong format";
                    }
                    else
                    {
                        // For "Server:A ConNr.:5 Resp.:OK" the keys sit at 0, 9 and 18, giving a
                        // server length of 9 - 0 - 7 = 2 ("A "), a con length of 2 ("5 ") and a
                        // body length of 26 - 18 - 6 = 2 ("OK").
                        int actServerLen = actConPos - actServerPos - actServerKey.Length;
                        int actConLen = actRespPos - actConPos - actConKey.Length;
                        int actBodyLen = CompleteText.Length - actRespPos - actRespKey.Length;

                       if (actServerLen < 0 || actConLen < 0 || actBodyLen < 0)
                       {
                           this.Error = "Response has wrong format";
                       }
                       else
                       { 
                            actServer = CompleteText.Substring(actServerPos + actServerKey.Length, actServerLen);
                            actCon = CompleteText.Substring(actConPos + actConKey.Length, actConLen);

                            // The empty checks run before Trim, so a value of only spaces passes
                            // here yet ends up empty; the fields are assigned even after an error
                            // is set.
                            if (string.IsNullOrEmpty(actServer))
                            {
                                this.Error = "Server is empty";
                            }
                            else if (string.IsNullOrEmpty(actCon))
                            {
                                this.Error = "Con is empty";
                            }
                            this.Server = actServer.Trim();
                            this.Con = actCon.Trim();
                            this.Body = CompleteText.Substring(actRespPos + actRespKey.Length, actBodyLen).Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Error = ex.ToString();
            }
        }

        protected virtual void SplitDetails()
        {
            if (!string.IsNullOrEmpty(this.Body))
            {
                // A one-line body is a single value and leaves Status at its default; a longer
                // body is read as a status line, an item count line, then the items.
                string[] actToken = this.Body.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                if (actToken.Length == 1)
                {
                    this.Type = ResponseType.Single;
                    this.Items = new string[] { actToken[0] };
                }
                else if (actToken.Length >= 2)
                {
                    this.Type = ResponseType.Multiple;

                    this.Status = ResponseStatus.Error;
                    // The status line is compared case-insensitively; on failure the third line,
                    // if present, becomes the error text.
                    if (string.Compare(actToken[0], "ok", true) == 0)
                    {
                        this.Status = ResponseStatus.OK;
                    }
                    else
                    {
                        this.Status = ResponseStatus.Error;
                        this.Error = actToken.Length >= 3 ? actToken[2] : "Unknown";
                    }
                    int actItemCount;
                    // The count must fit the lines after the first two, e.g. "OK\r\n2\r\na\r\nb"
                    // yields Items {a, b}; extra lines are ignored, and an unparsable count leaves
                    // Items null.
                    if (int.TryParse(actToken[1], out actItemCount))
                    {
                        if (actItemCount < 0 || actItemCount > actToken.Length - 2)
                        {
                            this.Error = "Response has wrong format";
                            return;
                        }
                        this.Items = new string[actItemCount];
                        for (int i = 0; i < actItemCount; i++)
                        {
                            this.Items[i] = actToken[i + 2];
                        }
                    }
                }
            }
        }

        #endregion

    }
}
