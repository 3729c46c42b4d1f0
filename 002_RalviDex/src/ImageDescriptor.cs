/*
 * A menu node whose base label, image and title come from StringLookup and ImageResources4
 * lookups.
 */
using System.Drawing;

internal sealed class ImageDescriptor : MenuNode
{
	public ImageDescriptor()
		: base(StringLookup.GetString(
			-1399682932
			))
	{
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override Image GetImage()
	{
		return ImageResources4.LoadBitmap05();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string Title()
	{
		return StringLookup.GetString(
			-1399656100
			);
	}
}
