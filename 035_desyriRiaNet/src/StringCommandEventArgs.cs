/*
 * COM-visible event data wrapping one text message. The field starts as null, the constructor sets
 * it, and the property allows later replacement.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    [System.Runtime.InteropServices.GuidAttribute("38C0DDE0-25B7-4E4E-B482-A7D16A011E33")]
    [ComVisible(true)]
    public class StringCommandEventArgs : EventArgs
    {
        private string mMessage = null;

        public string Message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }


        public StringCommandEventArgs(string message)
        {
            this.mMessage = message;
        }
    }
}
