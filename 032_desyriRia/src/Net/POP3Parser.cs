using System;
using System.Collections.Generic;
using System.Text;

using System.IO;
using System.Globalization;
using de.syriRia.Diagnostics;
using de.syriRia.Common.Resources;

namespace de.syriRia.Net
{
    /// <summary>
    /// Klasse für POP3-Server Funktionalität
    /// </summary>
    public static class POP3Parser
    {
        #region Constants

        public const int SP = 32;
        public const int HTAB = 9;
        public const int CR = 13;
        public const int LF = 10;
        public const int DQUOTE = 34;
        public const int BSLASH = 92;

        public const string CRLF = "\r\n";

        #endregion

        /// <summary>
        /// Zeichen für spezielle Funktionen
        /// </summary>
        public static char[] Specials = new char[] { '(', ')', '<', '>', '[', ']', ':', ';', '@', '\\', ',', '.' };

        /// <summary>
        /// Ausgabe der CommandResponse der POP3-Schnittstelle des Mailservers
        /// </summary>
        /// <param name="reader">Reader für die POP3-Schnittellendaten</param>
        /// <param name="line">zu lesender Buffer</param>
        /// <returns>Bool flag</returns>
        public static bool ReadMultiLine(TextReader reader, out string line)
        {
            // Returns false for the terminating "." line and at the end of the stream. Otherwise
            // it returns the line with dot-stuffing removed.
            line = null;
            if (ReadLine(reader, out line))
            {
                if (line.Length > 0)
                {
                    if (line[0] == '.')
                    {
                        if (line == ".")
                            // Ende einer multiline
                            return false;
                        else
                            // Lösung des Falles: Prefix eines mit "." beginnenden Textes
                            line = line.Substring(1, line.Length - 1);
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ausgabe des Servers
        /// </summary>
        /// <param name="reader">TextReader Instanz</param>
        /// <param name="line">zu lesender Buffer</param>
        /// <returns>booly flag</returns>
        public static bool ReadSingleLine(TextReader reader, out string line)
        {
            line = null;
            // True only for a positive status line starting with '+', such as "+OK 3 200". A
            // "-ERR" line, an empty line or the end of the stream give false.
            return ReadLine(reader, out line) && (line.Length > 0 && line[0] == '+');
        }

        /// <summary>
        /// Ausgabe einer Zeile von der Schnittstelle
        /// </summary>
        /// <param name="reader">TextReader Instanz</param>
        /// <param name="line">zu lesender Buffer</param>
        /// <returns>booly flag</returns>
        /// <exception cref="ApplicationException">Wenn Server nicht antwortet</exception>
        public static bool ReadLine(TextReader reader, out string line)
        {
            line = null;
            try
            {
                // At the end of the stream ReadLine returns null and the method returns false.
                // Read errors are logged and rethrown as ApplicationException.
                line = reader.ReadLine();
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                throw new ApplicationException(strings.strEmailServerNotResponded, ex);
            }
            return line != null;

        }

        /// <summary>
        /// Ermitelt einen Paramter aus einem HeaderFeld. Ein HeaderFeld ist folgendermaßen aufgebaut: "ReceivedDatum; param1; param2; paramn".
        /// HeaderParameter sind wie folgt notiert: "param1=wert1"
        /// </summary>
        /// <param name="headerField">Aus welchem Header-Parameter ermitteln</param>
        /// <param name="paramName">Der zu Ermittelnde Parameter</param>
        /// <returns>null im Fehlerfall, ansonsten den Wert des Parameters</returns>
        public static string GetHeaderFieldParamValue(string headerField, string paramName)
        {
            string value = null;
            // The first segment is skipped because it holds the field's main value, for example
            // "attachment" in "attachment; filename=\"a.pdf\"".
            string[] hfs = headerField.Split(';');
            if (hfs.Length > 1)
            {
                for (int i = 1; i < hfs.Length; i++)
                {
                    string s = hfs[i].Trim();
                    // This is a prefix match and the last matching segment wins. For example,
                    // "filename" applied to "attachment; filename=\"a.pdf\"" gives a.pdf. A
                    // segment without '=' gives the whole trimmed segment.
                    if (s.StartsWith(paramName))
                        value = s.Substring(s.IndexOf('=') + 1).Trim().Trim('"');
                }

            }
            return value;
        }
        /// <summary>
        /// Analyisert einen ContentType und gibt den Haupt-Typ (bspw. text, multipart, aber auch message, ...) zurück
        /// </summary>
        /// <param name="contentType">der ContentType</param>
        /// <returns>Analyseergebnis</returns>
        public static string GetMediaMainType(string contentType)
        {
            string mainType = null;
            string[] cts = contentType.Split(';');
            if (cts.Length > 0)
            {
                string[] ctmt_mst = cts[0].Split('/');
                if (ctmt_mst.Length > 0)
                    mainType = ctmt_mst[0];
            }
            // The main type is lower-cased, but the subtype from GetMediaSubType is not. For
            // example, "Text/HTML; charset=x" gives "text" and "HTML".
            return mainType.ToLower();
        }
        /// <summary>
        /// Analyisert einen ContentType und gibt den Untertyp (bspw. text: plain oder html, multipart: mixed oder alternative, ...) zurück
        /// </summary>
        /// <param name="contentType">der ContentType</param>
        /// <returns>Analyseergebnis</returns>
        public static string GetMediaSubType(string contentType)
        {
            string subType = null;
            string[] cts = contentType.Split(';');
            if (cts.Length > 0)
            {
                string[] ctmt_mst = cts[0].Split('/');
                // A content type without '/' gives null.
                if (ctmt_mst.Length > 1)
                    subType = ctmt_mst[1];
            }
            return subType;
        }

        /// <summary>
        /// Behebt die Datumszeit-Zeichenkette in eine gültigge DateTime/.Net-Darstellung.
        /// </summary>
        /// <param name="dateString">Email query date</param>
        /// <returns>Datum</returns>
        public static DateTime ParseDate2822(string dateString)
        {
            int hoursDiff = 0;
            int minsDiff = 0;
            // Only the first '+' or '-' in the whole string is used. The two digits after it are
            // hours and the next two are minutes. For example, "+0200" gives hours 2 and minutes
            // 0.
            int wzIndex = dateString.IndexOf('+');
            int nzIndex = dateString.IndexOf('-');
            if (wzIndex >= 0)
            {
                //nach GMT übertragen.
                hoursDiff = int.Parse(dateString.Substring(wzIndex + 1, 2));
                minsDiff = int.Parse(dateString.Substring(wzIndex + 3, 2));
                // The string is cut one character before the sign, which drops the separating
                // space. For example, "Tue, 1 Jul 2003 10:52:37 +0200" becomes "Tue, 1 Jul 2003
                // 10:52:37".
                dateString = dateString.Substring(0, wzIndex - 1).Trim();
            }
            else
            {
                if (nzIndex >= 0)
                {
                    //nach GMT übertragen.
                    hoursDiff = (-1 * int.Parse(dateString.Substring(nzIndex + 1, 2)));
                    minsDiff = (-1 * int.Parse(dateString.Substring(nzIndex + 3, 2)));
                    dateString = dateString.Substring(0, nzIndex - 1);
                }
                else
                {
                    # region Zonen-Obsolete

                    //eigene Zone oder Obsolete-Zone
                    dateString = EndsWithObsoleteZone(dateString, out hoursDiff);

                    #endregion
                }
            }
            // DateTime.Parse uses the current culture and throws FormatException for text it
            // cannot read.
            DateTime d = DateTime.Parse(dateString);
            //nach GMT übertragen.
            d = d.AddHours(-hoursDiff);
            d = d.AddMinutes(-minsDiff);
            return d;
        }

        /// <summary>
        /// Überprüft ob die Datumszeit-Zeichenkette mit einem obsoleten Wert aus der Spalte '822 code' endet und wandelt es um.
        /// </summary>
        /// <remarks>
        /// Soll es EDT am Ende stehen, dass braucht man nur zu streichen, wohl jedoch in "-4" wandeln.
        /// </remarks>
        /// <param name="dateStr">Darstellungszeichenkette</param>
        /// <param name="hourDiff">up or down -GMT in hours</param>
        /// <returns>either the original or the converted string</returns>
        public static string EndsWithObsoleteZone(string dateStr, out int hourDiff)
        {
            // Returns the trimmed string with the zone suffix removed. When no known zone is
            // found, hourDiff stays 0.
            hourDiff = 0;
            dateStr = dateStr.Trim();
            //GMT
            if (dateStr.EndsWith("UT"))
            {
                hourDiff = 0;
                dateStr = dateStr.Substring(0, dateStr.Length - 2);
            }
            else if (dateStr.EndsWith("GMT"))
            {
                hourDiff = 0;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("EST"))
            {
                hourDiff = -5;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("EDT"))
            {
                hourDiff = -4;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("CST"))
            {
                hourDiff = -6;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("CDT"))
            {
                hourDiff = -5;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("MDT"))
            {
                hourDiff = -6;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("MST"))
            {
                hourDiff = -7;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("PST"))
            {
                hourDiff = -8;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else if (dateStr.EndsWith("PDT"))
            {
                hourDiff = -7;
                dateStr = dateStr.Substring(0, dateStr.Length - 3);
            }
            else
            {
                if (dateStr.Length >= 2)
                {
                    // A single trailing letter counts as a zone only when whitespace comes before
                    // it. 'J'/'j' is excluded, and a matched letter is removed with an offset of
                    // 0.
                    if (IsWSP(dateStr[dateStr.Length - 2]))
                    {
                        //military Zone, are dated in -12:00 +12 (two WSPs) and they were declared for the ancient WWW as trash.
                        char mzc = dateStr[dateStr.Length - 1];
                        if ((mzc >= 'A' && mzc <= 'I') || (mzc >= 'K' && mzc <= 'Z') ||
                            (mzc >= 'a' && mzc <= 'i') || (mzc >= 'k' && mzc <= 'z'))
                        {
                            hourDiff = 0;
                            dateStr = dateStr.Substring(0, dateStr.Length - 1);
                        }
                    }
                }
            }
            return dateStr.Trim();
        }

        /// <summary>
        /// Überprüft ob ein Zeichen ein ASCLL-Darstellung vom Typ LWSP ist
        /// </summary>
        /// <param name="c">das zu überprüfende Zeichen</param>
        /// <returns>Überprüfungsergebnis</returns>
        public static bool IsWSP(char c)
        {
            // Only space and horizontal tab count. CR and LF do not.
            return c == ' ' || c == HTAB;
        }
        /// <summary>
        /// Überprüft ob das Anfangszeichen (start) he beschriebene Zeichenkette repräsentiert.
        /// </summary>
        /// <param name="start">Anfangssindex</param>
        /// <param name="sb">Stringbuilder</param>
        /// <returns>Prüfungsflag</returns>
        public static bool IsFWSP(int start, StringBuilder sb)
        {
            // True only for CRLF followed by a space or tab at start, which is a folded header
            // line. All three characters must lie inside sb.
            bool res = false;

            bool crlfpresend = false;
            if (start + 1 < sb.Length)
            {
                if (sb[start] == '\r' && sb[start + 1] == '\n')
                    crlfpresend = true;
            }
            if (crlfpresend && start + 2 < sb.Length)
            {
                if (IsWSP(sb[start + 2]))
                    res = true;
            }
            return res;
        }
        /// <summary>
        /// Überprüft die Anzahl der Zeichen einer Zeichenkette (Zeichenkette in -> Zeichenkette aus) und gibt die Anzahl der Zeichen zurück
        /// </summary>
        /// <param name="start">Anfangssindex</param>
        /// <param name="sb">Stringbuilder</param>
        /// <returns>Anzahl der Zeichen einer Zeichenkette</returns>
        public static int LengthOfQuotedString(int start, StringBuilder sb)
        {
            // start must point at the opening quote. Both quotes are counted, and a quote preceded
            // by a backslash does not end the string. For example, "\"ab\"" gives 4.
            int length = 2;
            for (int i = start + 1; i < sb.Length; i++)
            {
                if (sb[i] == '"' && sb[i - 1] != '\\')
                    break;
                length++;
            }
            return length;
        }
        /// <summary>
        /// Überprüft ob ein Zeichen ein ASCLL-Darstellung vom Typ NO_WS_CTL ist
        /// </summary>
        /// <param name="c">das zu überprüfende Zeichen</param>
        /// <returns>Überprüfungsergebnis</returns>
        public static bool IsNO_WS_CTL(char c)
        {
            bool res = false;

            // Control characters other than NUL, tab, LF and CR, plus DEL (127).
            if (c >= 1 && c <= 8)
                res = true;
            else if (c == 11 || c == 12)
                res = true;
            else if (c >= 14 && c <= 31)
                res = true;
            else if (c == 127)
                res = true;
            return res;
        }
        /// <summary>
        /// Überprüft ob das Anfangszeichen (start) ein ASCLL-Darstellung vom Typ Text ist
        /// </summary>
        /// <param name="start">Anfangssindex</param>
        /// <param name="textLen">Textlängen-Zähler (Anzahl zu ende "parsende" Zeichen)</param>
        /// <param name="sb">Stringbuilder</param>
        /// <returns>Prüfungsflag</returns>
        public static bool IsText(int start, out int textLen, StringBuilder sb)
        {
            bool res = false;
            textLen = 0;
            char c = sb[start];
            // An ordinary character gives a length of 1. Only NUL, LF, CR and characters above 127
            // fall through to the run counting below.
            if (c >= 1 && c <= 9)
            {
                textLen = 1;
                res = true;
            }
            else if (c == 11 || c == 12)
            {
                textLen = 1;
                res = true;
            }
            else if (c >= 14 && c <= 127)
            {
                textLen = 1;
                res = true;
            }
            else
            {
                //strange definition of obsolete Characters. But they are here.
                int i = start;
                // Counts a run of LF, then a run of CR, then pairs of obs-char each followed by
                // further LF/CR runs. The total is returned in textLen.
                for (; i < sb.Length; i++)
                {
                    if (sb[i] == '\n')
                        textLen++;
                    else
                        break;
                }
                for (; i < sb.Length; i++)
                {
                    if (sb[i] == '\r')
                        textLen++;
                    else
                        break;
                }
                while (i < sb.Length)
                {
                    if (!IsObsChar(sb[i]))
                        break;
                    textLen++;
                    i++;
                    for (; i < sb.Length; i++)
                    {
                        if (sb[i] == '\n')
                            textLen++;
                        else
                            break;
                    }
                    for (; i < sb.Length; i++)
                    {
                        if (sb[i] == '\r')
                            textLen++;
                        else
                            break;
                    }
                }
                res = textLen > 0;
            }
            return res;
        }
        /// <summary>
        /// Überprüft ob das Zeichen eine Ziffer ist
        /// </summary>
        /// <param name="c">Zu prüfendes Zeichen</param>
        /// <returns>Prüfungsflag</returns>
        public static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }
        /// <summary>
        /// Überprüft ob das Zeichen eine HexZiffer ist
        /// </summary>
        /// <param name="c">Zu prüfendes Zeichen</param>
        /// <returns>Prüfungsflag</returns>
        public static bool IsHexDigit(char c)
        {
            int value;
            return IsHexDigit(c, out value);
        }
        /// <summary>
        /// Überprüft ob das Zeichen eine HexZiffer ist
        /// </summary>
        /// <param name="c">Zu prüfendes Zeichen</param>
        /// <param name="value">Wert der Ziffer oder -1</param>
        /// <returns>Überprüfungsergebnis</returns>
        public static bool IsHexDigit(char c, out int value)
        {
            // 0-f 
            value = -1;
            // Accepts both cases. For example, 'b' and 'B' both give 11, while 'g' gives -1 and
            // false.
            if (c >= '0' && c <= '9')
                value = c - '0';
            else if (c >= 'A' && c <= 'F')
                value = 0x0A + (c - 'A');
            else if (c >= 'a' && c <= 'f')
                value = 0x0A + (c - 'a');
            return value >= 0;
        }
        /// <summary>
        /// Überprüft ob das Zeichen ein Obsolete-Text ist
        /// </summary>
        /// <param name="c">Zu prüfendes Zeichen</param>
        /// <returns>Überprüfungsergebnis</returns>
        public static bool IsObsoleteText(char c)
        {
            return c == '\r' || c == '\n';
        }
        /// <summary>
        /// Überprüft ob das Zeichen ein Special-Text ist
        /// </summary>
        /// <param name="c">Zu prüfendes Zeichen</param>
        /// <returns>Überprüfungsergebnis</returns>
        public static bool IsSpecials2822(char c)
        {
            bool res = false;
            // Membership in Specials. The double quote is not in that list.
            for (int i = 0; i < Specials.Length; i++)
            {
                if (c == Specials[i])
                    res = true;
            }
            return res;
        }
        /// <summary>
        /// Überprüft ob das Anfangszeichen (start) ein ASCLL-Darstellung vom Typ Quoted-Pair ist
        /// </summary>
        /// <param name="start">Anfangssindex</param>
        /// <param name="qpLen">Größe des Quoted-Pair</param>
        /// <param name="sb">Stringbuilder</param>
        /// <returns>Prüfungsflag</returns>
        public static bool IsQuoted_pair(int start, out int qpLen, StringBuilder sb)
        {
            //Die öbsolete Formate sind "entsorgt". Wichtig bzgl. der Domains und Emailadressen sind es deshalb garnicht.
            bool res = false;
            qpLen = 0;
            // Needs at least one character after start. A backslash followed by a text character
            // gives the text length plus 1, usually 2.
            if (start + 1 < sb.Length)
            {
                char c = sb[start];
                if (c == '\\' && IsText(start + 1, out qpLen, sb))
                {
                    qpLen++;
                    res = true;
                }
                if (!res)
                {
                    //öbsolete formatige quoted Pair.
                    char c1 = sb[start + 1];
                    if (c == '\\' && (c1 >= 0 || c1 <= 127))
                    {
                        qpLen = 2;
                        res = true;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Überprüft ob das Zeichen vom Typ obs-char (for compatibility with obsolete text) ist
        /// </summary>
        /// <param name="c">Zu prüfendes Zeichen</param>
        /// <returns>Überprüfungsergebnis</returns>
        public static bool IsObsChar(char c)
        {
            // Like IsText's single-character range, but NUL is included.
            if (((c >= 0 && c <= 9) || (c == 11 || c == 12)) || (c >= 14 && c <= 127))
                return true;
            return false;
        }

        /// <summary>
        /// Behebt quotedprintable-encoding eines Strings
        /// </summary>
        /// <param name="s">der zu behebende String</param>
        /// <returns>behohbener String</returns>
        public static string DecodeQuotedPrintable2(string s)
        {
            // Works on characters, not bytes. "=C3=A4" gives the two chars U+00C3 and U+00A4, not
            // one decoded UTF-8 character. Use DecodeQuotedPrintable when bytes are needed.
            StringBuilder sb = new StringBuilder(s);

            int ix = 0;
            int k = sb.ToString().IndexOf("=", ix);
            while (k >= 0)
            {
                // An '=' within the last two characters is left as it is and ends the scan.
                if (k + 2 >= sb.Length)
                    break;

                if (IsHexDigit(sb[k + 1]) && IsHexDigit(sb[k + 2]))
                {
                    int hex = Int32.Parse(sb.ToString().Substring(k + 1, 2), NumberStyles.HexNumber);
                    sb.Remove(k, 3);
                    sb.Insert(k, ((char)hex).ToString());
                    // The search continues after the inserted character, so a decoded '=' is not
                    // decoded again. For example, "=3D41" gives "=41".
                    ix = k + 1;
                }
                else
                {
                    // A soft line break "=\r\n" is removed, and the search continues at the same
                    // index.
                    if (sb[k + 1] == '\r' && sb[k + 2] == '\n')
                    {
                        //"Long Line" - die wird einfach entsorgt/joined.
                        sb.Remove(k, 3);
                    }
                    else
                        ix = k + 1;
                }
                k = sb.ToString().IndexOf("=", ix);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Behebt quotedprintable-encoding eines Strings
        /// </summary>
        /// <param name="s">der zu behebende String</param>
        /// <returns>behohbener String als Byte</returns>
        public static byte[] DecodeQuotedPrintable(string s)
        {
            // Each input character produces at most one byte, so s.Length is an upper bound on the
            // output. The array is trimmed to j at the end.
            byte[] result = new byte[s.Length];
            byte[] collectedHT = new byte[100];
            char[] inCharArray = s.ToCharArray();
            int hte = 0;
            int hex1, hex2;
            int i = 0;
            int j = 0;
            while (i < inCharArray.Length)
            {
                int outChar = -1;
                //decode the '=' marked bytes
                if (inCharArray[i] == '=')
                {
                    if (i + 2 < inCharArray.Length && IsHexDigit(inCharArray[i + 1], out hex1) && IsHexDigit(inCharArray[i + 2], out hex2))
                    {
                        // For example, "=4A" gives hex1 4 and hex2 10, which is byte 0x4A.
                        outChar = (byte)(hex1 * 16 + hex2);
                        i += 3;
                    }
                    else
                    {
                        if (i + 2 < inCharArray.Length && inCharArray[i + 1] == '\r' && inCharArray[i + 2] == '\n')
                        {
                            //"Long Line" - die wird einfach entsorgt/joined.
                            i += 3;
                        }
                        else
                        {
                            outChar = (byte)inCharArray[i];
                            i++;
                        }
                    }
                }
                else if (inCharArray[i] == '\t' || inCharArray[i] == ' ')
                {
                    // Spaces and tabs are held back until a visible byte follows. Whitespace
                    // before CRLF or at the end of the input is dropped.
                    if (hte >= collectedHT.Length)
                        Array.Resize<byte>(ref collectedHT, collectedHT.Length * 2);
                    collectedHT[hte] = (byte)inCharArray[i];
                    hte++;
                    i++;
                }
                else if (inCharArray[i] == CR && i + 1 < inCharArray.Length && inCharArray[i + 1] == LF)
                {
                    //There is no more horizontal/white space.
                    hte = 0;
                    i += 2;
                    result[j] = CR;
                    result[j + 1] = LF;
                    j += 2;
                }
                else
                {
                    outChar = (byte)inCharArray[i];
                    i++;
                }

                if (outChar > 0)
                {
                    //move the "queued" space/tab bytes to the outputbuffer.
                    int l = 0;
                    while (l < hte)
                    {
                        result[j] = collectedHT[l];
                        l++;
                        j++;
                    }
                    hte = 0;

                    result[j] = (byte)outChar;
                    j++;
                }
            }
            Array.Resize<byte>(ref result, j);
            return result;
        }

        /// <summary>
        /// Überprüft ob das binär übergebene Objekt ein in Html formatierter Text ist
        /// </summary>
        /// <param name="s">das zu prüfende Objekt</param>
        /// <returns>Prüfungsergebnis</returns>
        public static bool IsHTMLFile(string s)
        {
            bool res = false;
            int ix = 0;
            int ix2 = 0;

            while (ix < s.Length)
            {
                // Only lines that end with CRLF are examined, so a last line without CRLF is never
                // checked. The "<html" test ignores case and leading whitespace.
                ix2 = s.IndexOf(CRLF, ix);
                if (ix2 < 0)
                    break;
                string line = s.Substring(ix, ix2 - ix).Trim();
                if (line.Trim().ToLower().StartsWith("<html"))
                {
                    res = true;
                    break;
                }
                else
                    ix = ix2 + 2;
            }
            return res;
        }

        /// <summary>
        /// Löschen eines Emailkommentares.
        /// </summary>
        /// <param name="start">from where to start!</param>
        /// <param name="sb">StringBuilder witch the email-content-string.</param>
        /// <returns>Index der schließenden Klammer oder -1</returns>
        public static int DeleteComment(int start, StringBuilder sb)
        {
            // start must point at '('. Nested comments are removed from sb in place, but the outer
            // comment is left for the caller. Returns the index of the matching ')', or -1 when it
            // is missing.
            int end = -1;
            for (int i = start + 1; i < sb.Length; i++)
            {
                int qpLen = 0;
                if (i + 1 < sb.Length)
                    if (IsQuoted_pair(i, out qpLen, sb))
                        i += qpLen;
                if (i < sb.Length && sb[i] == '"')
                    i += LengthOfQuotedString(i, sb);
                if (i >= sb.Length)
                    break;
                if (sb[i] == '(')
                {
                    int nestedEnd = DeleteComment(i, sb);
                    if (nestedEnd < 0)
                        break;
                    sb.Remove(i, nestedEnd + 1 - i);
                    // After a removal the following character has moved to index i, so i is
                    // decremented to compensate for the loop's increment.
                    i--; // here we have to care about, otherwise the for-loop will miss one char.
                }
                else if (sb[i] == ')')
                {
                    end = i;
                    break;
                }
            }
            return end;
        }


        /// <summary>
        /// On success, result holds the text between position and token, and position moves past
        /// token. On failure, position stays unchanged.
        /// </summary>
        private static bool ScanUntil(string instr, string token, ref int position, out string result)
        {
            result = "";
            int ix = instr.IndexOf(token, position);
            if (ix != -1)
            {
                result = instr.Substring(position, ix - position);
                position = ix + token.Length;
                return true;
            }
            return false;
        }

        /// <summary>
        /// "Knackt" eine codierte Header-Zeile (bspw. Subject)
        /// </summary>
        /// <param name="s">Codierte Zeile</param>
        /// <returns>"gecrackte", also entschlüsselte Zeile</returns>
        public static string CrackEncodedHeaderWord(string s)
        {
            //=?charset?{Q|B}?encodedtext?=
            int start = 0;

            string prefix, charset, encmethod, enctext;

            StringBuilder res = new StringBuilder();
            while (ScanUntil(s, "=?", ref start, out prefix))
            {
                // add all chars until "=?"
                res.Append(prefix);
                int encStart = start;
                if (ScanUntil(s, "?", ref start, out charset) &&
                ScanUntil(s, "?", ref start, out encmethod) &&
                ScanUntil(s, "?=", ref start, out enctext))
                {
                    prefix = EncodeEncodedHeaderWord(charset, encmethod, enctext);
                    res.Append(prefix);
                }
                else
                {
                    //i.e. a wrong codes Word. Show as it is.
                    res.Append(s.Substring(encStart));
                    break;
                }
            }
            //remaining
            res.Append(s.Substring(start));

            return res.ToString();
        }
        /// <summary>
        /// "Knackt" eine codierte Header-Zeile (bspw. Subject)
        /// </summary>
        /// <param name="charset">Zeichensatz</param>
        /// <param name="enc">EncodingFormat</param>
        /// <param name="enctext">der zu entschlüsselnde Text</param>
        /// <returns>entschlüsselte Datei</returns>
        public static string EncodeEncodedHeaderWord(string charset, string enc, string enctext)
        {
            // GetEncoding throws ArgumentException for a charset name it does not know.
            System.Text.Encoding enco = System.Text.Encoding.GetEncoding(charset);
            StringBuilder sb = new StringBuilder(enctext);
            // Q text never decodes to more bytes than it has characters, so enctext.Length is
            // enough.
            byte[] outbytes = new byte[enctext.Length];
            int j = 0;
            switch (enc.ToLower())
            {
                case "q":
                    for (int i = 0; i < sb.Length; i++)
                    {
                        if (sb[i].Equals('=') && i + 2 < sb.Length)
                        {
                            string hex = sb.ToString().Substring(i + 1, 2);
                            // Byte.Parse throws FormatException when the two characters after '='
                            // are not hex.
                            byte k = System.Byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                            outbytes[j++] = k;
                            i += 2;
                        }
                        else if (sb[i].Equals('_'))
                            outbytes[j++] = SP;
                        else
                            outbytes[j++] = (byte)sb[i];
                    }
                    return enco.GetString(outbytes, 0, j);
                case "b":
                    return enco.GetString(Convert.FromBase64String(enctext));
                // An encoding method other than Q or B returns the encoded text unchanged.
                default:
                    return enctext;
            }
        }

        /// <summary>
        /// Prüft eine Email-EX auf Gültigkeit.
        /// </summary>
        /// <param name="line">Mit anschließendem '&lt;&gt;'</param>
        /// <returns>null oder Email-Object</returns>
        public static EMailAddress GetAddress(string line)
        {
            EMailAddress ea = null;
            int starti = line.IndexOf('<');
            int endi = line.IndexOf('>');
            if (starti > -1 && endi > starti)
            {
                ea = new EMailAddress(line.Substring(starti + 1, endi - starti - 1), line.Substring(0, starti));
            }
            else if (line.Contains("@"))
                ea = new EMailAddress(line.Trim(), "");
            return ea;
        }
    }

    /// <summary>
    /// Speichert die Uid eines Message-Datensatzes.
    /// (Dient dem Parsen der Daten, wohl eher für das begrenzen der Downloads)
    /// </summary>
    public struct POP3Uid
    {
        int mId;
        string mUid;

        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }
        public string Uid
        {
            get { return mUid; }
            set { mUid = value; }
        }

        /// <summary>
        /// This is a value type, so assigning it copies both fields.
        /// </summary>
        public POP3Uid(int id, string uid)
        {
            mId = id;
            mUid = uid;
        }
    }
}
