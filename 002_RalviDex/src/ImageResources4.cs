using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

#nullable disable

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ImageResources4
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal ImageResources4()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        resourceManager ??= new ResourceManager("RalviDex.Systems.Databases.bmg", typeof(ImageResources4).Assembly);
        return resourceManager;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static Bitmap LoadBitmap01()
    {
        return (Bitmap)GetResourceManager().GetObject("down1", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap02()
    {
        return (Bitmap)GetResourceManager().GetObject("right", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap03()
    {
        return (Bitmap)GetResourceManager().GetObject("right2", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap04()
    {
        return (Bitmap)GetResourceManager().GetObject("up1", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap05()
    {
        return (Bitmap)GetResourceManager().GetObject("Icon", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap06()
    {
        return (Bitmap)GetResourceManager().GetObject("IconString", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap07()
    {
        return (Bitmap)GetResourceManager().GetObject("Play", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap08()
    {
        return (Bitmap)GetResourceManager().GetObject("arrow_1", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap09()
    {
        return (Bitmap)GetResourceManager().GetObject("arrow_2", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap10()
    {
        return (Bitmap)GetResourceManager().GetObject("arrow_3", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap11()
    {
        return (Bitmap)GetResourceManager().GetObject("arrow_4", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap12()
    {
        return (Bitmap)GetResourceManager().GetObject("arrow_5", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap13()
    {
        return (Bitmap)GetResourceManager().GetObject("button_bar", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap14()
    {
        return (Bitmap)GetResourceManager().GetObject("button_bar_2", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap15()
    {
        return (Bitmap)GetResourceManager().GetObject("button_bar_3", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap16()
    {
        return (Bitmap)GetResourceManager().GetObject("button_bar_4", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap17()
    {
        return (Bitmap)GetResourceManager().GetObject("FoldMode1", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap18()
    {
        return (Bitmap)GetResourceManager().GetObject("FoldMode2", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap19()
    {
        return (Bitmap)GetResourceManager().GetObject("FoldMode3", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap20()
    {
        return (Bitmap)GetResourceManager().GetObject("FoldMode4", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap21()
    {
        return (Bitmap)GetResourceManager().GetObject("FoldTextMode1", GetResourceCulture());
    }

    internal static Bitmap LoadBitmap22()
    {
        return (Bitmap)GetResourceManager().GetObject("FoldTextMode2", GetResourceCulture());
    }
}
