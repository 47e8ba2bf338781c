/// <summary>
/// Holds fixed string settings: two signing keys and the Base64 RSA public key that CryptoUtils.RSA
/// parses and encrypts with.
/// </summary>
public class KeyUtils
{
    public static readonly string SignKey = "YOUR_SIGN_KEY";         //签名密钥
    public static readonly string RSAPublicKey = "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCfRTdcPIH10gT9f31rQuIInLwe7fl2dtEJ93gTmjE9c2H+kLVENWgECiJVQ5sonQNfwToMKdO0b3Olf4pgBKeLThraz/L3nYJYlbqjHC3jTjUnZc0luumpXGsox62+PuSGBlfb8zJO6hix4GV/vhyQVCpG9aYqgE7zyTRZYX9byQIDAQAB";         //rsa公钥
    public static readonly string RechargeOrderSignKey = "YOUR_RECHARGE_ORDER_SIGN_KEY";         //签名密钥
}
