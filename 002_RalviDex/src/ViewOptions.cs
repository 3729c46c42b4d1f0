/// <summary>
/// View settings persisted through SaveTo and restored through LoadFrom; the same keys
/// are used in both directions, so renaming one side loses saved values.
/// </summary>
[Priority(1)]
sealed class ViewOptions2 : StatefulBase2
{

    #region АТРИБУТЫ

    string title;

    string prefix;

    string suffix;

    /// <summary>
    /// Any int is accepted; the value is only stored, saved and loaded here.
    /// </summary>
    int maxItems;

    int offset;

    int index;

    #endregion



    #region  КОНСТРУКТОРЫ ЭКЗЕМПЛЯРА

    /// <summary>
    /// Prefix and suffix start as the same looked-up string, max items at 100, and offset and index
    /// at 0. LoadFrom falls back to these values when keys are missing.
    /// </summary>
    public ViewOptions2()
    {
        SetTitle(string.Empty);
        SetPrefix(StringLookup.GetString( -1399676256));
        SetSuffix(StringLookup.GetString( -1399676256));
        SetMaxItems(100);
        SetOffset(0);
        SetIndex(0);
    }

    #endregion



    #region  ОВЕРРАЙД МЕТОДЫ  

    /// <summary>
    /// Base state is written first, matching LoadFrom, which also reads base state first.
    /// </summary>
    public override void SaveTo(ISettingsWriter setter)
    {
        base.SaveTo(setter);

        setter.SetStringFlag(StringLookup.GetString( -1399708566), GetTitle(), false);
        setter.SetStringFlag(StringLookup.GetString( -1399708281), GetPrefix(), false);
        setter.SetStringFlag(StringLookup.GetString( -1399708277), GetSuffix(), false);
        setter.SetIntFlag(StringLookup.GetString( -1399708257), GetMaxItems(), false);
        setter.SetIntFlag(StringLookup.GetString( -1399708253), GetOffset(), false);
        setter.SetIntFlag(StringLookup.GetString( -1399708234), GetIndex(), false);
    }

    /// <summary>
    /// The version is only passed to the base class; this class reads the same keys for every
    /// version.
    /// </summary>
    public override void LoadFrom(ISettingsStore reader, int version)
    {
        base.LoadFrom(reader, version);

        // A missing title resets to empty, unlike the other values, which keep whatever they held
        // before loading.
        SetTitle(reader.GetString(StringLookup.GetString( -1399708566), string.Empty, false));
        SetPrefix(reader.GetString(StringLookup.GetString( -1399708281), GetPrefix(), false));
        SetSuffix(reader.GetString(StringLookup.GetString( -1399708277), GetSuffix(), false));
        // Falls back to the current value. For example, a store without this key leaves a freshly
        // constructed instance at 100.
        SetMaxItems(reader.GetInt(StringLookup.GetString( -1399708257), GetMaxItems()));
        SetOffset(reader.GetInt(StringLookup.GetString( -1399708253), GetOffset()));
        SetIndex(reader.GetInt(StringLookup.GetString( -1399708234), GetIndex()));
    }


    #endregion



    #region  СВОЙСТВА ЭКЗЕМПЛЯРА

    public string GetTitle()
    {
        return title;
    }


    public void SetTitle(string value)
    {
        title = value;
    }


    public string GetPrefix()
    {
        return prefix;
    }


    public void SetPrefix(string value)
    {
        prefix = value;
    }


    public string GetSuffix()
    {
        return suffix;
    }


    public void SetSuffix(string value)
    {
        suffix = value;
    }


    public int GetMaxItems()
    {
        return maxItems;
    }


    public void SetMaxItems(int value)
    {
        maxItems = value;
    }


    public int GetOffset()
    {
        return offset;
    }


    public void SetOffset(int value)
    {
        offset = value;
    }


    public int GetIndex()
    {
        return index;
    }


    public void SetIndex(int value)
    {
        index = value;
    }


    #endregion

}
