using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal class ImageResources
{
    // Fields
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager("Class497", typeof(ImageResources).Assembly);
        }
        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static Bitmap GetFolderImage()
    {
        return (Bitmap) GetResourceManager().GetObject("folder", resourceCulture);
    }

    internal static Bitmap GetOpenFileImage()
    {
        return (Bitmap) GetResourceManager().GetObject("open_file", resourceCulture);
    }

    internal static Bitmap GetSaveFileImage()
    {
        return (Bitmap) GetResourceManager().GetObject("save_file", resourceCulture);
    }
}
