/*
 * Declares a loader that reads rows from an IDataReader and reports row, column and position
 * counts.
 */
using System.Data;

public interface IDataRowLoader
{
	void Skip(int count);
	
	void Load(IDataReader reader);
	
	void SetStreaming(bool value);
	
	int RowCount { get; }
	
	int ColumnCount { get; }
	
	int Position { get; }
}
