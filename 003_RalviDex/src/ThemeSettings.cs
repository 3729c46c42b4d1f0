/*
 * Holds a visual theme name and a font size, and raises themeChanged only when a setter actually
 * changes a value. SaveTo and LoadFrom persist both values under the keys VisualTheme and
 * FontSize, and loading assigns the fields directly without raising the event.
 */
using System;

public class ThemeSettings : IEntityWriter
{
	[System.Runtime.CompilerServices.SpecialName]
	public string VisualTheme()
	{
		return this.visualTheme;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetVisualTheme(string value)
	{
		// An equal value returns early, so setting the current theme raises nothing; string
		// equality here compares by value.
		if (this.visualTheme == value)
		{
			return;
		}
		this.visualTheme = value;
		if (this.themeChanged != null)
		{
			this.themeChanged();
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public int FontSize()
	{
		return this.fontSize;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetFontSize(int value)
	{
		// Same early return as SetVisualTheme; only a different size raises themeChanged.
		if (this.fontSize == value)
		{
			return;
		}
		this.fontSize = value;
		if (this.themeChanged != null)
		{
			this.themeChanged();
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AddThemeChanged(ThemeChangedHandler handler)
	{
		ThemeChangedHandler delegate8;
		ThemeChangedHandler delegate9 = this.themeChanged;
		do
		{
			delegate8 = delegate9;
			ThemeChangedHandler value = (ThemeChangedHandler)Delegate.Combine(delegate8, handler);
			delegate9 = System.Threading.Interlocked.CompareExchange(ref this.themeChanged, value, delegate8);
		}
		while (delegate9 != (object)delegate8);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveThemeChanged(ThemeChangedHandler handler)
	{
		ThemeChangedHandler delegate8;
		ThemeChangedHandler delegate9 = this.themeChanged;
		do
		{
			delegate8 = delegate9;
			ThemeChangedHandler value = (ThemeChangedHandler)Delegate.Remove(delegate8, handler);
			delegate9 = System.Threading.Interlocked.CompareExchange(ref this.themeChanged, value, delegate8);
		}
		while (delegate9 != (object)delegate8);
	}

	private ThemeChangedHandler themeChanged;
	private string visualTheme;
	private int fontSize;

	public ThemeSettings()
	{
		// Defaults are the theme from ThemeNames.NormalTheme and a font size of 10, and they act
		// as fallbacks in LoadFrom.
		this.visualTheme = ThemeNames.NormalTheme();
		this.fontSize = 10;
	}

	public virtual void SaveTo(ISettingsWriter writer)
	{
		writer.WriteString("VisualTheme", this.visualTheme, false);
		writer.WriteInt("FontSize", this.fontSize, false);
	}

	public virtual void LoadFrom(ISettingsStore store, int version)
	{
		// The current values are passed as fallbacks, so a missing key keeps its previous value.
		// Because the fields are set directly, themeChanged is not raised by a load.
		this.visualTheme = store.ReadStringOrDefault("VisualTheme", this.visualTheme, false);
		this.fontSize = store.ReadInt32("FontSize", this.fontSize);
	}
}
