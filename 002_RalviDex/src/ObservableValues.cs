using System.Collections.Generic;

/// <summary>
/// A text value with the list of values it may take; AddChangeHandler subscribers hear when the list changes.
/// </summary>
public class ObservableValues : TextObservable
{
	private string[] values;
	private Callback changed;

	public ObservableValues(string value)
		: this(value, new string[0])
	{
	}

	public ObservableValues(string value, IEnumerable<string> values)
		: base(value)
	{
		this.values = new List<string>(values ?? new string[0]).ToArray();
	}

	public string[] GetValues()
	{
		return values;
	}

	public void SetValues(IEnumerable<string> items)
	{
		values = new List<string>(items ?? new string[0]).ToArray();
		changed?.Invoke();
	}

	public void AddChangeHandler(Callback handler)
	{
		changed = (Callback)System.Delegate.Combine(changed, handler);
	}

	public void RemoveChangeHandler(Callback handler)
	{
		changed = (Callback)System.Delegate.Remove(changed, handler);
	}

	public override void Deactivate()
	{
		base.Deactivate();
		changed = null;
	}
}
