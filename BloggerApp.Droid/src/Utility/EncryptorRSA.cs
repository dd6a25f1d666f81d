/*
 * Generates RSA key pairs as XML strings and encrypts or decrypts UTF-8 text with OAEP-SHA1
 * padding, so text encrypted with a pair's public key comes back only through its private key.
 * Each call creates and disposes its own RSA instance, and no key state is kept between calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using BloggerApp.Core;

namespace BloggerApp.Droid.Utility
{
	/// <summary>
	/// RSA on .NET's implementation: keys travel as XML strings, cipher text as Base64.
	/// </summary>
	public static class EncryptorRSA
	{
		public static EncryptorRSAKeys GenerateKeys(int keySize)
		{
			using (var rsa = RSA.Create(keySize))
			{
				return new EncryptorRSAKeys
				{
					PublicKey = rsa.ToXmlString(false),
					PrivateKey = rsa.ToXmlString(true)
				};
			}
		}

		public static string EncryptText(string text, string publicKey)
		{
			using (var rsa = RSA.Create())
			{
				rsa.FromXmlString(publicKey);
				// OAEP-SHA1 limits the plaintext to keySize/8 minus 42 bytes, so a 2048-bit key
				// takes at most 214 UTF-8 bytes and longer text makes Encrypt throw.
				return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), RSAEncryptionPadding.OaepSHA1));
			}
		}

		public static string DecryptText(string text, string privateKey)
		{
			using (var rsa = RSA.Create())
			{
				rsa.FromXmlString(privateKey);
				return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), RSAEncryptionPadding.OaepSHA1));
			}
		}
	}
}
