using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class ImageResources3
{
	private static ResourceManager resourceManager;

	private static CultureInfo culture;

	internal ImageResources3()
	{
	}

	[SpecialName]
	internal static ResourceManager GetResourceManager()
	{
		if (ImageResources3.resourceManager == null)
		{
			ImageResources3.resourceManager = new ResourceManager("Class513", typeof(ImageResources3).Assembly);
		}
		return ImageResources3.resourceManager;
	}

	[SpecialName]
	internal static CultureInfo GetCulture()
	{
		return ImageResources3.culture;
	}

	[SpecialName]
	internal static void SetCulture(CultureInfo value)
	{
		ImageResources3.culture = value;
	}

	[SpecialName]
	internal static Bitmap GetFolderImage()
	{
		return (Bitmap)ImageResources3.GetResourceManager().GetObject("folder", ImageResources3.culture);
	}

	[SpecialName]
	internal static Bitmap GetProgressImage()
	{
		return (Bitmap)ImageResources3.GetResourceManager().GetObject("progress", ImageResources3.culture);
	}
}
