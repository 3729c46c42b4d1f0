/// <summary>
/// Extends IGroupedItems with settings, detail and panel state, an expanded flag and a Closed
/// event.
/// </summary>
public interface IDetailPanel : IGroupedItems
{
	ChoiceProperty Settings { get; }

	BoolSetting Detail { get; }

	OptionsBase PanelState { get; }

	bool IsExpanded { get; set; }

	ChoiceProperty DefaultSettings { get; }

	ChoiceProperty CurrentSettings { get; }

	event FinishedHandler2 Closed;
}
