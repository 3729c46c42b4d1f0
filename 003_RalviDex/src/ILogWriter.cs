/// <summary>
/// Writer with paired calls: BeginVersionedElement with EndElement, and BeginCollection, which
/// takes the item count, with EndCollection.
/// </summary>
public interface ILogWriter2
{
	void Open();

	void Close();

	void WriteNullableString(string name, string value);

	void BeginVersionedElement(string name, int version);

	void EndElement();

	void BeginCollection(string name, int count);

	void EndCollection();
}
