/*
 * Loads two embedded resources into byte tables the first time each table type is used: one holds
 * numeric constants and raw blocks, the other holds UTF-16 strings. Both go through
 * ResourceDecryptor, which skips a three-byte header and, when a flag bit is set, DES-decrypts the
 * rest with a key from the stream or from the assembly's public key token. Callers then read
 * values by byte offset: ConstantTable through BitConverter or a length-prefixed block copy,
 * StringTable through a length-prefixed string. Decryption runs under a lock because it writes
 * into one shared MemoryStream. DeploymentExtension separately reads DeploymentAttribute data from
 * the field named after a value.
 */
using System;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Security.Cryptography;
using Braneza.Thalia.CYSAFEN;
using Braneza.Thalia.Globalization;

namespace Braneza.Thalia.CYSAFEN
{
    public static class DeploymentExtension
    {
        /// <summary>
        /// Looks up the public field on the value's runtime type whose name equals the value's
        /// ToString text and returns the Value of the first DeploymentAttribute on it, searching
        /// inherited attributes too; no attribute gives false.
        /// </summary>
        public static bool GetDeploymentAttributeValue(this IWNs str)
        {
            object[] objAttrs;
            try
            {
                // GetField returns null when no field has that name, so the NullReferenceException
                // lands in the catch below and such values also read as false.
                objAttrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(DeploymentAttribute), true);
                if (objAttrs.Length > 0)
                    return ((DeploymentAttribute[])objAttrs)[0].Value;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same field lookup as above but returns the attribute's LanguageList; a missing attribute
        /// or any exception gives an empty array rather than null, so callers can iterate the
        /// result directly.
        /// </summary>
        public static Languages[] GetDeploymentAttributeLanguageList(this IWNs str)
        {
            object[] objAttrs;

            try
            {
                objAttrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(DeploymentAttribute), true);

                if (objAttrs.Length > 0)
                    return ((DeploymentAttribute[])objAttrs)[0].LanguageList;
                else
                    return new Languages[0];
            }
            catch (Exception)
            {
                return new Languages[0];
            }
        }
    }
}
namespace Thalia
{
    sealed class StringAttributeArrayCast { internal static StringAttribute[] Invoke(object value) => (StringAttribute[])value; }
    sealed class ByteArrayLength { internal static nuint Invoke(byte[] value) => (nuint)value.Length; }
    sealed class TwoStringConcat { internal static string Invoke(string first, string second) => first + second; }
    sealed class TranslateAttributeHandle { internal static System.RuntimeTypeHandle Invoke() => typeof(TranslateAttribute).TypeHandle; }
    sealed class DeploymentAttributeHandle { internal static System.RuntimeTypeHandle Invoke() => typeof(DeploymentAttribute).TypeHandle; }
    sealed class TranslateAttributeArrayCast { internal static TranslateAttribute[] Invoke(object value) => (TranslateAttribute[])value; }
    sealed class StringArrayConcat { internal static string Invoke(string[] values) => System.String.Concat(values); }
    sealed class StringAttributeHandle { internal static System.RuntimeTypeHandle Invoke() => typeof(StringAttribute).TypeHandle; }
    /// <summary>
    /// Uses as, so a non-string argument yields null instead of throwing.
    /// </summary>
    sealed class StringCast { internal static string Invoke(object value) => value as string; }
    sealed class LanguagesHandle { internal static System.RuntimeTypeHandle Invoke() => typeof(Languages).TypeHandle; }
    /// <summary>
    /// Holds one decrypted resource as a flat byte array that callers index by byte offset.
    /// </summary>
    internal class ConstantTable
    {
        internal static readonly byte[] data;

        internal readonly int offset;

        static ConstantTable()
        {
            if (data == null)
            {
                // The resource name is kept base64-encoded and turned back into a UTF-8 string
                // before the manifest lookup.
                string text = "VGhhbGlhJQ==";
                byte[] array = System.Convert.FromBase64String(text);
                text = System.Text.Encoding.UTF8.GetString(array, 0, array.Length);
                Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
                // The decrypted bytes stay in data for the life of the process, and every getter
                // below reads from this array.
                ConstantTable.data = ResourceDecryptor.Load(97L, manifestResourceStream);
            }
        }

        /// <summary>
        /// Reads four bytes starting at the byte offset in the machine's byte order; BitConverter
        /// throws if fewer than four bytes remain.
        /// </summary>
        internal static int GetInt32(int offset)
        {
            return System.BitConverter.ToInt32(ConstantTable.data, offset);
        }

        internal static long GetInt64(int offset)
        {
            return System.BitConverter.ToInt64(ConstantTable.data, offset);
        }

        internal static float GetSingle(int offset)
        {
            return System.BitConverter.ToSingle(ConstantTable.data, offset);
        }

        internal static double GetDouble(int offset)
        {
            return System.BitConverter.ToDouble(ConstantTable.data, offset);
        }

