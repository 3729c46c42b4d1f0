/// <summary>
/// Section a settings page shows; numbered like QueryFilter (0 to 6), which SettingsBinder casts it to.
/// </summary>
internal enum DataSourceRef
{
	General,
	Query,
	Names,
	InputFolder,
	OutputFolder,
	Format,
	Count
}
