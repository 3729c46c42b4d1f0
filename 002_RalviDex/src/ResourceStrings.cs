/// <summary>
/// Holds a file-dialog filter string that offers PNG files only.
/// </summary>
internal static class ResourceStrings
{
	internal static string DefaultText = "PNG|*.png";
}
