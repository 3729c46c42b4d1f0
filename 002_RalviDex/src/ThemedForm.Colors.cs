using System.Drawing;

internal partial class ThemedForm
{
	/// <summary>
	/// Highlight of the chosen autocomplete entry: the editor's orange in light kinds, the skin
	/// control colour in Dark.
	/// </summary>
	public static Color GetMenuSelectedColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return Color.Orange;
		}
		return ThemedForm.GetControlColor();
	}

	public static Color GetSuccessForeColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return Color.Green;
		}
		return Color.FromArgb(255, 87, 166, 74);
	}
}
