using System.Collections.Generic;

/// <summary>
/// ITaggable over ControlBinderFactory's combo adapters: the tags are the combo's items.
/// </summary>
public class ComboBindingAdapter : TextBindingAdapter, ITaggable
{
	private readonly IComboEdit combo;

	public ComboBindingAdapter(IComboEdit combo) : base(combo)
	{
		this.combo = combo;
	}

	public void SetItems(IEnumerable<string> tags)
	{
		combo.SetComboItems(tags);
	}
}
