using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class ImageResources8
{
	private static ResourceManager resourceManager;

	private static CultureInfo culture;

	internal ImageResources8()
	{
	}

	[SpecialName]
	internal static ResourceManager GetResourceManager()
	{
		if (ImageResources8.resourceManager == null)
		{
			ImageResources8.resourceManager = new ResourceManager("Class513", typeof(ImageResources8).Assembly);
		}
		return ImageResources8.resourceManager;
	}

	[SpecialName]
	internal static CultureInfo GetCulture()
	{
		return ImageResources8.culture;
	}

	[SpecialName]
	internal static void SetCulture(CultureInfo value)
	{
		ImageResources8.culture = value;
	}

	[SpecialName]
	internal static Bitmap GetFolderImage()
	{
		return (Bitmap)ImageResources8.GetResourceManager().GetObject("folder", ImageResources8.culture);
	}

	[SpecialName]
	internal static Bitmap GetProgressImage()
	{
		return (Bitmap)ImageResources8.GetResourceManager().GetObject("progress", ImageResources8.culture);
	}
}
