using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// One registered connection of the explorer (IUserStore.GetConnection): its connection options,
/// title, flags, highlight colour and alias list. The copy constructor copies the options too.
/// </summary>
internal sealed class ServerProfile
{
	private readonly ConnectionSettings7 options;

	private string title;

	private Color? highlightColor;

	private IList<string> items;

	private readonly bool collapsed;

	internal ServerProfile()
	{
		this.options = new ConnectionSettings7();
		this.title = string.Empty;
		this.items = new List<string>();
	}

	internal ServerProfile(ServerProfile other)
	{
		this.options = new ConnectionSettings7(other.options);
		this.title = other.title;
		this.highlightColor = other.highlightColor;
		this.items = new List<string>(other.items);
		this.collapsed = other.collapsed;
		this.Enabled = other.Enabled;
		this.Visible = other.Visible;
	}

	internal ConnectionSettings7 Options
	{
		get { return this.options; }
	}

	/// <summary>Stored with the connection (its "authenticated" flag).</summary>
	internal bool Visible { get; set; }

	internal bool Enabled { get; set; }

	internal string GetTitle()
	{
		return this.title;
	}

	internal void SetTitle(string value)
	{
		this.title = value;
	}

	/// <summary>Null means no highlight colour.</summary>
	internal Color? GetHighlightColor()
	{
		return this.highlightColor;
	}

	internal void SetHighlightColor(Color? value)
	{
		this.highlightColor = value;
	}

	internal IList<string> GetItems()
	{
		return this.items;
	}

	/// <summary>Copies the list, so later changes to the caller's list do not reach the profile.</summary>
	internal void SetItems(IList<string> value)
	{
		this.items = new List<string>(value);
	}

	/// <summary>A collapsed profile is not written when the connections are saved.</summary>
	internal bool GetCollapsed()
	{
		return this.collapsed;
	}
}
