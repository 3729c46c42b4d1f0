/// <summary>
/// Fills the collection names of the named database (the privilege editor's collection list).
/// </summary>
public delegate void CollectionsLookup(string databaseName, out string[] collections);
