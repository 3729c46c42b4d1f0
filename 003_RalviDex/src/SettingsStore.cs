/// <summary>
/// Holds the visual theme name and font size, persists them through a settings writer and reader
/// under fixed keys, and raises ThemeChanged when either property setter actually changes a value.
/// </summary>
internal class SettingsStore : IEntityWriter
{
	private string visualTheme;

	private int fontSize;

	public event SettingsChangedHandler ThemeChanged;

	public SettingsStore()
	{
		this.visualTheme = ThemeNames.NormalTheme();
		this.fontSize = 10;
	}

	public virtual void SaveTo(ISettingsWriter writer)
	{
		writer.WriteString("VisualTheme", this.visualTheme, false);
		writer.WriteInt("FontSize", this.fontSize, false);
	}

	public virtual void LoadFrom(ISettingsStore reader, int version)
	{
		// The current value is passed to the reader, and LoadFrom never raises ThemeChanged.
		this.visualTheme = reader.ReadString("VisualTheme", this.visualTheme, false);
		this.fontSize = reader.ReadInt("FontSize", this.fontSize);
	}

	public string VisualTheme
	{
		get
		{
			return this.visualTheme;
		}
		set
		{
			// Assigning the current value is a no-op, so handlers run only on a real change.
			if (this.visualTheme == value)
			{
				return;
			}
			this.visualTheme = value;
			SettingsChangedHandler handler = this.ThemeChanged;
			if (handler != null)
			{
				handler();
			}
		}
	}

	public int FontSize
	{
		get
		{
			return this.fontSize;
		}
		set
		{
			if (this.fontSize == value)
			{
				return;
			}
			this.fontSize = value;
			// A font size change raises the same ThemeChanged event as a theme change.
			SettingsChangedHandler handler = this.ThemeChanged;
			if (handler != null)
			{
				handler();
			}
		}
	}
}
