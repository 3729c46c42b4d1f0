using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Licence key digests (MD5 of the UTF-16 text, lowercase hex) as the revocation lists hold them.
/// </summary>
internal static class HashHelper
{
	public static string ComputeDigest(string text)
	{
		using (MD5 md5 = MD5.Create())
		{
			byte[] hash = md5.ComputeHash(Encoding.Unicode.GetBytes(text));
			StringBuilder builder = new StringBuilder(hash.Length * 2);
			foreach (byte b in hash)
			{
				builder.Append(b.ToString("x2"));
			}
			return builder.ToString();
		}
	}

	/// <summary>
	/// Digest of the key without surrounding whitespace.
	/// </summary>
	public static string ComputeTrimmedDigest(string text)
	{
		return ComputeDigest(text.Trim());
	}

	/// <summary>
	/// The key without line breaks and spaces, as entered keys are compared elsewhere.
	/// </summary>
	public static string Canonicalize(string key)
	{
		return key.Replace("\r", "").Replace("\n", "").Replace(" ", "").Replace("\t", "");
	}
}
