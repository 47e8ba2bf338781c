/*
 * Computes an uppercase-hex MD5 digest of a string, and encrypts text with RSA under the public
 * key held in KeyUtils. RSA first turns that Base64 key into bytes and passes them to
 * DecodeX509PublicKey. That method walks the structure byte by byte, checks a fixed 15-byte block
 * with CompareBytearrays, and pulls out the modulus and exponent to import into an
 * RSACryptoServiceProvider. Any structural mismatch or read exception in the parser yields null
 * instead of a key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;



public class CryptoUtils
{
    /// <summary>
    /// Hashes the bytes of input under Encoding.Default, so the same text can give different
    /// digests on platforms whose default encoding differs. The result is always 32 uppercase hex
    /// characters, two per digest byte; for example, byte 0x0A becomes "0A".
    /// </summary>
    public static string getMD5(string input)
    {
        MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
        byte[] array = mD5CryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes(input));
        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0; i < array.Length; i++)
        {
            stringBuilder.Append(array[i].ToString("X2"));
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Encodes input as ASCII, so any character outside that range becomes '?'. It then encrypts
    /// with PKCS#1 v1.5 padding, which the false argument selects over OAEP, and returns the
    /// ciphertext as Base64.
    /// </summary>
    public static string RSA(string input)
    {
        RSACryptoServiceProvider publickey = DecodeX509PublicKey(Convert.FromBase64String(KeyUtils.RSAPublicKey));
        return Convert.ToBase64String(publickey.Encrypt(Encoding.ASCII.GetBytes(input), false));
    }


    /// <summary>
    /// Returns true only when both arrays have the same length and equal bytes at every index; two
    /// empty arrays compare equal.
    /// </summary>
    private static bool CompareBytearrays(byte[] a, byte[] b)
    {
        if (a.Length != b.Length)
        {
            return false;
        }
        int num = 0;
        byte[] array = a;
        foreach (byte b2 in array)
        {
            if (b2 != b[num])
            {
                return false;
            }
            num++;
        }
        return true;
    }

    /// <summary>
    /// Returns null rather than throwing when a header, the fixed 15-byte block, the zero byte or
    /// the exponent tag differs from what is expected. It also returns null when a single-value
    /// read runs past the end of the data.
    /// </summary>
    public static RSACryptoServiceProvider DecodeX509PublicKey(byte[] x509key)
    {
        // Fixed block that the 15 bytes after the first header must match exactly.
        byte[] array = new byte[]
        {
            48,
            13,
            6,
            9,
            42,
            134,
            72,
            134,
            247,
            13,
            1,
            1,
            1,
            5,
            0
        };
        byte[] array2 = new byte[15];
        MemoryStream memoryStream = new MemoryStream(x509key);
        BinaryReader binaryReader = new BinaryReader(memoryStream);
        try
        {
            // Each two-byte header has two accepted values: one is followed by one skipped byte,
            // the other by two. Any other value ends parsing with null, and the same pattern
            // repeats for the next two headers.
            ushort num = binaryReader.ReadUInt16();
            if (num == 33072)
            {
                binaryReader.ReadByte();
            }
            else
            {
                if (num != 33328)
                {
                    return null;
                }
                binaryReader.ReadInt16();
            }
            array2 = binaryReader.ReadBytes(15);
            if (!CryptoUtils.CompareBytearrays(array2, array))
            {
                return null;
            }
            num = binaryReader.ReadUInt16();
            if (num == 33027)
            {
                binaryReader.ReadByte();
            }
            else
            {
                if (num != 33283)
                {
                    return null;
                }
                binaryReader.ReadInt16();
            }
            // The byte after the second header must be zero, otherwise the key is rejected.
            byte b2 = binaryReader.ReadByte();
            if (b2 != 0)
            {
                return null;
            }
            num = binaryReader.ReadUInt16();
            if (num == 33072)
            {
                binaryReader.ReadByte();
            }
            else
            {
                if (num != 33328)
                {
                    return null;
                }
                binaryReader.ReadInt16();
            }
            // The modulus length follows as one byte or, for the second accepted header value, as
            // two bytes read high then low.
            num = binaryReader.ReadUInt16();
            byte lowByte = 0;
            byte highByte = 0;
            if (num == 33026)
            {
                lowByte = binaryReader.ReadByte();
            }
            else
            {
                if (num != 33282)
                {
                    return null;
                }
                highByte = binaryReader.ReadByte();
                lowByte = binaryReader.ReadByte();
            }
            byte[] array3 = new byte[]
            {
                lowByte,
                highByte,
                0,
                0
            };
            // On a little-endian platform this rebuilds the length from the two bytes; for
            // example, high 0x01 and low 0x01 give 257.
            int num2 = BitConverter.ToInt32(array3, 0);
            // Peeks one byte and rewinds. A leading zero is consumed and dropped from the length,
            // so a 129-byte integer starting with zero yields a 128-byte modulus.
            byte b3 = binaryReader.ReadByte();
            binaryReader.BaseStream.Seek(-1L, SeekOrigin.Current);
            if (b3 == 0)
            {
                binaryReader.ReadByte();
                num2--;
            }
            byte[] array4 = binaryReader.ReadBytes(num2);
            // The exponent must start with tag byte 2, and its length is taken from a single byte.
            byte b = binaryReader.ReadByte();
            if (b != 2)
            {
                return null;
            }
            int num3 = (int)binaryReader.ReadByte();
            byte[] array5 = binaryReader.ReadBytes(num3);
            RSACryptoServiceProvider rsacryptoServiceProvider = new RSACryptoServiceProvider();
            RSAParameters parameters = new RSAParameters
            {
                Modulus = array4,
                Exponent = array5
            };
            rsacryptoServiceProvider.ImportParameters(parameters);
            return rsacryptoServiceProvider;
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            // Closing the reader also closes the MemoryStream, on every path including the early
            // null returns.
            binaryReader.Close();
        }
    }
}
