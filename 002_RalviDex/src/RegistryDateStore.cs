/*
 * Stores a date in a registry value as Base64 of three bytes (year minus 2000, month, day)
 * followed by their hash from Md5HashAlgorithm, and reads it back. Reading returns
 * DateTime.MinValue when the value is missing, malformed, earlier than 2015 or fails the hash
 * check.
 */
using System;
using System.Collections.Generic;

internal abstract class RegistryDateStore
{
    #region vpcs

    private readonly string keyName;
    private readonly string valueName;
    #endregion

    protected RegistryDateStore(string key, string value)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (value == null)
        {
            throw new ArgumentNullException(nameof(value));
        }

        keyName = key;
        valueName = value;
    }

    public DateTime ReadStoredDate()
    {
        DateTime res = DateTime.MinValue;

        // Any exception, such as invalid Base64 or an impossible month or day passed to the
        // DateTime constructor, yields DateTime.MinValue.
        try
        {
            object recVal = Microsoft.Win32.Registry.GetValue(keyName, valueName, string.Empty);

            if (!(recVal is string) || (string)recVal == string.Empty)
                return res;

            byte[] bts = Convert.FromBase64String((string)recVal);

            if (bts.Length < 3)
                return res;

            // For example, bytes 21, 3, 9 give 9 March 2021, and a first byte below 15 fails the
            // 2015 check.
            DateTime notificationDate
                = new DateTime(bts[0] + 2000, bts[1], bts[2]);

            if (notificationDate.Year < 2015)
                return res;

            try
            {
                Md5HashAlgorithm md5Hash = new Md5HashAlgorithm();
                // Only the first three bytes are hashed, as in StoreDate. The rest of the value
                // must equal that hash byte for byte, with nothing extra.
                var hash = md5Hash.ComputeHash(bts, 0, 3);

                if (hash.Length + 3 != bts.Length)
                    return res;

                for (int i = 0; i < hash.Length; i++)
                {
                    if (hash[i] != bts[i + 3])
                        return res;
                }
            }
            catch
            {
                return res;
            }

            return notificationDate;
        }
        catch (Exception)
        {
            return res;
        }
    }

    public void StoreDate(DateTime notificationDate)
    {
        byte[] bts = new byte[3];

        bts[0] = (byte)(notificationDate.Year - 2000);
        bts[1] = (byte)notificationDate.Month;
        bts[2] = (byte)notificationDate.Day;

        Md5HashAlgorithm md5Hash = new Md5HashAlgorithm();
        byte[] hashResult = md5Hash.ComputeHash(bts);

        List<byte> rr = new List<byte>();
        rr.AddRange(bts);
        rr.AddRange(hashResult);

        string value = Convert.ToBase64String(rr.ToArray());

        // Registry write failures are swallowed, so callers get no sign that the date was not
        // stored.
        try
        {

            Microsoft.Win32.Registry.SetValue(keyName, valueName, value);
        }
        catch(Exception)
        { }
    }
}
