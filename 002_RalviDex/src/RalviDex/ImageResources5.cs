using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace RalviDex;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ImageResources5
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal ImageResources5()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager(StringLookup.GetString(-1399668384), typeof(ImageResources5).Assembly);
        }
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

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage01()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667055), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage02()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667018), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage03()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666997), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage04()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666977), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage05()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666968), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage06()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666957), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage07()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682885), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage08()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667193), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage09()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667183), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage10()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667147), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage11()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667127), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage12()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667111), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage13()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667095), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage14()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682834), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage15()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399667073), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage16()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666807), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage17()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399683004), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage18()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666792), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage19()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682957), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage20()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666764), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage21()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666750), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage22()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666741), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage23()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682676), resourceCulture);
    }

    /// <summary>
    /// 查詢類似 (圖示) 的本地化資源 (Bitmap)。
    /// </summary>
    internal static Bitmap GetImage24()
    {
        return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666711), resourceCulture);
    }
}
