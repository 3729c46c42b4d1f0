/*
 * Opens a topic by numeric id in the .chm help file that sits beside the entry assembly.
 */
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static class HelpLauncher
{
	public static void ShowTopicHelp(Control parent, int topicId)
	{
		string location = Assembly.GetEntryAssembly().Location;
		string fileName = "file://" + Path.ChangeExtension(location, ".chm");
		// The topic id is formatted with the invariant culture so the digits do not depend on
		// locale.
		Help.ShowHelp(parent, fileName, HelpNavigator.TopicId, topicId.ToString(CultureInfo.InvariantCulture));
	}
}
