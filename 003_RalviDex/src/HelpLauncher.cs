/*
 * Opens the help file named like the entry assembly but with a .chm extension, at the given topic
 * id.
 */
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

public static class HelpLauncher
{
	public static void ShowHelpTopic(Control parent, int topicId)
	{
		string location = Assembly.GetEntryAssembly().Location;
		string fileName = "file://" + System.IO.Path.ChangeExtension(location, ".chm");
		Help.ShowHelp(parent, fileName, HelpNavigator.TopicId, topicId.ToString(CultureInfo.InvariantCulture));
	}
}
