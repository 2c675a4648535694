/*
 * Encrypts and decrypts strings with Rijndael, deriving both the key and the IV from a password
 * and a fixed salt. Because of this, the same password always yields the same key and IV, and no
 * IV has to be stored with the Base64 output.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Melviren.Mobile.Android
{
	static class Crypto
	{
		//deriving key and iv from pass phrase
		static readonly byte[] salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
		public static string EncryptionPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";

		internal static string Encrypt(string textToEncrypt, string encryptionPassword)
		{
			var rijndaelManaged = GetAlgorithm(encryptionPassword);
			// Null or empty input gives an empty string, and nothing is encrypted.
			if (textToEncrypt == null || textToEncrypt == "")
				return "";

			byte[] encryptedBytes;
			using (var encryptor = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV))
			{
				encryptedBytes = InMemoryCrypt(Encoding.UTF8.GetBytes(textToEncrypt), encryptor);
			}
			return Convert.ToBase64String(encryptedBytes);
		}

		internal static string Decrypt(string encryptedText, string encryptionPassword)
		{
			try
			{
				var rijndaelManaged = GetAlgorithm(encryptionPassword);

				if (encryptedText == null || encryptedText == "")
					return "";
				byte[] plainBytes;
				using (var decryptor = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV))
				{
					plainBytes = InMemoryCrypt(Convert.FromBase64String(encryptedText), decryptor);
				}
				return Encoding.UTF8.GetString(plainBytes);
			}
			catch
			{
				// Any failure, such as text that is not Base64 or was encrypted with another
				// password, returns the input unchanged instead of throwing.
				return encryptedText;
			}
		}

		static byte[] InMemoryCrypt(byte[] data, ICryptoTransform transform)
		{
			MemoryStream memory = new MemoryStream();
			// Disposing the CryptoStream writes the final padded block into memory, so ToArray
			// must come after the using block.
			using (Stream stream = new CryptoStream(memory, transform, CryptoStreamMode.Write))
			{
				stream.Write(data, 0, data.Length);
			}
			return memory.ToArray();
		}

		private static RijndaelManaged GetAlgorithm(string encryptionPassword)
		{
			var key = new Rfc2898DeriveBytes(encryptionPassword, salt);
			var algorithm = new RijndaelManaged();
			int bytesForKey = algorithm.KeySize / 8;
			int bytesForIV = algorithm.BlockSize / 8;
			// Key bytes are drawn before IV bytes from the same derivation stream. With the
			// default 256-bit key and 128-bit block that is 32 bytes, then 16. Swapping the order
			// would change both values.
			algorithm.Key = key.GetBytes(bytesForKey);
			algorithm.IV = key.GetBytes(bytesForIV);
			return algorithm;
		}
	}
}
