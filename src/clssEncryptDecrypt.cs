/*
 * Turns a string into Base64 text by encrypting it with Rijndael under the key and IV fields, and
 * DecryptIt turns such text back into the string. Both methods read the same two fields, so a
 * round trip only works with matching values.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

namespace DesApplication
{
    public class clssEncryptDecrypt
    {
        /// <summary>
        /// Sixteen ASCII characters give 16 bytes, which is a 128-bit key. The IV must also be 16
        /// bytes to match Rijndael's default 128-bit block.
        /// </summary>
        private byte[] key = ASCIIEncoding.ASCII.GetBytes("0123456789ABCDEF"); //16 caracteres exactos
        private byte[] IV = ASCIIEncoding.ASCII.GetBytes("0123456789ABCDEF"); //16 caracteres exactos

        public string EncryptIt(string s)
        {
            string str;
            RijndaelManaged rijndael = new RijndaelManaged();

            using (var msEncrypt = new MemoryStream())
            {

                using (var encryptor = rijndael.CreateEncryptor(key, IV))
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(s);
                        }
                    }
                }

                // The stream is read only after the StreamWriter and CryptoStream are disposed,
                // because disposing them writes the final padded block. An empty input still
                // yields one 16-byte block, which is 24 Base64 characters.
                str = Convert.ToBase64String(msEncrypt.ToArray());
            }

            rijndael.Clear();
            return str;
        }

        public string DecryptIt(string s)
        {
            string str;
            RijndaelManaged rijndael = new RijndaelManaged();

            // Text that is not valid Base64 throws FormatException here, before any decryption
            // happens.
            using (var msDecrypt = new MemoryStream(Convert.FromBase64String(s)))
            {

                using (var decryptor = rijndael.CreateDecryptor(key, IV))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            str = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            rijndael.Clear();
            return str;
        }
    }
}
