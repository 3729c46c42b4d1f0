/// <summary>
/// Saves a trial-state object T0 to a file with a hash trailer appended, and loads it back,
/// checking that trailer. Save serializes through a PageWriter into memory, hashes those bytes,
/// appends an encoded trailer and writes the whole buffer. Load reads the file into memory, parses
/// the state through a PageWriter and, for premium states only, recomputes the hash to decide
/// whether to reset the trial fields. The file path is the settings' connection string unless a
/// path is passed. CreateDefault copies an existing file to a backup before returning a fresh
/// state.
/// </summary>
internal sealed class ChecksummedFileStore<T0> : IEntryStore<T0> where T0 : TrialStateBase, new()
{
    /// <summary>
    /// Each constructor call overwrites this static, so it holds the most recently built store for
    /// this T0.
    /// </summary>
    private static IEntryStore<T0> instance;

    private readonly ISettingsProvider settings;

    public ChecksummedFileStore(ISettingsProvider settings)
    {
        if (settings == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399682507));
        }

        this.settings = settings;
        ChecksummedFileStore<T0>.instance = this;
    }

    public T0 Load(string path = "")
    {
        var state = new T0();
        // A null or empty path falls back to the settings value, the same rule Save uses, so by
        // default both address the same file.
        string filePath = string.IsNullOrEmpty(path) ? settings.GetConnectionString() : path;

        if (System.IO.File.Exists(filePath))
        {
            try
            {
                var buffer = new System.IO.MemoryStream();

                using (var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
                {
                    // The raw bytes are kept in memory for the checksum check. The position is
                    // then rewound so that parsing starts at the file's first byte.
                    stream.CopyTo(buffer);
                    stream.Position = 0;

                    ChecksummedFileStore<T0>.CreateWriter().SaveToStreamWithCleanup(stream, state);
                }

                // Only premium states are checked. A missing or mismatched trailer sets the start
                // time to DateTime.MinValue and turns the trial back on.
                if (state.IsPremium() && !ChecksummedFileStore<T0>.VerifyChecksum(buffer))
                {
                    state.SetStartTime(System.DateTime.MinValue);
                    state.SetTrialEnabled(true);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while reading, parsing or checking surfaces as a
                // TranslationException that carries the file path.
                throw new TranslationException(filePath, ex);
            }
        }
        else
        {
            // When there is no file, a reset state is returned instead of an error.
            state.Reset();
        }

        return state;
    }

    public T0 CreateDefault()
    {
        string filePath = settings.GetConnectionString();

        if (System.IO.File.Exists(filePath))
        {
            try
            {
                // Copies the current file beside itself under a suffixed name, replacing any older
                // copy. Copy failures are ignored, and a new T0 is returned either way without
                // writing anything.
                System.IO.File.Copy(filePath, $"{filePath}{StringLookup.GetString(-1399682504)}", true);
            }
            catch
            {
            }
        }

        return new T0();
    }

    public void Save(T0 state, string path = "")
    {
        string filePath = string.IsNullOrEmpty(path) ? settings.GetConnectionString() : path;

        PathUtil.EnsureDirectoryExists(filePath);

        PageWriter writer = ChecksummedFileStore<T0>.CreateWriter();

        var buffer = new System.IO.MemoryStream();

        writer.SaveToStream(buffer, state);

        byte[] trailerBytes;
        // The hash covers only the serialized state, because it is taken before the trailer is
        // appended.
        byte[] hash = ChecksummedFileStore<T0>.ComputeHash(buffer.ToArray());
        string trailer = string.Format(StringLookup.GetString(-1399682493), System.Convert.ToBase64String(hash));
        trailerBytes = System.Text.Encoding.UTF8.GetBytes(trailer);
        buffer.Write(trailerBytes, 0, trailerBytes.Length);

        // FileMode.Create replaces any existing file, so the file ends up holding exactly the
        // state bytes followed by the trailer.
        using (var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
        {
            buffer.Position = 0;
            buffer.WriteTo(stream);
            stream.Flush();
            stream.Close();
        }
    }

    private static PageWriter CreateWriter()
    {
        return new PageWriter(new StringCipher());
    }

    private static bool VerifyChecksum(System.IO.MemoryStream buffer)
    {
        int index;
        string text = System.Text.Encoding.UTF8.GetString(buffer.ToArray());
        // The last occurrence is used, so marker text that appears earlier, inside the state
        // bytes, does not hide the trailer.
        int markerIndex = text.LastIndexOf(StringLookup.GetString(-1399682468), System.StringComparison.InvariantCulture);

        if (markerIndex == -1)
        {
            return false;
        }

        byte[] expected;
        // Skips the 4 marker characters and drops the final 3. For example, with a 100-character
        // text and the marker at 60, characters 64 to 96 are taken.
        string encoded = text.Substring(markerIndex + 4, text.Length - markerIndex - 4 - 3);

        if (encoded == string.Empty)
        {
            return false;
        }

        byte[] stored, content;

        try
        {
            // The text before the marker is turned back into UTF-8 bytes for hashing. Invalid
            // Base64 makes the check fail instead of throwing.
            content = System.Text.Encoding.UTF8.GetBytes(text.Substring(0, markerIndex));
            stored = System.Convert.FromBase64String(encoded);
        }
        catch
        {
            return false;
        }

        expected = ChecksummedFileStore<T0>.ComputeHash(content);

        if (expected.Length != stored.Length)
        {
            return false;
        }

        // Compares byte by byte. Any differing byte, or a length mismatch, counts as a failed
        // check.
        for (index = 0; index < expected.Length; index++)
        {
            if (expected[index] != stored[index])
            {
                return false;
            }
        }

        return true;
    }

    private static byte[] ComputeHash(byte[] data)
    {
        var algorithm = new Md5HashAlgorithm();

        return algorithm.ComputeHash(data);
    }
}
