/*
 * Maps between a configuration section and a ConnectionSettings6 object. ReadSettings copies each
 * section setting into the settings object, and WriteSettings copies the same fields back, pairing
 * the accessors identically in both directions. The constructor only stores a required converter
 * registry.
 */
using System;

sealed class ModelMapper : IModelMapper
{
    private readonly IConverterRegistry converterRegistry;

    public ModelMapper(IConverterRegistry registry)
    {
        if(registry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399412998));
        }
        converterRegistry = registry;
    }

    /// <summary>
    /// Most settings sit behind a wrapper read with GetValue(); auth source and replica set are
    /// read straight from the section. Keep this mapping in step with WriteSettings so that a round
    /// trip preserves every field.
    /// </summary>
    private static void ReadSettings(IConfigSection section, ConnectionSettings6 settings)
    {
        settings.SetHost(section.GetSettingRows().GetValue());
        settings.SetPort(section.GetSettingBlock().GetValue());
        settings.SetUseSsh(section.GetSettingMode().GetValue());
        settings.SetUsername(section.GetSettingRowsCount().GetValue());
        settings.SetSshPort(section.GetSettingBlockState().GetValue());
        settings.SetDatabase(section.GetSettingOffset().GetValue());
        settings.SetAuthSource(section.GetSettingValue());
        settings.SetUseTls(section.GetSettingMode2().GetValue());
        settings.SetPassword(section.GetSettingSpan().GetValue());
        settings.SetReplicaSet(section.GetSettingPrefix());
    }

    /// <summary>
    /// Mirror of ReadSettings, writing through the wrapper's SetValue(), or through the section's
    /// own setters for auth source and replica set.
    /// </summary>
    private static void WriteSettings(ConnectionSettings6 settings, IConfigSection section)
    {
        section.GetSettingRows().SetValue(settings.GetHost());
        section.GetSettingBlock().SetValue(settings.GetPort());
        section.GetSettingMode().SetValue(settings.GetUseSsh());
        section.GetSettingRowsCount().SetValue(settings.GetUsername());
        section.GetSettingBlockState().SetValue(settings.GetSshPort());
        section.GetSettingOffset().SetValue(settings.GetDatabase());
        section.SetSettingValue(settings.GetAuthSource());
        section.GetSettingMode2().SetValue(settings.GetUseTls());
        section.GetSettingSpan().SetValue(settings.GetPassword());
        section.SetSettingPrefix(settings.GetReplicaSet());
    }
}
