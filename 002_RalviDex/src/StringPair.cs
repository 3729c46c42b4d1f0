/// <summary>
/// Mutable pair of a key string and a value string, set at construction and changeable later.
/// Neither is checked, so null is allowed.
/// </summary>
internal sealed class StringPair
{
    private string key;
    private string value;

    internal StringPair(string key, string value)
    {
        SetKey(key);
        SetValue(value);
    }

    internal string GetKey()
    {
        return key;
    }

    internal void SetKey(string newKey)
    {
        key = newKey;
    }

    internal string GetValue()
    {
        return value;
    }

    internal void SetValue(string newValue)
    {
        value = newValue;
    }
}
