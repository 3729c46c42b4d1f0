/*
 * Declares access to named collections: checking and dropping them, attaching an IItem and mapping
 * a name through GetSafeName. CreateTableWriter turns a name and a DataTable into an
 * IDataResultSet, and SaveCollection takes that result set back.
 */
using System.Data;
using System.Drawing;

internal interface IDataAccess
{
	void Attach(IItem item);

	string GetSafeName(string name);

	bool CollectionExists(string name);

	void DropCollection(string name);

	IDataResultSet CreateTableWriter(string name, DataTable table);

	void SaveCollection(IDataResultSet resultSet);

	/// <summary>
	/// The color is nullable, so callers must handle the case where no color is set.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	System.Nullable<Color> CollectionColor();

	[System.Runtime.CompilerServices.SpecialName]
	string Label();

	/// <summary>
	/// CollectionTitle has only a setter form here, while CollectionNotes below has both a getter
	/// and a setter.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void CollectionTitle(string value);

	[System.Runtime.CompilerServices.SpecialName]
	string CollectionNotes();

	[System.Runtime.CompilerServices.SpecialName]
	void CollectionNotes(string value);

	[System.Runtime.CompilerServices.SpecialName]
	string ItemKind();
}
