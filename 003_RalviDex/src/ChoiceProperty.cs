using System.Collections.Generic;

/// <summary>
/// 003's name for a text value with the list of values it may take (002's ObservableValues).
/// </summary>
public class ChoiceProperty : ObservableValues
{
	public ChoiceProperty(string value) : base(value)
	{
	}

	public ChoiceProperty(string value, IEnumerable<string> items) : base(value, items)
	{
	}

	public string[] Items
	{
		get { return GetValues(); }
	}

	public event Callback ItemsChanged
	{
		add { AddChangeHandler(value); }
		remove { RemoveChangeHandler(value); }
	}

	public void SetChoices(IEnumerable<string> items)
	{
		SetValues(items);
	}
}
