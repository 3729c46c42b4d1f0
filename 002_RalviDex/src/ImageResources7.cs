using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ImageResources7
{
    private static System.Resources.ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    internal ImageResources7() { }

    internal static System.Resources.ResourceManager GetResourceManager()
    {
        if (resourceManager == null) { resourceManager = new System.Resources.ResourceManager(StringLookup.GetString(-1399423088), typeof(ImageResources7).Assembly); }
        return resourceManager;
    }

    internal static CultureInfo GetCulture() => resourceCulture;
    internal static void SetCulture(CultureInfo culture) => resourceCulture = culture;

    internal static Bitmap LoadBitmap01() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682210), resourceCulture);
    internal static Bitmap LoadBitmap02() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423040), resourceCulture);
    internal static Bitmap LoadBitmap03() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682932), resourceCulture);
    internal static Bitmap LoadBitmap04() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423016), resourceCulture);
    internal static Bitmap LoadBitmap05() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769916), resourceCulture);
    internal static Bitmap LoadBitmap06() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399677319), resourceCulture);
    internal static Bitmap LoadBitmap07() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399422988), resourceCulture);
    internal static Bitmap LoadBitmap08() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423230), resourceCulture);
    internal static Bitmap LoadBitmap09() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423203), resourceCulture);
    internal static Bitmap LoadBitmap10() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423189), resourceCulture);
    internal static Bitmap LoadBitmap11() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682926), resourceCulture);
    internal static Bitmap LoadBitmap12() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682905), resourceCulture);
    internal static Bitmap LoadBitmap13() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769884), resourceCulture);
    internal static Bitmap LoadBitmap14() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423167), resourceCulture);
    internal static Bitmap LoadBitmap15() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399770105), resourceCulture);
    internal static Bitmap LoadBitmap16() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399671437), resourceCulture);
    internal static Bitmap LoadBitmap17() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423143), resourceCulture);
    internal static Bitmap LoadBitmap18() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423116), resourceCulture);
    internal static Bitmap LoadBitmap19() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423872), resourceCulture);
    internal static Bitmap LoadBitmap20() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399770060), resourceCulture);
    internal static Bitmap LoadBitmap21() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423844), resourceCulture);
    internal static Bitmap LoadBitmap22() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423830), resourceCulture);
    internal static Bitmap LoadBitmap23() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423808), resourceCulture);
    internal static Bitmap LoadBitmap24() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423787), resourceCulture);
    internal static Bitmap LoadBitmap25() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423770), resourceCulture);
    internal static Bitmap LoadBitmap26() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423758), resourceCulture);
    internal static Bitmap LoadBitmap27() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423988), resourceCulture);
    internal static Bitmap LoadBitmap28() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423982), resourceCulture);
    internal static Bitmap LoadBitmap29() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682853), resourceCulture);
    internal static Bitmap LoadBitmap30() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423955), resourceCulture);
    internal static Bitmap LoadBitmap31() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423951), resourceCulture);
    internal static Bitmap LoadBitmap32() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399770020), resourceCulture);
    internal static Bitmap LoadBitmap33() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682834), resourceCulture);
    internal static Bitmap LoadBitmap34() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769999), resourceCulture);
    internal static Bitmap LoadBitmap35() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769727), resourceCulture);
    internal static Bitmap LoadBitmap36() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769711), resourceCulture);
    internal static string LoadString01() => GetResourceManager().GetString(StringLookup.GetString(-1399423932), resourceCulture);
    internal static string LoadString02() => GetResourceManager().GetString(StringLookup.GetString(-1399423920), resourceCulture);
    internal static Bitmap LoadBitmap37() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769695), resourceCulture);
    internal static Bitmap LoadBitmap38() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769668), resourceCulture);
    internal static Bitmap LoadBitmap39() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769628), resourceCulture);
    internal static Bitmap LoadBitmap40() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399683066), resourceCulture);
    internal static Bitmap LoadBitmap41() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399683051), resourceCulture);
    internal static Bitmap LoadBitmap42() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769856), resourceCulture);
    internal static Bitmap LoadBitmap43() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399710639), resourceCulture);
    internal static Bitmap LoadBitmap44() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423901), resourceCulture);
    internal static Bitmap LoadBitmap45() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423880), resourceCulture);
    internal static Bitmap LoadBitmap46() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423600), resourceCulture);
    internal static Bitmap LoadBitmap47() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423570), resourceCulture);
    internal static Bitmap LoadBitmap48() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423546), resourceCulture);
    internal static Bitmap LoadBitmap49() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399657190), resourceCulture);
    internal static Bitmap LoadBitmap50() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423522), resourceCulture);
    internal static Bitmap LoadBitmap51() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423507), resourceCulture);
    internal static Bitmap LoadBitmap52() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423491), resourceCulture);
    internal static Bitmap LoadBitmap53() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423729), resourceCulture);
    internal static Bitmap LoadBitmap54() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769788), resourceCulture);
    internal static Bitmap LoadBitmap55() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399683019), resourceCulture);
    internal static Bitmap LoadBitmap56() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399677324), resourceCulture);
    internal static Bitmap LoadBitmap57() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423719), resourceCulture);
    internal static Bitmap LoadBitmap58() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399683004), resourceCulture);
    internal static Bitmap LoadBitmap59() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682987), resourceCulture);
    internal static Bitmap LoadBitmap60() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399682975), resourceCulture);
    internal static Bitmap LoadBitmap61() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769775), resourceCulture);
    internal static Bitmap LoadBitmap62() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399451896), resourceCulture);
    internal static Bitmap LoadBitmap63() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423691), resourceCulture);
    internal static Bitmap LoadBitmap64() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423675), resourceCulture);
    internal static Bitmap LoadBitmap65() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769752), resourceCulture);
    internal static Bitmap LoadBitmap66() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423658), resourceCulture);
    internal static Bitmap LoadBitmap67() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399720368), resourceCulture);
    internal static Bitmap LoadBitmap68() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399720348), resourceCulture);
    internal static Bitmap LoadBitmap69() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399656961), resourceCulture);
    internal static Bitmap LoadBitmap70() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423648), resourceCulture);
    internal static Bitmap LoadBitmap71() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399423632), resourceCulture);
    internal static Bitmap LoadBitmap72() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426429), resourceCulture);
    internal static Bitmap LoadBitmap73() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426404), resourceCulture);
    internal static Bitmap LoadBitmap74() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426386), resourceCulture);
    internal static Bitmap LoadBitmap75() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399657171), resourceCulture);
    internal static Bitmap LoadBitmap76() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426363), resourceCulture);
    internal static Bitmap LoadBitmap77() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426348), resourceCulture);
    internal static Bitmap LoadBitmap78() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426330), resourceCulture);
    internal static Bitmap LoadBitmap79() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426314), resourceCulture);
    internal static Bitmap LoadBitmap80() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399657193), resourceCulture);
    internal static Bitmap LoadBitmap81() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426560), resourceCulture);
    internal static Bitmap LoadBitmap82() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426537), resourceCulture);
    internal static Bitmap LoadBitmap83() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426527), resourceCulture);
    internal static Bitmap LoadBitmap84() => (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399426511), resourceCulture);
}
