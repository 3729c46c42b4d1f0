/// <summary>
/// Writes an IUserEditor, given an IAsyncHandler to work with while writing.
/// </summary>
internal interface IEntryWriter
{
	void Write(IUserEditor editor, IAsyncHandler handler);
}
