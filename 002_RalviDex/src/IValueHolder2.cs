/// <summary>
/// Check MoveNext before relying on GetValue.
/// </summary>
internal interface IValueHolder2
{
	bool MoveNext();

	object GetValue();

	void ClearValue();
}
