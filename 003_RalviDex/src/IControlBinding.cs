/// <summary>
/// A control that only shows a text (a label). The flags are taken in order: enabled, visible, read-only.
/// </summary>
public interface IControlBinding : IPageFlags
{
	void SetLabel(string text);

	void SetVisible(bool enabled);

	void SetReadOnly(bool visible);

	void SetRequired(bool readOnly);

	void Refresh();
}
