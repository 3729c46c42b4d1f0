/// <summary>
/// Persistable object that writes itself to an ISettingsWriter and reads back from an
/// ISettingsStore using a version number.
/// </summary>
public interface IEntityWriter
{
	void SaveTo(ISettingsWriter writer);

	void LoadFrom(ISettingsStore store, int version);
}