        /// <summary>
        /// Reads a length prefix, then copies that many bytes. If the top bit of the first byte is
        /// clear, that byte is the length (0–127). If the pattern is 10, the low 6 bits plus the
        /// next byte form the length. If it is 11, the low 6 bits plus three more bytes form the
        /// length. Example: 0x81 0x02 gives (0x01 &lt;&lt; 8) | 0x02 = 258, with the data starting
        /// two bytes later.
        /// </summary>
        internal static void CopyBlock(System.Array destination, int offset)
        {
            int num = 0;
            if ((ConstantTable.data[offset] & 128) == 0)
            {
                num = (int)ConstantTable.data[offset];
                offset++;
            }
            else
            {
                if ((ConstantTable.data[offset] & 64) == 0)
                {
                    num = (int)((ConstantTable.data[offset] & 127) << 8);
                    num |= (int)ConstantTable.data[offset + 1];
                    offset += 2;
                }
                else
                {
                    num = (int)((ConstantTable.data[offset] & 63) << 24);
                    num |= (int)ConstantTable.data[offset + 1] << 16;
                    num |= (int)ConstantTable.data[offset + 2] << 8;
                    num |= (int)ConstantTable.data[offset + 3];
                    offset += 4;
                }
            }
            // A zero length leaves destination untouched.
            if (num < 1)
            {
                return;
            }
            // Copies num bytes into destination starting at its first byte; Buffer.BlockCopy needs
            // a primitive-element array with room for num bytes.
            System.Buffer.BlockCopy(ConstantTable.data, offset, destination, 0, num);
        }
    }

    internal class StringTable
    {
        internal static readonly byte[] data;

        static StringTable()
        {
            if (data == null)
            {
                string text = "VGhhbGlhJA==";
                byte[] array = System.Convert.FromBase64String(text);
                text = System.Text.Encoding.UTF8.GetString(array, 0, array.Length);
                Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
                StringTable.data = ResourceDecryptor.Load(97L, manifestResourceStream);
            }
        }

        /// <summary>
        /// Uses the same 1-, 2- or 4-byte length prefix as CopyBlock, but num counts bytes of
        /// UTF-16 text, so prefix 0x06 followed by six bytes decodes to a three-character string.
        /// </summary>
        internal static string GetString(int offset)
        {
            int num = 0;
            if ((StringTable.data[offset] & 128) == 0)
            {
                num = (int)StringTable.data[offset];
                offset++;
            }
            else
            {
                if ((StringTable.data[offset] & 64) == 0)
                {
                    num = (int)((StringTable.data[offset] & 127) << 8);
                    num |= (int)StringTable.data[offset + 1];
                    offset += 2;
                }
                else
                {
                    num = (int)((StringTable.data[offset] & 63) << 24);
                    num |= (int)StringTable.data[offset + 1] << 16;
                    num |= (int)StringTable.data[offset + 2] << 8;
                    num |= (int)StringTable.data[offset + 3];
                    offset += 4;
                }
            }
            if (num < 1)
            {
                return string.Empty;
            }
            string text = System.Text.Encoding.Unicode.GetString(StringTable.data, offset, num);
            // Interning makes repeated reads of the same offset return one shared instance.
            return string.Intern(text);
        }
    }
}
namespace Thalia
{
    internal class ResourceDecryptor
    {
        /// <summary>
        /// Lock object for Decrypt, needed because every decryption writes into the shared
        /// outputStream.
        /// </summary>
        private static readonly object syncRoot;

        /// <summary>
        /// int.MaxValue here means "size the output from the input length" in DecryptCore.
        /// </summary>
        private static readonly int capacity;

        private static readonly int minimumCapacity;

        private static readonly MemoryStream outputStream;

        private static readonly MemoryStream spareStream;

        private static readonly byte state;

        /// <summary>
        /// Both streams end up as fresh empty MemoryStreams; the earlier assignments are
        /// overwritten.
        /// </summary>
        static ResourceDecryptor()
        {
            ResourceDecryptor.outputStream = AspectDesigner.uriInitialized;
            ResourceDecryptor.spareStream = AspectDesigner.uriInitialized;
            ResourceDecryptor.capacity = int.MaxValue;
            ResourceDecryptor.minimumCapacity = int.MinValue;
            ResourceDecryptor.outputStream = new MemoryStream(0);
            ResourceDecryptor.spareStream = new MemoryStream(0);
            ResourceDecryptor.syncRoot = new object();
        }

        /// <summary>
        /// Returns the simple name before the first comma, e.g. "Foo, Culture=neutral" gives "Foo";
        /// a name without a comma is returned whole.
        /// </summary>
        private static string GetAssemblyName(Assembly assembly)
        {
            string text = assembly.FullName;
            int num = text.IndexOf(',');
            if (num >= 0)
            {
                text = text.Substring(0, num);
            }
            return text;
        }

