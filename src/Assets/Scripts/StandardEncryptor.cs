/*
 * Encrypt returns Base64 of a fresh random 16-byte IV followed by AES-CBC ciphertext under a key
 * hashed from a fixed phrase. Decrypt splits the first 16 bytes back off as the IV, so it decodes
 * only strings made by Encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

// Encrypts the scores kept in PlayerPrefs (AES, Base64 text), so that they cannot be edited by hand.
public class StandardEncryptor
{
	static readonly byte[] Key = SHA256.HashData (Encoding.UTF8.GetBytes ("Brwanjeya.Scores"));

	public string Encrypt (string plainText)
	{
		using (Aes aes = Aes.Create ()) {
			aes.Key = Key;
			byte[] cipher = aes.EncryptCbc (Encoding.UTF8.GetBytes (plainText), aes.IV);
			byte[] all = new byte[aes.IV.Length + cipher.Length];
			aes.IV.CopyTo (all, 0);
			cipher.CopyTo (all, aes.IV.Length);
			return Convert.ToBase64String (all);
		}
	}

	public string Decrypt (string cipherText)
	{
		byte[] all = Convert.FromBase64String (cipherText);
		using (Aes aes = Aes.Create ()) {
			aes.Key = Key;
			byte[] iv = new byte[16];
			// Input shorter than 16 bytes makes Array.Copy throw.
			Array.Copy (all, iv, 16);
			return Encoding.UTF8.GetString (aes.DecryptCbc (new ArraySegment<byte> (all, 16, all.Length - 16).ToArray (), iv));
		}
	}
}
