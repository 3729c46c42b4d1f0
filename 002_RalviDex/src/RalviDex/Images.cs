using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RalviDex
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal sealed class Images
	{
		private static ResourceManager resourceManager;

		private static CultureInfo resourceCulture;

		internal Images()
		{
		}

		internal static ResourceManager GetResourceManager()
		{
			if (resourceManager == null)
			{
				resourceManager = new ResourceManager(StringLookup.GetString(-1399769298), typeof(Images).Assembly);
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

		internal static Bitmap GetBrowseIcon()
		{
			return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399671437), resourceCulture);
		}

		internal static Bitmap GetFolderIcon()
		{
			return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399769271), resourceCulture);
		}

		internal static Bitmap GetPanelIcon()
		{
			return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399674224), resourceCulture);
		}

		internal static Bitmap GetLogoImage()
		{
			return (Bitmap)GetResourceManager().GetObject(StringLookup.GetString(-1399666741), resourceCulture);
		}
	}
}