        /// <summary>
        /// Extracts the 16-hex-digit public key token from the assembly's full name as eight bytes
        /// in written order, or null if parsing fails.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            string text;
            int num;
            string s;
            long num2;
            byte[] result;
            try
            {
                text = assembly.FullName;
                num = text.IndexOf("PublicKeyToken=");
                if (num < 0)
                {
                    num = text.IndexOf("publickeytoken=");
                }
                if (num < 0)
                {
                    return DiskAttribute.uriInitialized;
                }
                // 15 is the length of "PublicKeyToken=", so num now points at the token's first
                // character.
                num += 15;
                // An unsigned assembly shows "null" here, which is caught by its first letter.
                if (text[num] == 'n' || text[num] == 'N')
                {
                    return DiskAttribute.uriInitialized;
                }
                // Example: "0123456789abcdef" parses to 0x0123456789ABCDEF; GetBytes gives it low
                // byte first on little-endian machines, and the reverse yields 01 23 45 67 89 AB
                // CD EF.
                s = text.Substring(num, 16);
                num2 = long.Parse(s, NumberStyles.HexNumber);
                byte[] bytes = BitConverter.GetBytes(num2);
                Array.Reverse(bytes);
                result = bytes;
            }
            catch
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Serializes DecryptCore calls. ToArray copies the shared buffer, so the returned array is
        /// independent of later calls.
        /// </summary>
        internal static byte[] Decrypt(Stream input)
        {
            lock (ResourceDecryptor.syncRoot)
            {
                return ResourceDecryptor.DecryptCore(97L, input);
            }
        }

        /// <summary>
        /// Every table loads through here, which routes to Decrypt and its lock.
        /// </summary>
        internal static byte[] Load(long seed, Stream input)
        {
            return ResourceDecryptor.Decrypt(input);
        }

        internal static byte[] DecryptCore(long seed, Stream input)
        {
            Stream stream = input;
            MemoryStream memoryStream = AspectDesigner.uriInitialized;
            ushort num = (ushort)input.ReadByte();
            // The first header byte is stored bit-inverted; complementing it recovers the flag
            // bits.
            num = (ushort)~num;
            int num2;
            // Skips the next two header bytes, so any payload begins at stream position 3.
            for (int i = 1; i < 3; i++)
            {
                num2 = input.ReadByte();
            }
            // Flag bit 2 marks the payload as DES-encrypted, preceded by an 8-byte IV and an
            // 8-byte key.
            if ((num & 2) != 0)
            {
                DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
                byte[] array = new byte[8];
                num2 = input.Read(array, 0, 8);
                dESCryptoServiceProvider.IV = array;
                byte[] array2 = new byte[8];
                num2 = input.Read(array2, 0, 8);
                // An all-zero key in the stream means "use the executing assembly's public key
                // token as the key".
                bool flag = true;
                byte[] array3 = array2;
                for (int j = 0; j < array3.Length; j++)
                {
                    byte b = array3[j];
                    if (b != 0)
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    array2 = ResourceDecryptor.GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }
                dESCryptoServiceProvider.Key = array2;
                if (ResourceDecryptor.outputStream == null)
                {
                    if (ResourceDecryptor.capacity == 2147483647)
                    {
                        ResourceDecryptor.outputStream.Capacity = (int)input.Length;
                    }
                    else
                    {
                        ResourceDecryptor.outputStream.Capacity = ResourceDecryptor.capacity;
                    }
                }
                // Writing restarts at the start of the shared stream for each call.
                ResourceDecryptor.outputStream.Position = 0L;
                ICryptoTransform cryptoTransform = dESCryptoServiceProvider.CreateDecryptor();
                int inputBlockSize = cryptoTransform.InputBlockSize;
                int outputBlockSize = cryptoTransform.OutputBlockSize;
                byte[] array4 = new byte[cryptoTransform.OutputBlockSize];
                byte[] src = new byte[cryptoTransform.InputBlockSize];
                int num3 = (int)input.Position;
                // The loop stops while at least one byte is still unread, so TransformFinalBlock
                // always gets the last 1 to 8 bytes and can strip padding. Example: length 43,
                // position 19 after the header, IV and key: blocks are read at 19 and 27, then 35
                // + 8 is not below 43, so the final call gets bytes 35–42.
                while (num3 + inputBlockSize < input.Length)
                {
                    num2 = input.Read(src, 0, inputBlockSize);
                    int num4 = cryptoTransform.TransformBlock(src, 0, inputBlockSize, array4, 0);
                    ResourceDecryptor.outputStream.Write(array4, 0, num4);
                    num3 += inputBlockSize;
                }
                num2 = input.Read(src, 0, (int)(input.Length - (long)num3));
                // The final transform returns the last plaintext bytes with the padding removed.
                byte[] array5 = cryptoTransform.TransformFinalBlock(src, 0, (int)(input.Length - (long)num3));
                ResourceDecryptor.outputStream.Write(array5, 0, (int)array5.Length);
                stream = ResourceDecryptor.outputStream;
                stream.Position = 0L;
                memoryStream = ResourceDecryptor.outputStream;
            }
            // Encrypted input returns the decrypted buffer. Otherwise, when memoryStream is still
            // null, everything after the header is returned as read.
            if (memoryStream != null)
            {
                return memoryStream.ToArray();
            }
            byte[] array6 = new byte[input.Length - input.Position];
            num2 = input.Read(array6, 0, (int)array6.Length);
            return array6;
        }
    }
}
