/// <summary>
/// Declares SaveSettings through an IOptionsWriter and LoadSettings through an IOptionsReader,
/// which also receives an int version.
/// </summary>
public interface IItemVisitor
{
	void SaveSettings(IOptionsWriter writer);

	void LoadSettings(IOptionsReader reader, int version);
}
