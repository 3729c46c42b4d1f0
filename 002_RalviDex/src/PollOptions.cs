[Priority(1)]
internal sealed class PollOptions : IEntityWriter {
    private int delay;

    private LogLevel2 readMode;

    public PollOptions() {
        SetDelay(1000);
        SetReadMode(LogLevel2.Balanced);
    }

    public void SaveTo(ISettingsWriter writer) {
        writer.SetIntFlag(StringLookup.GetString(-1399710287), GetDelay(), false);
        writer.SetStringFlag(StringLookup.GetString(-1399710258), LogLevelConverter2.ToText(GetReadMode()), false);
    }

    public void LoadFrom(ISettingsStore reader, int version) {
        // A missing delay keeps the current value, which is 1000 on a new instance.
        SetDelay(reader.GetInt(StringLookup.GetString(-1399710287), GetDelay()));
        // An empty or missing read mode keeps the current mode, Balanced by default, instead of
        // being parsed.
        string mode = reader.GetString(StringLookup.GetString(-1399710258), string.Empty, false);
        if (mode != string.Empty) {
            SetReadMode(LogLevelConverter2.FromText(mode));
        }
    }

    public int GetDelay() {
        return delay;
    }

    public void SetDelay(int value) {
        delay = value;
    }

    public LogLevel2 GetReadMode() {
        return readMode;
    }

    public void SetReadMode(LogLevel2 value) {
        readMode = value;
    }
}
