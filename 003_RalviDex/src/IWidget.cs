/*
 * Widget that can be opened and closed, with a title, a description, an image and a nullable
 * accent color. SetData takes an untyped object, and keyboard shortcuts can be switched on or off.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public interface IWidget
{
	void Open();

	void Close();

	void SetShortcutsEnabled(bool enabled);

	void SetData(object data);

	[SpecialName]
	string GetTitle();

	[SpecialName]
	void SetTitle(string title);

	[SpecialName]
	string GetDescription();

	[SpecialName]
	void SetDescription(string description);

	[SpecialName]
	Image GetImage();

	[SpecialName]
	Color? GetAccentColor();

	[SpecialName]
	void SetAccentColor(Color? color);
}
