/*
 * Turns a key into a LicenseInfo. Revoked keys, matched by digest, give the fallback result; keys
 * failing decoding, splitting, signature or date checks give the standard result; valid keys give
 * a restored or activated result depending on a flag. Subclasses supply the RSA public key as XML
 * and the revoked digests. Every internal failure is signalled by DefaultException, which
 * ParseLicense catches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

internal abstract class LicenseKeyParser2
{
    protected abstract string GetPublicKeyXml();

    protected abstract IEnumerable<string> GetRevokedKeys();

    public LicenseInfo ParseLicense(string key)
    {
      // Revocation is checked on the raw key before any decoding, against two digest forms.
      if (IsRevoked(key))
        return LicenseInfo.CreateFallback();
      try
      {
        // JoinLines trims trailing whitespace and removes the separator text, so the pieces decode
        // as one base64 string.
        byte[] data = DecodeBase64(JoinLines(key));
        string text;
        try
        {
          text = Encoding.UTF8.GetString(data);
        }
        catch
        {
          throw new DefaultException();
        }
        text = text.Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399676272));
        string[] parts = text.Split(new string[1]
        {
          StringLookup.GetString(-1399676272)
        }, StringSplitOptions.RemoveEmptyEntries);
        // Exactly five non-empty fields are required: licensee, flags, kind, date and the base64
        // signature. An empty field drops out under RemoveEmptyEntries, which breaks the count.
        if (parts.Length != 5)
          throw new DefaultException();
        string signedText = string.Empty;
        // Rejoins the first four fields with the separator to rebuild the signed text, so fields
        // A, B, C and D become A, sep, B, sep, C, sep, D with nothing after D.
        for (int index = 0; index <= 3; ++index)
        {
          signedText += parts[index];
          if (index != 3)
            signedText += StringLookup.GetString(-1399676272);
        }
        byte[] signature = DecodeBase64(parts[4]);
        if (!VerifySignature(signedText, signature))
          throw new DefaultException();
        string licensee = parts[0];
        LicenseFlags flags = StyleFlagConverter.TextToFlags(parts[1]);
        ChoiceKind kind = ChoiceText.FromText(parts[2]);
        DateTime date = ParseDate(parts[3]);
        // One fixed licensee value replaces the parsed date with a fixed one.
        if (licensee == StringLookup.GetString(-1399678008))
          date = new DateTime(2015, 9, 30);
        // Every bit of Restored must be set to select the restored result.
        return (flags & LicenseFlags.Restored) == LicenseFlags.Restored ? LicenseInfo.CreateRestored(licensee, flags, kind, date) : LicenseInfo.CreateActivated(licensee, flags, kind, date);
      }
      catch (DefaultException)
      {
        return LicenseInfo.CreateStandard();
      }
    }

    private static string JoinLines(string key)
    {
      string[] parts = key.TrimEnd(' ', '\r', '\n', '\t').Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399676272)).Split(new string[1]
      {
        StringLookup.GetString(-1399676272)
      }, StringSplitOptions.RemoveEmptyEntries);
      if (parts.Length == 0)
        throw new DefaultException();
      StringBuilder builder = new StringBuilder();
      for (int index = 0; index < parts.Length; ++index)
        builder.Append(parts[index]);
      return builder.ToString();
    }

    /// <summary>
    /// The SHA-1 hash of the UTF-8 text is checked against the signature with the subclass's public
    /// key, and the provider is disposed in finally.
    /// </summary>
    private bool VerifySignature(string text, byte[] signature)
    {
      byte[] bytes = Encoding.UTF8.GetBytes(text);
      byte[] hash = SHA1.Create().ComputeHash(bytes);
      RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
      try
      {
        provider.FromXmlString(GetPublicKeyXml());
        return provider.VerifyHash(hash, CryptoConfig.MapNameToOID(StringLookup.GetString(-1399677959)), signature);
      }
      finally
      {
        ((IDisposable) provider).Dispose();
      }
    }

    /// <summary>
    /// Exactly eight characters: four for the year, two for the month, two for the day. Parse
    /// failures and invalid dates both become DefaultException.
    /// </summary>
    private static DateTime ParseDate(string text)
    {
      if (text.Length != 8)
        throw new DefaultException();
      try
      {
        int year = int.Parse(text.Substring(0, 4), CultureInfo.InvariantCulture);
        int month = int.Parse(text.Substring(4, 2), CultureInfo.InvariantCulture);
        int day = int.Parse(text.Substring(6, 2), CultureInfo.InvariantCulture);
        return new DateTime(year, month, day);
      }
      catch
      {
        throw new DefaultException();
      }
    }

    private static byte[] DecodeBase64(string text)
    {
      try
      {
        return Convert.FromBase64String(text);
      }
      catch (FormatException)
      {
        throw new DefaultException();
      }
    }

    /// <summary>
    /// A match of either digest against any revoked entry counts as revoked.
    /// </summary>
    private bool IsRevoked(string key)
    {
      string digest = HashHelper.ComputeDigest(key);
      string trimmedDigest = HashHelper.ComputeTrimmedDigest(key);
      foreach (string revoked in GetRevokedKeys())
      {
        if (digest == revoked || trimmedDigest == revoked)
          return true;
      }
      return false;
    }
}
