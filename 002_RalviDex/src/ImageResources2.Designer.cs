using System.Globalization;
using System.Resources;
using System.Drawing;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources2
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal ImageResources2()
	{
	}

	/// <summary>
	///   Returns the cached ResourceManager instance used by this class.
	/// </summary>
	internal static ResourceManager GetResourceManager()
	{
		if (ImageResources2.resourceManager == null)
		{
			ImageResources2.resourceManager = new global::System.Resources.ResourceManager(StringLookup.GetString(-1399706079), typeof(ImageResources2).Assembly);
		}
		return ImageResources2.resourceManager;
	}

	/// <summary>
	///   Overrides the current thread's CurrentUICulture property for all
	///   resource lookups using this strongly typed resource class.
	/// </summary>
	internal static CultureInfo GetCulture()
	{
		return ImageResources2.resourceCulture;
	}

	internal static void SetCulture(CultureInfo culture)
	{
		ImageResources2.resourceCulture = culture;
	}

	internal static Bitmap GetBitmapPrimary()
	{
		return (Bitmap)ImageResources2.GetResourceManager().GetObject(StringLookup.GetString(-1399706028), ImageResources2.resourceCulture);
	}

	internal static Bitmap GetBitmapSecondary()
	{
		return (Bitmap)ImageResources2.GetResourceManager().GetObject(StringLookup.GetString(-1399671437), ImageResources2.resourceCulture);
	}

	internal static Bitmap GetBitmapTertiary()
	{
		return (Bitmap)ImageResources2.GetResourceManager().GetObject(StringLookup.GetString(-1399674446), ImageResources2.resourceCulture);
	}

	internal static Bitmap GetBitmapQuaternary()
	{
		return (Bitmap)ImageResources2.GetResourceManager().GetObject(StringLookup.GetString(-1399666807), ImageResources2.resourceCulture);
	}

	internal static Bitmap GetBitmapQuinary()
	{
		return (Bitmap)ImageResources2.GetResourceManager().GetObject(StringLookup.GetString(-1399706024), ImageResources2.resourceCulture);
	}
}
