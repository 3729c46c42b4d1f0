/// <summary>
/// Reader whose Try methods return a success bool and hand back a version, a count or a value
/// through out parameters.
/// </summary>
public interface IConfigReader
{
	void Open();

	void Close();

	bool TryReadHeader(string name, out int version, out int count);

	void ExitElement();

	bool TryReadValue(string name, out string value);
}
