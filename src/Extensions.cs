/*
 * Adds string extensions that RSA-encrypt UTF-8 text to Base64 and decrypt it back, opening the
 * key pair in the named container on each call, so both directions need the same key name.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
	public static class Extensions
	{
		public static string EncryptRSA(this string text, string key)
		{
			// Null or empty text gives empty before any key is opened.
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			using (RSACryptoServiceProvider rsa = OpenKey(key))
			{
				// Passing true selects OAEP padding, so repeated calls on the same text give
				// different ciphertexts.
				return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
			}
		}

		public static string DecryptRSA(this string text, string key)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			using (RSACryptoServiceProvider rsa = OpenKey(key))
			{
				return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
			}
		}

		// The key pair lives in the key container named by key, so it outlasts the program.
		private static RSACryptoServiceProvider OpenKey(string key)
		{
			return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
		}
	}
}
