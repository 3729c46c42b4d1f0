/*
 * Persists a version number, a name and a path through the settings writer and settings store
 * interfaces, reading the path only from data stored at version 2 or later.
 */
using System;

[Priority(2)]
sealed class NamedReference2 : IEntityWriter
{

    #region АТРИБУТЫ

    int version;

    string name;

    string path;

    #endregion



    #region КОНСТРУКТОРЫ

    public NamedReference2()
    {
        SetName(string.Empty);
        SetPath(string.Empty);
    }

    /// <summary>
    /// Rejects a null name or path, so instances built here never hold null strings.
    /// </summary>
    public NamedReference2(int version, string name, string path)
    {
        SetVersion(version);
        SetName(name ?? throw new ArgumentNullException( StringLookup.GetString( -1399710436)));
        SetPath(path ?? throw new ArgumentNullException( StringLookup.GetString( -1399710425)));
    }

    #endregion



    #region  ОВЕРРАЙД МЕТОДЫ  

    public void SaveTo(ISettingsWriter setter)
    {
        setter.SetIntFlag(StringLookup.GetString( -1399710211), GetVersion(), false);

        // The name is written only when the path is empty; with a path present, only the version
        // and the path are saved.
        if (string.IsNullOrEmpty(GetPath()))
        {
            setter.SetStringFlag(StringLookup.GetString( -1399710455), GetName(), false);
        }

        setter.SetStringFlag(StringLookup.GetString( -1399710422), GetPath(), false);
    }

    public void LoadFrom(ISettingsStore reader, int storedVersion)
    {
        SetVersion(reader.GetInt(StringLookup.GetString( -1399710211), 0));
        SetName(reader.GetString(StringLookup.GetString( -1399710455), string.Empty, false));

        // Data stored below version 2 has no path entry, so the path keeps its current value. For
        // an instance built by the parameterless constructor, that value is empty.
        if (storedVersion >= 2)
        {
            SetPath(reader.GetString(StringLookup.GetString( -1399710422), string.Empty, false));
        }
    }

    #endregion



    #region СВОЙСТВА ЭКЗЕМПЛЯРА

    public int GetVersion()
    {
        return version;
    }


    public void SetVersion(int value)
    {
        version = value;
    }


    public string GetName()
    {
        return name;
    }


    public void SetName(string value)
    {
        name = value;
    }


    public string GetPath()
    {
        return path;
    }


    public void SetPath(string value)
    {
        path = value;
    }


    #endregion

}
