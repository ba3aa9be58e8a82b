/*
 * Turns 64-bit numbers into short keys and back, using a base-N code over a character alphabet.
 * The alphabet is either a shuffled list of digits and letters or one given by the caller. A
 * product key is a number written in that alphabet and padded to 13 characters, with two checksum
 * characters placed around it. An ident key XORs a network card address with a GUID before
 * encoding it. Every encode and decode reads the same mAlphabet, so keys only decode with the
 * alphabet they were made with.
 */
using System;
using System.IO;
using System.Text;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Security.Cryptography;
using de.syriRia.Common.Math;

namespace de.syriRia.Common
{
    #region Project key handling

    public class ProductKeyHelper
    {
        #region class ProductKeyHelper

        /// <summary>
        /// The default alphabet is random for each instance, so keys from two default-constructed
        /// helpers are not compatible.
        /// </summary>
        public ProductKeyHelper()
        {
            GenerateAlphabet();
        }

        public ProductKeyHelper(string alphabet)
        {
            Alphabet = alphabet;
        }

        public string Alphabet
        {
            get
            {
                string alphabet = "";

                // Rebuilds the string from the list, so the result can be stored and later passed
                // back through the string constructor.
                foreach (char c in mAlphabet)
                {
                    alphabet += c.ToString();
                }

                return alphabet;
            }
            set
            {
                // A null or empty value is ignored and keeps the current list. Each character is
                // uppercased so it matches the ToUpper calls in the decoders.
                if (!string.IsNullOrEmpty(value))
                {
                    mAlphabet = new List<char>();

                    for (int i = 0; i < value.Length; i++)
                    {
                        mAlphabet.Add(value[i].ToString().ToUpper()[0]);
                    }
                }
            }
        }

        public List<char> GenerateAlphabet()
        {
            // Holds the 36 characters '0'-'9' and 'A'-'Z' that are still left to draw from.
            List<char> temp = new List<char>();

            //Zahlen
            for (ushort i = 0x0030; i < 0x003a; i++)
                temp.Add((char)i);
            //Buchstaben
            for (ushort i = 0x0041; i < (0x0041 + 26); i++)
                temp.Add((char)i);

            //Mischen
            mAlphabet = new List<char>();
            RandomNumberGenerator rand = RandomNumberGenerator.Create();
            byte[] randomBytes = new byte[4];
            int iLength = temp.Count;
            // Draws a random remaining character and removes it, 36 times, so the result is a
            // permutation with no duplicates.
            for (int i = 0; i < iLength; i++)
            {
                rand.GetBytes(randomBytes);
                int index = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)temp.Count);
                mAlphabet.Add(temp[index]);
                temp.RemoveAt(index);
            }

            StreamWriter sw = null;

            // The file is overwritten on each call and sits next to the application.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alphabet.txt");

