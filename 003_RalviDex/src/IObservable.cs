/// <summary>
/// Control-like state (text, enabled, visible, read-only) with a StateChanged event and a focus
/// call.
/// </summary>
public interface IObservable
{
	void Focus2();

	string Text { get; set; }

	bool Enabled { get; set; }

	bool Visible { get; set; }

	bool ReadOnly { get; set; }

	event NotifiedHandler StateChanged;
}
