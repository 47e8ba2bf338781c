/*
 * Checks three parts of CryptoUtils: its MD5 text form, its decoding of SubjectPublicKeyInfo
 * public keys, and its RSA helper.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

public class CryptoUtilsTests
{
    [Fact]
    public void Md5IsUppercaseHex()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CryptoUtils.getMD5("abc"));
    }

    [Fact]
    public void DecodedPublicKeyEncryptsForItsPrivateKey()
    {
        using var rsa = System.Security.Cryptography.RSA.Create(1024);
        var pub = CryptoUtils.DecodeX509PublicKey(rsa.ExportSubjectPublicKeyInfo());
        // false selects PKCS#1 v1.5 padding in the Encrypt(byte[], bool) overload, which matches
        // the Pkcs1 decryption below.
        byte[] secret = pub.Encrypt(Encoding.ASCII.GetBytes("order=42"), false);
        Assert.Equal("order=42", Encoding.ASCII.GetString(rsa.Decrypt(secret, RSAEncryptionPadding.Pkcs1)));
    }

    [Fact]
    public void RsaUsesTheEmbeddedKeyAndRejectsOtherHeaders()
    {
        // An RSA ciphertext is as long as the key's modulus, so 128 bytes means a 1024-bit key.
        Assert.Equal(128, Convert.FromBase64String(CryptoUtils.RSA("uid=7")).Length);
        Assert.Null(CryptoUtils.DecodeX509PublicKey(new byte[] { 1, 2, 3, 4 }));
    }
}
