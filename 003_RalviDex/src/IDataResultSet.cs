/// <summary>
/// Declares a row writer that is sized by Initialize, fed one record at a time from an IDataReader,
/// flushed with a final flag, and counted by written, failed and processed totals.
/// </summary>
internal interface IDataResultSet
{
	void Initialize(int count);

	void WriteRecord(System.Data.IDataReader reader);

	void Flush(bool final);

	[System.Runtime.CompilerServices.SpecialName]
	int RowsWritten();

	[System.Runtime.CompilerServices.SpecialName]
	int RowsFailed();

	[System.Runtime.CompilerServices.SpecialName]
	int RowsProcessed();
}
