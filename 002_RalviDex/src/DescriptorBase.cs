/// <summary>
/// Abstract descriptor whose subclasses supply FormatName and IsEnabled and may override the init
/// command, defaults, kind and value. An empty GetValue counts as no value, so HasValue is false
/// and GetPrefixedValue and GetTaggedValue return an empty string. Otherwise each returns its fixed
/// prefix followed by the value, and GetInitCommand places GetPrompt between two fixed strings.
/// </summary>
internal abstract class DescriptorBase {
    internal abstract string FormatName(string name);

    internal abstract bool IsEnabled();

    internal virtual string GetInitCommand() {
        return StringLookup.GetString(-1399405374) + GetPrompt() + StringLookup.GetString(-1399405334);
    }

    internal virtual string[] GetDefaults() {
        return new string[0];
    }

    internal virtual string GetKind() {
        return StringLookup.GetString(-1399405565);
    }

    internal string GetPrompt() {
        return StringLookup.GetString(-1399405548);
    }

    internal bool HasValue() {
        return GetValue() != string.Empty;
    }

    internal virtual string GetValue() {
        return string.Empty;
    }

    internal string GetPrefixedValue() {
        if (!(GetValue() != string.Empty)) {
            return string.Empty;
        }

        return StringLookup.GetString(-1399405511) + GetValue();
    }

    internal string GetTaggedValue() {
        if (!(GetValue() != string.Empty)) {
            return string.Empty;
        }

        return StringLookup.GetString(-1399405501) + GetValue();
    }
}
