/*
 * Encrypts strings to bytes and decrypts bytes back to strings with AES through RijndaelManaged,
 * using a 128-bit block and CBC mode. Both methods take the IV from the caller's key, so the same
 * key must be passed to each.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace RemoteManagementMessage
{
    internal class Security
    {
    #region Public methods ---------------------------------------------------
        /// <summary>
        /// Method to encrypt.
        /// </summary>
        /// <param name="Key">Key used for encryption.</param>
        /// <param name="dataToEncrypt">Data to encrypt</param>
        /// <returns>Encrypted byte array. </returns>
        internal static byte[] Encrypt(byte[] Key, string dataToEncrypt)
        {
            // RijndaelManaged defaults to PKCS7 padding, so the output fills whole 16-byte blocks.
            // Assigning Key resets KeySize to the key's length, which must be 16, 24 or 32 bytes,
            // or the assignment throws.
            RijndaelManaged aes = new RijndaelManaged();
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Key = Key;
            aes.IV = Key.Take(aes.BlockSize / 8).ToArray();  // the key's first block.

            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // The text is UTF-8 encoded, and Decrypt decodes it the same way.
                    byte[] data = Encoding.UTF8.GetBytes(dataToEncrypt);
                    cryptoStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the padded last block, without which the output would
                    // lack its tail. Example: 5 bytes of text give 16 bytes of output, and exactly
                    // 16 bytes give 32.
                    cryptoStream.FlushFinalBlock();

                    cryptoStream.Close();
                    // MemoryStream.ToArray still works after the CryptoStream has closed the
                    // stream.
                    return (memoryStream.ToArray());
                }
            }
        }

        /// <summary>
        /// Method to decrypt.
        /// </summary>
        /// <param name="Key">Key used for decryption.</param>
        /// <param name="encryptedData">Data to decrypt.</param>
        /// <returns>Decrypted data as string.</returns>
        internal static string Decrypt(byte[] Key, byte[] encryptedData)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Key = Key;
            aes.IV = Key.Take(aes.BlockSize / 8).ToArray();  // the key's first block.

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Decryption runs in write mode: ciphertext goes in and plain text collects in
                // memoryStream.
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(encryptedData, 0, encryptedData.Length);
                    cryptoStream.Flush();
                    // Closing finishes the last block and strips the padding; a wrong key or
                    // damaged data usually throws CryptographicException here.
                    cryptoStream.Close();

                    byte[] data = memoryStream.ToArray();
                    // The bytes are decoded as UTF-8 to match Encrypt.
                    return (Encoding.UTF8.GetString(data, 0, data.Length));
                }
            }
        }
    #endregion
    }
}
