using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES with a fixed key and IV, so the same text always gives the same Base64.
/// </summary>
public static class Encrypter {
	static readonly byte[] key = Encoding.UTF8.GetBytes("g7Rk2pW9xQm4Lt8v");
	static readonly byte[] iv = Encoding.UTF8.GetBytes("Zc5Nh1Yb3Fs6Jd0a");
	public static string fEncrypt(string text)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = key;
			return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv));
		}
	}
}
