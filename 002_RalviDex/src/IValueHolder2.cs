/// <summary>
/// Check HasValue before relying on GetValue.
/// </summary>
internal interface IValueHolder2
{
	bool HasValue();

	object GetValue();

	void ClearValue();
}
