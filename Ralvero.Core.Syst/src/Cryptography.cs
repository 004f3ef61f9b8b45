/*
 * Encrypts and decrypts strings with Rijndael in CBC mode and carries the ciphertext as Base64
 * text. An instance holds a 16-byte key and IV, which the parameterless constructor sets or the
 * two-argument constructor copies from the caller, and the static helpers create a parameterless
 * instance on every call. Encrypt writes UTF-8 text through a CryptoStream, and Decrypt reads the
 * bytes back and decodes them as UTF-8. Neither method throws: both return null on failure and ""
 * for empty input.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Ralvero.Core.Syst
{
    public class Cryptography
    {
        /// <summary>
        /// _key and _iv stay null when the constructor rejects the lengths, and _keyOk false makes
        /// Encrypt and Decrypt return null before these fields are used.
        /// </summary>
        private byte[] _key;
        private byte[] _iv;
        private bool _keyOk;

        // Méthode de cryptage générale dont le cryptage ne nécessite aucune information
        static public string EncryptString(string data)
        {
            Cryptography crypto = new Cryptography(); 

            //return the encrypted string
            return crypto.Encrypt(data);

            }

        /// <summary>
        /// Builds its instance through the same parameterless constructor as EncryptString, so each
        /// helper works on the other's output.
        /// </summary>
        static public string DecryptString(string data)
        {
            Cryptography crypto = new Cryptography();

            //return the decrypted string
            return crypto.Decrypt(data);

        }
        #region Constructors
        /// <summary>
        ///  Cryptography class return standard key  
        /// </summary>
        public Cryptography()
        {
            // Both arrays are 16 bytes, the length the two-argument constructor requires. A
            // 16-byte key selects 128-bit Rijndael.
            _key = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            _iv = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            _keyOk = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">active key</param>
        /// <param name="iv">dependance vector</param>
        public Cryptography(byte[] key, byte[] iv)
        {
            // Any other length leaves _keyOk false. A null key or iv throws here, since this
            // constructor catches nothing.
            if ((key.Length != 16) || (iv.Length != 16))
            {
                _keyOk = false;
                return;
            }

            // The bytes are copied, so later changes to the caller's arrays do not alter this
            // instance.
            _key = new byte[key.Length];
            for(int i=0; i < _key.Length; i++)
            {
                _key[i] = key[i];
            }
         
            _iv = new byte[iv.Length];
            for (int i = 0; i < _iv.Length; i++)
            {
                _iv[i] = iv[i];
            }

            _keyOk = true;
        }
        #endregion

        /// <summary>
        /// Encrypte a value througth active key
        /// </summary>
        /// <param name="data">value to encrypt</param>
        /// <returns>a crypted string else if an error occur return null</returns>
        public string Encrypt(string data)
        {
            try
            {
                // Empty input returns "" before the key check, so it succeeds even with a rejected
                // key. Null input throws on Length and is caught, returning null.
                if(data.Length == 0)
                {
                    return "";
                }
                if (_keyOk == false)
                    return null;

                // RijndaelManaged defaults to 128-bit blocks with PKCS7 padding. For example,
                // "hello" is 5 bytes, which pads to 16 bytes and gives 24 Base64 characters.
                Rijndael rijndael = new RijndaelManaged();
                rijndael.Mode = CipherMode.CBC;
                ICryptoTransform encryptor = rijndael.CreateEncryptor(_key, _iv);

                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

                // A StreamWriter built without an encoding writes UTF-8 with no byte-order mark,
                // which matches the UTF-8 decoding in Decrypt.
                StreamWriter sw = new StreamWriter(cs);
                sw.Write(data);
                sw.Flush();
                // FlushFinalBlock writes the padded last block. Reading ms before it would miss
                // that block.
                cs.FlushFinalBlock();
                sw.Flush();

                string retval = Convert.ToBase64String(ms.ToArray());

                sw.Close();
                ms.Close();
                cs.Close();

                return (retval);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Decrypt a crypted value through active key
        /// </summary>
        /// <param name="data">crypted value</param>
        /// <returns>decrypted value else if error occured it return a null value</returns>
        public string Decrypt(string data)
        {
            try
            {
                if (data.Length == 0)
                {
                    return "";
                }
                if (_keyOk == false)
                    return null;

                string crypted = data;

                Rijndael rijndael = new RijndaelManaged();
                rijndael.Mode = CipherMode.CBC;

                byte[] encrypted = new byte[crypted.Length];
                encrypted = Convert.FromBase64String(crypted);

                ICryptoTransform decryptor = rijndael.CreateDecryptor(_key, _iv);

                MemoryStream ms = new MemoryStream(encrypted);
                CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);

                // CBC plaintext is never longer than its ciphertext, so a buffer of
                // encrypted.Length bytes is large enough. Padding removal makes decryptedByteCount
                // smaller.
                byte[] decrypted = new byte[encrypted.Length];
                int decryptedByteCount = cs.Read(decrypted, 0, decrypted.Length);

                ms.Close();
                cs.Close();

                return Encoding.UTF8.GetString(decrypted, 0, decryptedByteCount);
            }
            catch
            {
                // Invalid Base64, a wrong key or IV, or bad padding all end here and return null.
                return null;
            }
        }
    } // End class 
}
