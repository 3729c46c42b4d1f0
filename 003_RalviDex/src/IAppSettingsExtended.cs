/*
 * Adds a file extension string and a file filter string to the application settings.
 */
using System.Runtime.CompilerServices;

public interface IAppSettingsExtended : IAppSettings
{
	[SpecialName]
	string FileExtension();

	[SpecialName]
	string FileFilter();
}
