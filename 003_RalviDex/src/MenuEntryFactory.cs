/*
 * Fills the tools menu and picks the connect or disconnect entry depending on the connection
 * state.
 */
using DevExpress.XtraEditors;

using MongoDB.Bson;

internal class MenuEntryFactory
{
	internal static void AddStandardMenuItems(InitWindowsMenu menu, bool shellEnabled)
	{
		// Of the items added here, only the shell tool has its enabled state set from the caller's
		// flag.
		menu.Add(new ShellTool2
		{
			IsVisible = true,
			IsEnabled = shellEnabled
		});
		menu.Add(new FileManagerTool());
		menu.Add(new RunningOperationsMonitor());
		menu.Add(new MapReduceEditorTool());
		menu.Add(new LinqQueryCommand());
	}

	internal static MenuCommand CreateMenuEntry(bool isConnected, bool isVisible = false, bool isEnabled = false)
	{
		if (!isConnected)
		{
			return new ConnectMenuItem
			{
				IsVisible = isVisible,
				IsEnabled = isEnabled
			};
		}
		// isEnabled applies only to the connect item, and this item keeps its default enabled
		// state.
		return new DisconnectMenuItem
		{
			IsVisible = isVisible
		};
	}
}
