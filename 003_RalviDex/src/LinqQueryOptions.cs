/// <summary>
/// LINQ query tab settings (code, class libraries, editor height), one ScriptSettings per server
/// and database; written from LinqQueryViewModel's callers.
/// </summary>
[ClassId(1)]
internal class LinqQueryOptions : IEntityWriter
{
	public LinqQueryOptions()
	{
		this.Databases = new ItemCollection<ScriptSettings>();
	}

	public ItemCollection<ScriptSettings> Databases { get; private set; }

	public void SaveTo(ISettingsWriter writer)
	{
		this.Databases.SaveTo(writer);
	}

	public void LoadFrom(ISettingsStore reader, int version)
	{
		this.Databases.LoadFrom(reader, version);
	}
}
