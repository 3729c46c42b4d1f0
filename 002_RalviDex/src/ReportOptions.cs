/*
 * Report settings that save through a settings writer and load back with defaults. SaveTo writes
 * each value under a looked-up key, and LoadFrom reads the same keys, mostly passing the current
 * value as fallback so missing keys keep the constructor defaults. Mode is stored as a tab name
 * through PanelTabConverter and parsed back, and Entries is written and read as a list of
 * ConnectionSettings32.
 */
using System.Collections.Generic;

[Priority(1)]
internal sealed class ReportOptions : IEntityWriter
{
    public ReportOptions()
    {
        Title = string.Empty;
        // Size and Width start at 100, and Header, Footer and Caption share one looked-up default
        // string.
        Size = 100;
        IsEnabled = false;
        Header = StringLookup.GetString(-1399676256);
        Footer = StringLookup.GetString(-1399676256);
        Caption = StringLookup.GetString(-1399676256);
        Width = 100;
        Height = 0;
        Order = 0;
        IsVisible = true;
        Entries = new List<ConnectionSettings32>();
        Mode = ConfigSection.Properties;
    }

    public string Title { get; set; }

    public int Size { get; set; }

    public bool IsEnabled { get; set; }

    public string Header { get; set; }

    public string Footer { get; set; }

    public string Caption { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }

    public bool IsVisible { get; set; }

    public ConfigSection Mode { get; set; }

    public List<ConnectionSettings32> Entries { get; }

    public int Order { get; set; }

    public void SaveTo(ISettingsWriter setter)
    {
        setter.SetStringFlag(StringLookup.GetString(-1399708566), Title, false);
        setter.SetIntFlag(StringLookup.GetString(-1399708257), Size, false);
        setter.SetBool(StringLookup.GetString(-1399712883), IsEnabled);
        setter.SetStringFlag(StringLookup.GetString(-1399708281), Header, false);
        setter.SetStringFlag(StringLookup.GetString(-1399712868), Footer, false);
        setter.SetStringFlag(StringLookup.GetString(-1399708277), Caption, false);
        setter.SetIntFlag(StringLookup.GetString(-1399712851), Order, false);
        setter.SetBool(StringLookup.GetString(-1399712826), IsVisible);
        setter.WriteList<ConnectionSettings32>(StringLookup.GetString(-1399712813), Entries);
        setter.SetStringFlag(StringLookup.GetString(-1399712785), PanelTabConverter.ToTabName(Mode), false);
        setter.SetIntFlag(StringLookup.GetString(-1399712776), Width, false);
        setter.SetIntFlag(StringLookup.GetString(-1399713015), Height, false);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        // Title is read without the current value passed as fallback, unlike the reads below.
        Title = reader.GetString(StringLookup.GetString(-1399708566), false);
        Size = reader.GetInt(StringLookup.GetString(-1399708257), Size);
        IsEnabled = reader.GetBool(StringLookup.GetString(-1399712883), IsEnabled);
        Header = reader.GetString(StringLookup.GetString(-1399708281), Header, false);
        Footer = reader.GetString(StringLookup.GetString(-1399712868), Footer, false);
        Caption = reader.GetString(StringLookup.GetString(-1399708277), Caption, false);
        Order = reader.GetInt(StringLookup.GetString(-1399712851), Order);
        IsVisible = reader.GetBool(StringLookup.GetString(-1399712826), IsVisible);
        // Entries has no setter, so the reader fills the existing list object it is given.
        reader.ReadObjectList<ConnectionSettings32>(Entries, StringLookup.GetString(-1399712813));
        Width = reader.GetInt(StringLookup.GetString(-1399712776), Width);
        Height = reader.GetInt(StringLookup.GetString(-1399713015), Height);
        string mode = reader.GetString(StringLookup.GetString(-1399712785), string.Empty, false);
        // An empty or unparseable mode string leaves Mode as it was, for example Properties from
        // the constructor.
        if (mode != string.Empty && PanelTabConverter.TryParseTab(mode, out ConfigSection section))
        {
            Mode = section;
        }
    }
}
