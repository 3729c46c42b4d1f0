using System.Drawing;

namespace RalviDex
{
	internal sealed class SaveShortcutItem : MenuNode
	{
		internal SaveShortcutItem()
			: base(StringLookup.GetString(-1399749444))
		{
		}

		public override Image GetImage()
		{
			return ImageResources7.LoadBitmap67();
		}

		public override string Title()
		{
			return StringLookup.GetString(-1399749444);
		}

		/// <summary>
		/// Bound to Ctrl+S.
		/// </summary>
		public override KeyCommand Shortcut()
		{
			return KeyCommand.CtrlS;
		}
	}
}
