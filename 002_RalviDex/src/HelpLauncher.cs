using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static class HelpLauncher
{
    /// <summary>
    /// Opens the help file next to the entry executable, with the same name and a .chm extension,
    /// at the numeric topic id.
    /// </summary>
    public static void ShowTopicHelp(Control parent, int nTopic)
    {
        // Qual o nome do arquivo CHM da aplicacao.
        var assembly = Assembly.GetEntryAssembly();
        var chmFile = Path.ChangeExtension(assembly.Location, ".chm");

        // Abre a ajuda na topica informada.
        Help.ShowHelp(parent, chmFile, HelpNavigator.TopicId, nTopic.ToString(CultureInfo.InvariantCulture));
    }
}
