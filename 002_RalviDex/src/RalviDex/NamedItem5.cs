/*
 * Paired-value item with no image, whose title depends on whether both stored values are present.
 */
using System.Drawing;

namespace RalviDex
{
	internal sealed class NamedItem5 : PairedValueBase
	{
		public NamedItem5(string value)
			: base(StringLookup.GetString(-1399654860), value, StringLookup.GetString(-1399671437))
		{
		}

		public override Image GetImage()
		{
			return null;
		}

		public override string Title()
		{
			// The wrapped title appears only when both the primary and the encoded value are
			// non-empty; otherwise a fixed fallback title is returned.
			if (GetPrimaryValue().Length != 0 && GetEncodedValue().Length != 0)
			{
				return StringLookup.GetString(-1399654843) + GetPrimaryValue() + StringLookup.GetString(-1399654711);
			}
			return StringLookup.GetString(-1399654828);
		}
	}
}
