using System.Globalization;
using System.Resources;
using System.Drawing;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources6
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal ImageResources6()
	{
	}

	/// <summary>
	///   Returns the cached ResourceManager instance used by this class.
	/// </summary>
	internal static ResourceManager GetResourceManager()
	{
		if (ImageResources6.resourceManager == null)
		{
			ImageResources6.resourceManager = new global::System.Resources.ResourceManager(StringLookup.GetString(-1399706079), typeof(ImageResources6).Assembly);
		}
		return ImageResources6.resourceManager;
	}

	/// <summary>
	///   Overrides the current thread's CurrentUICulture property for all
	///   resource lookups using this strongly typed resource class.
	/// </summary>
	internal static CultureInfo GetCulture()
	{
		return ImageResources6.resourceCulture;
	}

	internal static void SetCulture(CultureInfo culture)
	{
		ImageResources6.resourceCulture = culture;
	}

	internal static Bitmap GetBitmapPrimary()
	{
		return (Bitmap)ImageResources6.GetResourceManager().GetObject(StringLookup.GetString(-1399706028), ImageResources6.resourceCulture);
	}

	internal static Bitmap GetBitmapSecondary()
	{
		return (Bitmap)ImageResources6.GetResourceManager().GetObject(StringLookup.GetString(-1399671437), ImageResources6.resourceCulture);
	}

	internal static Bitmap GetBitmapTertiary()
	{
		return (Bitmap)ImageResources6.GetResourceManager().GetObject(StringLookup.GetString(-1399674446), ImageResources6.resourceCulture);
	}

	internal static Bitmap GetBitmapQuaternary()
	{
		return (Bitmap)ImageResources6.GetResourceManager().GetObject(StringLookup.GetString(-1399666807), ImageResources6.resourceCulture);
	}

	internal static Bitmap GetBitmapQuinary()
	{
		return (Bitmap)ImageResources6.GetResourceManager().GetObject(StringLookup.GetString(-1399706024), ImageResources6.resourceCulture);
	}
}
