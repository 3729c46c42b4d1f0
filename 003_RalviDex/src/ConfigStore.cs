/*
 * Loads and saves settings of type T at the path from appConsts and protects the file with an MD5
 * checksum stored as a trailing XML comment. Push serializes to memory, hashes those bytes,
 * appends the Base64 hash inside a comment and overwrites the file. Current fills fresh settings
 * from the file. For schema version 3 or later it recomputes the hash. On a mismatch it resets the
 * first-run date to DateTime.MinValue and marks the settings modified. Previous backs the file up
 * to ".old" and returns defaults. Each construction stores itself in the static instance field,
 * and the last one constructed wins.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

  internal class ConfigStore<T> : IStack<T> where T : OptionsBase, new()
  {
    private readonly IAppConsts appConsts;
    private static IStack<T> instance;

    public ConfigStore(IAppConsts appConsts)
    {
      if (appConsts == null)
        throw new ArgumentNullException("appConsts");
      this.appConsts = appConsts;
      ConfigStore<T>.instance = (IStack<T>) this;
    }

    public T Current()
    {
      T settings = new T();
      string path = this.appConsts.imethod_4();
      if (File.Exists(path))
      {
        try
        {
          // The raw bytes are copied into memory first, so the checksum is checked against exactly
          // what was on disk. Position is reset because CopyTo leaves the file stream at its end.
          MemoryStream memoryStream = new MemoryStream();
          using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
          {
            fileStream.CopyTo((Stream) memoryStream);
            fileStream.Position = 0L;
            // The file stream is opened read-only, so this call fills settings from it.
            ConfigStore<T>.CreateSerializer().SerializeToStream<T>((Stream) fileStream, settings);
          }
          // Files of older schema versions skip the checksum test entirely.
          if (settings.IsSchemaVersion3OrLater() && !ConfigStore<T>.HasValidChecksum(memoryStream))
          {
            settings.SetFirstRun(DateTime.MinValue);
            settings.SetIsModified(true);
          }
        }
        catch (Exception ex)
        {
          // Any failure, including a parse error or the checksum code throwing, reaches the caller
          // as a ConfigLoadException that carries the path.
          throw new ConfigLoadException(path, ex);
        }
      }
      else
        settings.OnLoaded();
      return settings;
    }

    public T Previous()
    {
      string path = this.appConsts.imethod_4();
      if (File.Exists(path))
      {
        try
        {
          // Overwrites any existing backup. Copy failures are ignored, and fresh defaults are
          // returned either way.
          File.Copy(path, path + ".old", true);
        }
        catch
        {
        }
      }
      return new T();
    }

    public void Push(T settings)
    {
      string path = this.appConsts.imethod_4();
      EnvironmentInfo.EnsureDirectoryExists(path);
      ObjectSerializer xmlSerializer = ConfigStore<T>.CreateSerializer();
      MemoryStream memoryStream = new MemoryStream();
      xmlSerializer.SerializeToStream((Stream) memoryStream, (IEntityWriter) settings);
      byte[] hash = ConfigStore<T>.ComputeHash(memoryStream.ToArray());
      // The hash covers only the serialized bytes written before this comment. HasValidChecksum
      // recomputes it over the same span: the text before the last "<!--".
      byte[] bytes = Encoding.UTF8.GetBytes(string.Format("<!--{0}-->", (object) Convert.ToBase64String(hash)));
      memoryStream.Write(bytes, 0, bytes.Length);
      using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
      {
        memoryStream.Position = 0L;
        memoryStream.WriteTo((Stream) fileStream);
        fileStream.Flush();
        fileStream.Close();
      }
    }

    private static ObjectSerializer CreateSerializer()
    {
      return new ObjectSerializer((IStringSettings) new StringCipher());
    }

    /// <summary>
    /// Takes the text between the last "&lt;!--" and a final three-character "--&gt;" as the Base64
    /// hash. For "&lt;x/&gt;&lt;!--abcd--&gt;" (15 chars), num is 4 and the length is 15-4-4-3 = 4,
    /// giving "abcd". A missing marker, an empty hash or bad Base64 returns false. Otherwise the
    /// prefix is hashed again and compared length first, then byte by byte.
    /// </summary>
    private static bool HasValidChecksum(MemoryStream memoryStream)
    {
      string str1 = Encoding.UTF8.GetString(memoryStream.ToArray());
      int num = str1.LastIndexOf("<!--", StringComparison.InvariantCulture);
      if (num == -1)
        return false;
      string str2 = str1.Substring(num + "<!--".Length, str1.Length - num - "<!--".Length - "-->".Length);
      if (str2 == string.Empty)
        return false;
      byte[] bytes;
      byte[] byteArray;
      try
      {
        bytes = Encoding.UTF8.GetBytes(str1.Substring(0, num));
        byteArray = Convert.FromBase64String(str2);
      }
      catch
      {
        return false;
      }
      byte[] numArray = ConfigStore<T>.ComputeHash(bytes);
      if ((long) numArray.Length != (long) byteArray.Length)
        return false;
      for (int index = 0; index < numArray.Length; ++index)
      {
        if ((int) numArray[index] != (int) byteArray[index])
          return false;
      }
      return true;
    }

    /// <summary>
    /// Returns the 16-byte MD5 digest of data.
    /// </summary>
    private static byte[] ComputeHash(byte[] data)
    {
      return MD5.Create().ComputeHash(data);
    }
  }
