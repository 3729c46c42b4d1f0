/*
 * Menu node that is unavailable for every node, has no image, and shows a fixed looked-up title.
 */
using System.Drawing;

namespace RalviDex
{
	internal sealed class HiddenItem : MenuNode
	{
		public HiddenItem()
			: base(StringLookup.GetString(-1399423460))
		{
		}

		public override bool IsAvailableFor(INodeBase node)
		{
			return false;
		}

		public override string Title()
		{
			return StringLookup.GetString(-1399426239);
		}

		public override Image GetImage()
		{
			return null;
		}
	}
}
