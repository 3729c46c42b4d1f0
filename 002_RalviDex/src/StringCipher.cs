using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Provides methods allowing a quick string encryption and decryption.
/// </summary>
internal sealed class StringCipher : IStringTransformer
{
    public StringCipher() { }
    private static readonly byte[] cipherKey = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_32_BYTES_LONG___");
    private static byte[] cipherIv = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");

    /// <summary>
    /// Encrypts input text.
    /// </summary>
    /// <param name="text">The text.</param>
    /// <returns>Encrypted text.</returns>
    public string Decode(string text)
    {
        if (text == string.Empty)
            return string.Empty;
        return Convert.ToBase64String(EncryptBytes(Encoding.UTF8.GetBytes(text)));
    }

    /// <summary>
    /// Decrypts encrypted text.
    /// </summary>
    /// <param name="text">The text.</param>
    /// <returns>Decrypted text.</returns>
    public string Encode(string text)
    {
        if (text == string.Empty)
            return string.Empty;

        byte[] data;
        
        try
        {
            data = Convert.FromBase64String(text);
        }
        catch
        {
            return text;
        }

        byte[] result;

        try
        {
            result = DecryptBytes(data);
        }
        catch
        {
            result = null;
        }

        if (result == null)
        {
            try
            {
                result = DecryptLegacyBytes(data);
            }
            catch
            {
                result = null;
            }
        }

        if (result == null)
            return text;
            
        return Encoding.UTF8.GetString(result, 0, result.Length).TrimEnd(StringLookup.GetString(-1399675577).ToCharArray());
    }

    /// <summary>
    /// Performs the actual decryption.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <returns>Decrypted data.</returns>
    private static byte[] DecryptLegacyBytes(byte[] data)
    {
        Rfc2898DeriveBytes deriveBytes = new(StringLookup.GetString(-1399675569), Encoding.ASCII.GetBytes(StringLookup.GetString(-1399675554)));
        byte[] key = deriveBytes.GetBytes(32);
        RijndaelManaged rijndael = new()
        {
            Mode = CipherMode.CBC,
            Padding = PaddingMode.None
        };
        using MemoryStream input = new(data);
        ICryptoTransform decryptor = rijndael.CreateDecryptor(key, Encoding.ASCII.GetBytes(StringLookup.GetString(-1399675539)));
        using CryptoStream cryptoStream = new(input, decryptor, CryptoStreamMode.Read);
        byte[] buffer = new byte[data.Length];
        int read = cryptoStream.Read(buffer, 0, buffer.Length);
        Array.Resize(ref buffer, read);
        return buffer;
    }

    /// <summary>
    /// Encrypts input data.
    /// </summary>
    /// <param name="data">The input data.</param>
    /// <returns>Encrypted data.</returns>
    private static byte[] EncryptBytes(byte[] data)
    {
        if (data == null || data.Length == 0)
            throw new ArgumentNullException(StringLookup.GetString(-1399678332));

        using AesCryptoServiceProvider aes = new();
        aes.Key = cipherKey;
        aes.IV = cipherIv;
        ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
        using MemoryStream output = new();
        using CryptoStream cryptoStream = new(output, encryptor, CryptoStreamMode.Write);
        using (BinaryWriter writer = new(cryptoStream))
        {
            writer.Write(data);
        }
        return output.ToArray();
    }

    /// <summary>
    /// Decrypts encrypted data.
    /// </summary>
    /// <param name="data">The encrypted data.</param>
    /// <returns>Decrypted data.</returns>
    private static byte[] DecryptBytes(byte[] data)
    {
        if (data == null || data.Length == 0)
            throw new ArgumentNullException(StringLookup.GetString(-1399678321));

        using AesCryptoServiceProvider aes = new()
        {
            Key = cipherKey,
            IV = cipherIv,
            Mode = CipherMode.CBC,
            Padding = PaddingMode.PKCS7
        };

        ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
        using MemoryStream input = new(data);
        using CryptoStream cryptoStream = new(input, decryptor, CryptoStreamMode.Read);
        using MemoryStream output = new();
        cryptoStream.CopyTo(output);
        return output.ToArray();
    }

    /// <summary>
    /// Checks if the provided string is encrypted.
    /// </summary>
    /// <param name="text">The string to check.</param>
    /// <returns>
    /// <c>true</c> if the string is encrypted; otherwise, <c>false</c>
    /// </returns>
    public bool IsValid(string text)
    {
        return Encode(text) != text;
    }
}
