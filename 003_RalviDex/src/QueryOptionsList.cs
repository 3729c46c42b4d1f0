/*
 * Holds, as a named entity, one CollectionQueryOptions per collection, looked up by
 * CollectionName. SaveTo and LoadFrom handle the base entity's fields first and then the list
 * under "CollectionOptions".
 */
using System.Collections.Generic;

[ClassId(1)]
internal class QueryOptionsList : NamedEntity
{
	private readonly List<CollectionQueryOptions> collectionsOptions;

	public QueryOptionsList()
	{
		this.collectionsOptions = new List<CollectionQueryOptions>();
	}

	public override void SaveTo(ISettingsWriter persister)
	{
		base.SaveTo(persister);
		persister.WriteObjectList<CollectionQueryOptions>("CollectionOptions", this.collectionsOptions);
	}

	public override void LoadFrom(ISettingsStore persister, int dataVersion)
	{
		base.LoadFrom(persister, dataVersion);
		persister.ReadObjectList<CollectionQueryOptions>(this.collectionsOptions, "CollectionOptions");
	}

	public CollectionQueryOptions FindByName(string collectionName)
	{
		// The name match is exact and case-sensitive; this returns the first matching entry, or
		// null when there is none.
		return this.collectionsOptions.Find(options => options.CollectionName == collectionName);
	}

	public void AddOrReplace(CollectionQueryOptions collectionOptions)
	{
		// An entry with the same name is replaced at its index, which keeps the list order;
		// otherwise the new entry is appended, so entries added through here keep their names
		// unique.
		int num = this.collectionsOptions.FindIndex(options => options.CollectionName == collectionOptions.CollectionName);
		if (num != -1)
		{
			this.collectionsOptions[num] = collectionOptions;
			return;
		}
		this.collectionsOptions.Add(collectionOptions);
	}
}
