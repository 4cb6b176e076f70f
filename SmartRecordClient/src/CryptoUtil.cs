/*
 * Encrypts strings with TripleDES into a modified Base64 text and decrypts that text back. Encrypt
 * and Decrypt use the same static key and IV, so only text made by Encrypt can be read by Decrypt.
 * The Base64 helpers swap three characters so the output has no '+', '/' or '='. Both public
 * methods return "" for "" input, and Decrypt also returns "" on any failure.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace SmartRecordClient
{
    class CryptoUtil
    {
        //'Note: This is a hardcoded key (length 192 bits) of the loginServlet (used also for JavaScript encryption). The same key is used in here for simplicity.
        private static readonly byte[] KEY_192 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
        private static readonly byte[] IV_192 = { 24, 23, 22, 21, 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 };

        /// <summary>
        /// Turns the string into bytes with the StreamWriter's default encoding, encrypts them into
        /// memory, then Base64-encodes the result.
        /// </summary>
        public static string Encrypt(string value)
        {
            string retVal = "";

            if (value != "")
            {
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                MemoryStream memStream = new MemoryStream();
                CryptoStream crypStream = new CryptoStream(memStream, tdes.CreateEncryptor(KEY_192, IV_192), CryptoStreamMode.Write);
                StreamWriter writer = new StreamWriter(crypStream);
                writer.Write(value);
                writer.Flush();
                // Writes the padded final block. Without it, the last partial block would be
                // missing from the output and Decrypt would fail.
                crypStream.FlushFinalBlock();
                memStream.Flush();
                // GetBuffer can return more bytes than were written, so only the first Length
                // bytes are encoded.
                retVal = ConvertToBase64String(memStream.GetBuffer(), 0, (int)memStream.Length);
            }

            return retVal;
        }

        //' + is replaced with -
        //' / is replaced with _
        //' = is replaced with *
        private static string ConvertToBase64String(byte[] inArray, int offset, int length)
        {
            // For example, "ab+/==" becomes "ab-_**". ConvertFromBase64String must reverse exactly
            // these swaps.
            string b64Str = Convert.ToBase64String(inArray, offset, length);
            return b64Str.Replace('+', '-').Replace('/', '_').Replace('=', '*');
        }

        //' - is replaced with +
        //' _ is replaced with /
        //' * is replaced with =
        private static byte[] ConvertFromBase64String(string value)
        {
            return Convert.FromBase64String(value.Replace('-', '+').Replace('_', '/').Replace('*', '='));
        }

        /// <summary>
        /// Reverses Encrypt. Bad Base64, a wrong length or bad padding throws inside the try, and
        /// the empty catch turns all of these into "".
        /// </summary>
        public static string Decrypt(string value)
        {
            String retVal = "";

            try
            {
                if (value != "")
                {
                    TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                    byte[] inBuffer = ConvertFromBase64String(value);
                    MemoryStream memStream = new MemoryStream(inBuffer);
                    CryptoStream crypStream = new CryptoStream(memStream, tdes.CreateDecryptor(KEY_192, IV_192), CryptoStreamMode.Read);
                    StreamReader reader = new StreamReader(crypStream);
                    retVal = reader.ReadToEnd();
                }
            }
            catch
            {
            }

            return retVal;
        }

    }
}
