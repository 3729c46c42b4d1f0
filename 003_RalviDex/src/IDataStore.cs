/*
 * Declares a named, titled store that binds to a tree node and resolves, checks and removes names.
 */
using System.Data;
using System.Drawing;

public interface IDataStore
{
	void Bind(ITreeNode value);

	string Resolve(string name);
	
	bool Exists(string name);
	
	void Remove(string value);
	
	/// <summary>
	/// Each loader is made from a table name and its schema DataTable, and Unload takes it back.
	/// </summary>
	IDataRowLoader CreateLoader(string tableName, DataTable schemaTable);
	void Unload(IDataRowLoader loader);
	
	string Render(IProcessorController controller);
	
	Color? Color { get; }
	
	string Name { get; set; }
	
	string Title { get; set; }
	
	string Description { get; }
}
