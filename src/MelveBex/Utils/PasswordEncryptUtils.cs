/*
 * Turns a password into a string of three-digit decimal codes and back. PasswordEncrypt reverses
 * the text, runs it through the key-stream Encrypt and writes each resulting byte as three digits,
 * and PasswordDecrypt undoes those steps in reverse order. The C1, C2 and KeyWord constants are
 * also used by CommonUtils.Encrypt and Decrypt.
 */
using System.Text;

namespace MelveBex.Utils
{
    public class PasswordEncryptUtils
    {
        internal const int C1 = 21469;

        internal const int C2 = 12347;

        internal const int KeyWord = 26493;

        private static string Encrypt(string src)
        {
            int keyWord = KeyWord;
            char[] cc = new char[src.Length];
            for (int i = 0; i < src.Length; i++)
            {
                cc[i] = (char)((byte)src[i] ^ (keyWord >> 8));
                // The key advances from the output char, and % 65536 keeps it within 16 bits;
                // Decrypt advances from its input, which is the same ciphertext, so both produce
                // the same key sequence. Each char is cut to its low byte first.
                keyWord = (((cc[i] + keyWord) * C1) + C2) % 65536;
            }
            return new string(cc);
        }

        private static string Decrypt(string src)
        {
            int keyWord = KeyWord;
            char[] cc = new char[src.Length];
            for (int i = 0; i < src.Length; i++)
            {
                cc[i] = (char)((byte)src[i] ^ (keyWord >> 8));
                keyWord = (((src[i] + keyWord) * C1) + C2) % 65536;
            }
            return new string(cc);
        }


        public static string PasswordEncrypt(string src)
        {
            int len = src.Length;
            char[] c = new char[len];
            for (int i = 0; i < len; i++)
                c[i] = src[len - i - 1];

            string encryptString = Encrypt(new string(c));

            StringBuilder lableCode = new StringBuilder(128);
            for (int i = 0; i < len; i++)
                lableCode.Append(((byte)encryptString[i]).ToString("d3"));

            return lableCode.ToString();
        }


        public static string PasswordDecrypt(string src)
        {
            int len = src.Length;
            // Input whose length is not a positive multiple of 3, or that has a group int.Parse
            // rejects, gives an empty string.
            if (len > 0 && 0 == len % 3)
            {
                len /= 3;

                try
                {
                    char[] c = new char[len];
                    for (int i = 0; i < len; i++)
                    {
                        c[i] = (char)(int.Parse(src.Substring(i * 3, 3)));
                    }

                    string passwd = Decrypt(new string(c));

                    c = new char[len];
                    for (int i = 0; i < len; i++)
                    {
                        c[i] = passwd[len - i - 1];
                    }

                    return new string(c);
                }
                catch
                {
                    return string.Empty;
                }
            }

            return string.Empty;
        }
    }
}
