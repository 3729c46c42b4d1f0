/*
 * Class-level attribute holding an integer version, which PropertyWriter reads from an item's type
 * and stores with its settings.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
internal class OptionsVersionAttribute : Attribute
{
    // Fields
    private int version;

    // Methods
    public OptionsVersionAttribute(int version)
    {
        this.SetVersion(version);
    }

    public int GetVersion()
    {
        return this.version;
    }

    private void SetVersion(int value)
    {
        this.version = value;
    }
}
