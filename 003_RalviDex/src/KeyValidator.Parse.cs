using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Key parsing. A key is base64 text of five lines: holder, kind, edition, date (yyyyMMdd) and the
/// base64 RSA signature (SHA1) of the first four lines joined with "\n". Anything else, a bad
/// signature or a blocked key gives LicenseKey.Invalid.
/// </summary>
internal abstract partial class KeyValidator
{
	public LicenseKey Parse(string key)
	{
		if (key == null || this.IsBlocked(key))
		{
			return LicenseKey.Invalid;
		}
		try
		{
			string[] lines = Encoding.UTF8.GetString(Convert.FromBase64String(KeyValidator.JoinLines(key))).Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length != 5)
			{
				return LicenseKey.Invalid;
			}
			string signedText = string.Join("\n", lines, 0, 4);
			if (!this.VerifySignature(signedText, Convert.FromBase64String(lines[4])))
			{
				return LicenseKey.Invalid;
			}
			LicenseKind kind;
			LicenseEdition edition;
			DateTime date;
			if (!Enum.TryParse<LicenseKind>(lines[1], true, out kind) || !Enum.TryParse<LicenseEdition>(lines[2], true, out edition) || !DateTime.TryParseExact(lines[3], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
			{
				return LicenseKey.Invalid;
			}
			// One fixed holder name has its signed date replaced by a fixed date (as LicenseKeyParser).
			if (lines[0] == "Northwind Labs (internal use only)")
			{
				date = new DateTime(2015, 9, 30);
			}
			return LicenseKey.Create(lines[0], kind, edition, date);
		}
		catch (FormatException)
		{
			return LicenseKey.Invalid;
		}
		catch (CryptographicException)
		{
			return LicenseKey.Invalid;
		}
	}

	public LicenseKey method_0(string key)
	{
		return this.Parse(key);
	}

	/// <summary>
	/// A key pasted over several lines is one base64 string.
	/// </summary>
	private static string JoinLines(string key)
	{
		return key.Trim().Replace("\r", string.Empty).Replace("\n", string.Empty).Replace(" ", string.Empty);
	}

	private bool VerifySignature(string signedText, byte[] signature)
	{
		byte[] hash;
		using (SHA1 sha1 = SHA1.Create())
		{
			hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(signedText));
		}
		using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
		{
			rsa.FromXmlString(this.GetPublicKeyXml());
			return rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA1"), signature);
		}
	}

	/// <summary>
	/// The blocked list holds lower-case hex MD5 hashes of keys as entered (UTF-16 text).
	/// </summary>
	private bool IsBlocked(string key)
	{
		string hash;
		using (MD5 md5 = MD5.Create())
		{
			StringBuilder builder = new StringBuilder();
			foreach (byte b in md5.ComputeHash(Encoding.Unicode.GetBytes(key)))
			{
				builder.Append(b.ToString("x2"));
			}
			hash = builder.ToString();
		}
		foreach (string blocked in this.GetBlockedHashes())
		{
			if (blocked == hash)
			{
				return true;
			}
		}
		return false;
	}
}
