/*
 * Turns a pasted license key into a License and returns an empty license whenever a check fails.
 * The raw text is first compared against revoked hashes. It is then unwrapped, Base64-decoded and
 * split into five lines. An RSA signature over the first four lines must verify with the
 * subclass's public key before those lines are parsed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Security.Cryptography;
using System.Text;

public abstract class LicenseKeyParser
{
	private const string WindowsNewLine = "\r\n";

	private const string NewLine = "\n";

	protected abstract string GetPublicKeyXml();

	protected abstract IEnumerable<string> GetRevokedHashes();

	public License ParseLicense(string licenseKey)
	{
		// The hash covers the key exactly as it was passed in, before any line breaks are
		// stripped.
		if (this.IsRevoked(licenseKey))
		{
			return License.CreateEmpty();
		}
		License result;
		try
		{
			// Line breaks are removed so that a key wrapped across several lines decodes as one
			// Base64 string.
			byte[] bytes = LicenseKeyParser.DecodeBase64(LicenseKeyParser.RemoveLineBreaks(licenseKey));
			string text;
			try
			{
				text = Encoding.UTF8.GetString(bytes);
			}
			catch
			{
				throw new LicenseKeyException();
			}
			text = text.Replace("\r\n", "\n");
			string[] array = text.Split(new string[]
			{
				"\n"
			}, StringSplitOptions.RemoveEmptyEntries);
			// The five lines are the holder name, edition code, version code, date and Base64
			// signature.
			if (array.Length != 5)
			{
				throw new LicenseKeyException();
			}
			// The signed text is the first four lines joined by "\n", with no trailing newline.
			// Any other joining would change the hash and fail verification.
			string signedText = string.Empty;
			for (int i = 0; i <= 3; i++)
			{
				signedText += array[i];
				if (i != 3)
				{
					signedText += "\n";
				}
			}
			byte[] signature = LicenseKeyParser.DecodeBase64(array[4]);
			if (!this.VerifySignature(signedText, signature))
			{
				throw new LicenseKeyException();
			}
			string holderName = array[0];
			LicenseEdition licenseType = LicenseTypeCodes.ParseLicenseType(array[1]);
			LicenseEdition2 licenseSubType = VersionTypeCodes.ParseVersionType(array[2]);
			DateTime date = LicenseKeyParser.ParseDate(array[3]);
			// For this one holder name, the signed date is replaced by a fixed date.
			if (holderName == "Northwind Labs (internal use only)")
			{
				date = new DateTime(2015, 9, 30);
			}
			result = License.Create(holderName, licenseType, licenseSubType, date);
		}
		catch (LicenseKeyException)
		{
			result = License.CreateEmpty();
		}
		return result;
	}

	private static string RemoveLineBreaks(string value)
	{
		string[] array = value.Replace("\r\n", "\n").Split(new string[]
		{
			"\n"
		}, StringSplitOptions.RemoveEmptyEntries);
		// Input that is empty or holds only line breaks is rejected here.
		if (array.Length == 0)
		{
			throw new LicenseKeyException();
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < array.Length; i++)
		{
			stringBuilder.Append(array[i]);
		}
		return stringBuilder.ToString();
	}

	private bool VerifySignature(string signedText, byte[] signature)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(signedText);
		// The SHA-1 digest of the UTF-8 text is checked against the signature, using the RSA key
		// from the subclass's XML.
		byte[] rgbHash = SHA1.Create().ComputeHash(bytes);
		bool result;
		using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider())
		{
			rSACryptoServiceProvider.FromXmlString(this.GetPublicKeyXml());
			result = rSACryptoServiceProvider.VerifyHash(rgbHash, CryptoConfig.MapNameToOID("SHA1"), signature);
		}
		return result;
	}

	private static DateTime ParseDate(string value)
	{
		// The expected format is yyyyMMdd. An out-of-range part such as month 13 makes the
		// DateTime constructor throw, and that becomes a LicenseKeyException.
		if (value.Length != 8)
		{
			throw new LicenseKeyException();
		}
		DateTime result;
		try
		{
			int year = int.Parse(value.Substring(0, 4), CultureInfo.InvariantCulture);
			int month = int.Parse(value.Substring(4, 2), CultureInfo.InvariantCulture);
			int day = int.Parse(value.Substring(6, 2), CultureInfo.InvariantCulture);
			result = new DateTime(year, month, day);
		}
		catch
		{
			throw new LicenseKeyException();
		}
		return result;
	}

	private static byte[] DecodeBase64(string value)
	{
		byte[] result;
		try
		{
			result = Convert.FromBase64String(value);
		}
		catch (FormatException)
		{
			throw new LicenseKeyException();
		}
		return result;
	}

	private bool IsRevoked(string licenseKey)
	{
		string hash = HashHelper.ComputeDigest(licenseKey);
		foreach (string current in this.GetRevokedHashes())
		{
			if (hash == current)
			{
				return true;
			}
		}
		return false;
	}
}
