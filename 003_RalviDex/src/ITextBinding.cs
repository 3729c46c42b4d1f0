/// <summary>
/// A text editor bound to a value. SetVisible, SetReadOnly and SetRequired take the value's three flags in order
/// (enabled, visible, read-only); Refresh focuses the editor.
/// </summary>
public interface ITextBinding : IValueChangedArgs<string>, IPageFlags
{
	string Value { get; set; }

	string GetValue();

	void SetValue(string value);

	void SetVisible(bool enabled);

	void SetReadOnly(bool visible);

	void SetRequired(bool readOnly);

	void Refresh();

	void AddValueChanged(ValueChangedHandler2<string> handler);

	void RemoveValueChanged(ValueChangedHandler2<string> handler);
}
