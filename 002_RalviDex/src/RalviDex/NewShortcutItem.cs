/*
 * Menu node with a fixed looked-up name and title, a bitmap from ImageResources7, and the CtrlN
 * key command.
 */
using System.Drawing;

namespace RalviDex
{
	internal sealed class NewShortcutItem : MenuNode
	{
		internal NewShortcutItem()
			: base(StringLookup.GetString(-1399413447))
		{
		}

		public override Image GetImage()
		{
			return ImageResources7.LoadBitmap44();
		}

		public override string Title()
		{
			return StringLookup.GetString(-1399413419);
		}

		public override KeyCommand Shortcut()
		{
			return KeyCommand.CtrlN;
		}
	}
}
