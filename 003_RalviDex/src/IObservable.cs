using System.Runtime.CompilerServices;

/// <summary>
/// Shared editor state, where StateChanged uses NotifiedHandler, separate from the typed
/// ValueChanged in IValueHolder.
/// </summary>
public interface IObservable
{
	void Focus2();

	[SpecialName]
	string get_Text();

	[SpecialName]
	void set_Text(string text);

	[SpecialName]
	bool get_Enabled();

	[SpecialName]
	void set_Enabled(bool enabled);

	[SpecialName]
	bool get_Visible();

	[SpecialName]
	void set_Visible(bool visible);

	[SpecialName]
	bool get_ReadOnly();

	[SpecialName]
	void set_ReadOnly(bool readOnly);

	[SpecialName]
	void add_StateChanged(NotifiedHandler handler);

	[SpecialName]
	void remove_StateChanged(NotifiedHandler handler);
}
