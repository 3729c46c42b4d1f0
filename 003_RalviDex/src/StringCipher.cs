using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

/// <summary>
/// The key and IV are fixed, so equal plaintexts always give equal ciphertexts.
/// </summary>
public class StringCipher : IStringSettings {

    private const string PASSWORD = "<PASSWORD_PLACEHOLDER>";

    /// <summary>
    /// Must stay 16 ASCII characters, because the IV must equal Rijndael's default 128-bit block.
    /// </summary>
    private const string VECTOR = "@0B2c3D4e5F6g7H9";

    private const string SALT = "<SALT_PLACEHOLDER>";


    public string Decrypt(string cipherString) {
        try {
            //convert to a byte arry
            //convert our ciphertext into a byte array
            byte[] cipherTextBytes = Convert.FromBase64String(cipherString);

            //first, we need to create the key to our algorithm
            //we need it converted into a byte array
            byte[] keyBytes = new Rfc2898DeriveBytes(PASSWORD, Encoding.ASCII.GetBytes(SALT)).GetBytes(256 / 8);
            // The key is 256 / 8 = 32 bytes, derived from the fixed password and salt. Encrypt
            // derives the same bytes.
            RijndaelManaged symmetricKey =
            new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            // Encrypt pads with zeros, which cannot be stripped here. Trailing NULs are trimmed
            // from the decoded string instead, so plaintext ending in NUL loses it. For example,
            // "abc" becomes one 16-byte block, 24 Base64 characters, and decrypts to "abc" plus 13
            // NULs before trimming.
            symmetricKey.Padding = PaddingMode.None;
            //start our decryption
            int plainTextByteCount;
            byte[] plainTextBytes;
            using (MemoryStream memStream = new MemoryStream(cipherTextBytes)) {
                ICryptoTransform decryptor =
                    symmetricKey.CreateDecryptor(keyBytes,
                        Encoding.ASCII.GetBytes(VECTOR));
                using (CryptoStream cryptoStream =
                    new CryptoStream(memStream,
                        decryptor, CryptoStreamMode.Read)) {
                    //read the encrypted data and put it into a byte[]
                    plainTextBytes =
                        new byte[cipherTextBytes.Length];
                    // A single Read into a buffer as long as the ciphertext, which zero-padded
                    // plaintext never exceeds.
                    plainTextByteCount =
                        cryptoStream.Read(plainTextBytes, 0,
                        plainTextBytes.Length);
                    cryptoStream.Close();
                }
                memStream.Close();
            }
            //convert our byte array into a string and return it to the user
            return Encoding.UTF8.GetString(plainTextBytes, 0,
            plainTextByteCount).TrimEnd("\0".ToCharArray());

        }
        catch {

            // Any failure, including null, bad Base64 or a length that is not a multiple of 16,
            // returns the input unchanged.
            return cipherString;

        }
    }



    /// <summary>
    /// Throws on null, because Encoding.UTF8.GetBytes does.
    /// </summary>
    public string Encrypt(string plainText) {

        //our plain text byte array
        byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

        //first, we need to create the key to our algorithm
        //we need it converted into a byte array
        byte[] keyBytes = new Rfc2898DeriveBytes(PASSWORD, Encoding.ASCII.GetBytes(SALT)).GetBytes(256 / 8);
        RijndaelManaged symmetricKey = new RijndaelManaged();
        symmetricKey.Mode = CipherMode.CBC;
        symmetricKey.Padding = PaddingMode.Zeros;
        //start our encryption by creating an encryptor (memorystream and cryptostream
        ICryptoTransform encryptor =
            symmetricKey.CreateEncryptor(keyBytes,
            Encoding.ASCII.GetBytes(VECTOR));
        byte[] cipherTextBytes;
        using (MemoryStream memStream = new MemoryStream()) {
            using (CryptoStream cryptoStream =
                new CryptoStream(memStream, encryptor,
                CryptoStreamMode.Write)) {
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                // ToArray must follow FlushFinalBlock, or the last padded block would be missing.
                cryptoStream.FlushFinalBlock();
                //take the memory stream and dump it to a byte[]
                cipherTextBytes = memStream.ToArray();
                cryptoStream.Close();
            }
            memStream.Close();
        }
        //take the cipertext (a byte[]) and turn it into a base 64 string
        return Convert.ToBase64String(cipherTextBytes);
    }

    public bool IsEncrypted(string cipherString) {

        // Relies on Decrypt echoing its input on failure. Any string that decrypts to something
        // different counts as encrypted.
        return Decrypt(cipherString) != cipherString;

    }

}
