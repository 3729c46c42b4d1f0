/*
 * Cached node tied to one document entry, which must not be null and is exposed through GetEntry.
 */
using System;

namespace RalviDex
{
	internal abstract class OwnedItemBase : CachedNodeBase, IPageEntryProvider
	{
		private readonly IDocumentEntry entry;

		protected OwnedItemBase(string name, IDocumentEntry owner)
			: base(name)
		{
			if (owner == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399450140));
			}
			entry = owner;
		}

		public override StatusInfo3 CreateView(MenuNode menu)
		{
			StatusInfo3 status = base.CreateView(menu);
			// An inactive status becomes active with empty text when the menu is visible for this
			// node's entry; an already active status passes through unchanged.
			if (!status.GetIsActive() && menu.IsVisibleFor(entry))
			{
				status.SetText(string.Empty);
				status.SetIsActive(true);
			}
			return status;
		}

		public IDocumentEntry GetEntry()
		{
			return entry;
		}
	}
}
