using System.Collections.Generic;

/// <summary>
/// Map-reduce editor settings shared by the open editors (kept in static fields, since every
/// resolve builds a new binder): the limit switch, the limit and the
/// output kind last chosen in a bound editor are what the next bound editor starts with.
/// </summary>
internal class MapReduceSettings : IItemBinder
{
	private readonly Dictionary<ITableView, ValueChangedHandler<bool>> useLimitHandlers = new Dictionary<ITableView, ValueChangedHandler<bool>>();

	private readonly Dictionary<ITableView, ValueChangedHandler<int>> limitHandlers = new Dictionary<ITableView, ValueChangedHandler<int>>();

	private readonly Dictionary<ITableView, ValueChangedHandler<string>> outputHandlers = new Dictionary<ITableView, ValueChangedHandler<string>>();

	private static bool useLimit;

	private static int limit = 100;

	private static string output;

	/// <summary>
	/// Gives the editor the last choices and follows its changes.
	/// </summary>
	public void Bind(ITableView view)
	{
		if (view == null || this.useLimitHandlers.ContainsKey(view))
		{
			return;
		}
		view.UseLimit().SetCurrent(MapReduceSettings.useLimit);
		view.Limit().SetCurrent(MapReduceSettings.limit);
		if (!string.IsNullOrEmpty(MapReduceSettings.output))
		{
			view.Output().SetCurrent(MapReduceSettings.output);
		}
		ValueChangedHandler<bool> onUseLimit = value => MapReduceSettings.useLimit = value;
		ValueChangedHandler<int> onLimit = value => MapReduceSettings.limit = value;
		ValueChangedHandler<string> onOutput = value => MapReduceSettings.output = value;
		view.UseLimit().AddChanging(onUseLimit);
		view.Limit().AddChanging(onLimit);
		view.Output().AddChanging(onOutput);
		this.useLimitHandlers.Add(view, onUseLimit);
		this.limitHandlers.Add(view, onLimit);
		this.outputHandlers.Add(view, onOutput);
	}

	public void Unbind(ITableView view)
	{
		if (view == null || !this.useLimitHandlers.ContainsKey(view))
		{
			return;
		}
		view.UseLimit().RemoveChanging(this.useLimitHandlers[view]);
		view.Limit().RemoveChanging(this.limitHandlers[view]);
		view.Output().RemoveChanging(this.outputHandlers[view]);
		this.useLimitHandlers.Remove(view);
		this.limitHandlers.Remove(view);
		this.outputHandlers.Remove(view);
	}
}