            // Any write error is swallowed, so the shuffled alphabet is still returned even when
            // it could not be saved.
            try
            {
                sw = new StreamWriter(file);

                for (int i = 0; i < mAlphabet.Count; i++)
                {
                    sw.Write(mAlphabet[i].ToString());
                }
            }
            catch
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return mAlphabet;
        }

        public string EncryptProductKey(UInt64 l)
        {
            string encrypted = "";

            if (l >= 0)
            {
                // Padding with mAlphabet[0] adds digit 0, so it does not change the decoded value.
                // With 36 characters any UInt64 fits in 13 digits, since 36^13 is greater than
                // 2^64.
                string encrypted09AZ = Encrypt_09_AZ(l).PadRight(13, mAlphabet[0]);
                string checksum = CalcCheckSum(encrypted09AZ);
                // Produces 1 + 13 + 1 = 15 characters, matching KeyLength. For example, a checksum
                // of alpha[4] and alpha[1] gives alpha[4] + body + alpha[1].
                encrypted = checksum[0].ToString() + encrypted09AZ + checksum[1].ToString();
            }

            return encrypted;
        }

        public bool DecryptProductKey(string                encrypted,      out UInt64 l)
        {
            bool decrypted  = false;
            l               = 0;

            if (!string.IsNullOrEmpty(encrypted) && (encrypted.Length >= 3))
            {
                // Rebuilds the two checksum characters from the first and last positions of the
                // key.
                string checkSum     = Encoding.UTF8.GetString(new byte[] { (byte)encrypted[0], (byte)encrypted[encrypted.Length - 1] });
                string encrypted09AZ = encrypted.Substring(1, encrypted.Length - 2);

                // The value is decoded only when the recomputed checksum matches. Otherwise l
                // stays 0 and false is returned.
                if (String.Compare((CalcCheckSum(encrypted09AZ)), checkSum) == 0)
                {
                    l = Decrypt_09_AZ(encrypted09AZ);
                    decrypted = true;
                }
            }

            return decrypted;
        }

        public string EncryptIdentKey(Guid guid, PhysicalAddress macAddress)
        {
            byte[] mac      = macAddress.GetAddressBytes();
            byte[] guidByte = guid.ToByteArray();
            byte[] result   = new byte[8];

            // Pairs MAC byte i with GUID bytes taken alternately from the front and the back. For
            // six bytes the GUID indices are 0, 15, 1, 14, 2 and 13.
            for (int i = 0; i < mac.Length; i++)
            {
                int ind = (i % 2 == 0) ? (i / 2) : guidByte.Length - 1 - i / 2;
                result[i] = (byte)(mac[i] ^ guidByte[ind]);
            }

            // The two bytes past a 6-byte MAC stay 0. The value is encoded with no padding or
            // checksum.
            UInt64 res  = BitConverter.ToUInt64(result, 0);

            return Encrypt_09_AZ(res);
        }

        public PhysicalAddress DecryptIdentKey(Guid guid, string encrypted)
        {
            byte[] macByteArray = new byte[0];

            UInt64 res          = Decrypt_09_AZ(encrypted);
            // Uses the same machine byte order as the ToUInt64 call in EncryptIdentKey.
            byte[] guidByte     = BitConverter.GetBytes(res);
            byte[] guidByteKey  = guid.ToByteArray();

            macByteArray = new Byte[6];

            // XOR with the same GUID bytes undoes the encoding, so the matching GUID gives back
            // the original MAC.
            for (int i = 0; i < macByteArray.Length; i++)
            {
                int ind = (i % 2 == 0) ? (i / 2) : guidByteKey.Length - 1 - i / 2;
                macByteArray[i] = (byte)(guidByte[i] ^ guidByteKey[ind]);
            }

            return new PhysicalAddress(macByteArray);
        }

        private string Encrypt_09_AZ(UInt64 l)
        {
            string encrypted = "";

            // Each DivRem remainder selects one character, lowest digit first, in the order
            // Decrypt_09_AZ reads them back. For 36 characters, 37 gives alpha[1] then alpha[1].
            // Zero gives an empty string.
            while (l > 0)
            {
                UInt64 r;
                l = MUtility.DivRem(l, (ulong) mAlphabet.Count, out r);
                encrypted += mAlphabet[(int)r].ToString();
            }

            return encrypted;
        }

        private UInt64 Decrypt_09_AZ(string encrypted_09_AZ)
        {
            UInt64 l_Return = 0; 

            encrypted_09_AZ = encrypted_09_AZ.ToUpper();

            if (!string.IsNullOrEmpty(encrypted_09_AZ))
            {
                UInt64 factor = 1; 

                for (int i = 0; i < encrypted_09_AZ.Length; i++)
                {
                    char c = encrypted_09_AZ[i];
                    // The value of the character at position i is multiplied by N^i. With
                    // duplicate characters, IndexOf uses the first match. For example
                    // "alpha[1]alpha[1]" gives 1 + 1*36 = 37.
                    l_Return += factor * (ulong)mAlphabet.IndexOf(c);
                    factor *= (ulong)mAlphabet.Count;
                }
            }

            return l_Return;
        }

        private string CalcCheckSum(string num_09_AZ)
        {
            int result = 0; 

            num_09_AZ = num_09_AZ.ToUpper();

            for (int i = 0; i < num_09_AZ.Length; i++)
            {
                char c = num_09_AZ[i];
                // The checksum is the sum of the digit indices. For 13 digits of at most 35 that
                // is at most 455, which fits in two base-36 characters.
                result += mAlphabet.IndexOf(c);
            }

            // Padding to two characters keeps the wrapper characters that EncryptProductKey takes
            // from index 0 and 1 always present.
            return Encrypt_09_AZ((UInt64)result).PadRight(2, mAlphabet[0]);
        }

        #region class ProductKeyHelper

        private List<char> mAlphabet;
        public static string KeyAlphabet = "YOUR_KEY_ALPHABET";
        /// <summary>
        /// Equals the length EncryptProductKey produces: one checksum character, 13 body characters
        /// and one more checksum character.
        /// </summary>
        public static int KeyLength = 15;
        #endregion

        #endregion class ProductKeyHelper
    }

    #endregion Project key handling
}
