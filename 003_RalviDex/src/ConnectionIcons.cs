using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal class ConnectionIcons
{
    private static ResourceManager resourceManager;

    private static CultureInfo culture;

    internal ConnectionIcons()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager("Class481", typeof(ConnectionIcons).Assembly);
        }
        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return culture;
    }

    internal static void SetCulture(CultureInfo value)
    {
        culture = value;
    }

    internal static Bitmap GetAbout16Icon()
    {
        return (Bitmap)GetResourceManager().GetObject("about16", culture);
    }

    internal static Bitmap GetAddIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("add", culture);
    }

    internal static Bitmap GetArrowRefreshIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("arrow_refresh", culture);
    }

    internal static Bitmap GetClipboardIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("clipboard", culture);
    }

    internal static Bitmap GetConnectIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("connect", culture);
    }

    internal static Bitmap GetDeleteIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("delete", culture);
    }

    internal static Bitmap GetDisconnectIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("disconnect", culture);
    }

    internal static Bitmap GetDoorIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("door", culture);
    }

    internal static Bitmap GetEmailGoIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("email_go", culture);
    }

    internal static Bitmap GetHelpIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("help", culture);
    }

    internal static Bitmap GetImportSqlDatabaseIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("ImportSqlDatabase", culture);
    }

    internal static Bitmap GetOptions2Icon()
    {
        return (Bitmap)GetResourceManager().GetObject("options2", culture);
    }

    internal static Bitmap GetPencilIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("pencil", culture);
    }

    internal static Bitmap GetRefreshBlueIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("refresh_blue", culture);
    }

    internal static Bitmap GetScriptAsIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("scriptAs", culture);
    }

    internal static Bitmap GetServerAddIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("server_add", culture);
    }

    internal static Bitmap GetServerDeleteIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("server_delete", culture);
    }

    internal static Bitmap GetServerEditIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("server_edit", culture);
    }

    internal static Bitmap GetStartPageIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("start_page", culture);
    }

    internal static Bitmap GetWorldIcon()
    {
        return (Bitmap)GetResourceManager().GetObject("world", culture);
    }
}
