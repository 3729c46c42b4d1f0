/*
 * Holds an immutable set of three filter settings, compares two sets by value and renders them as
 * display text.
 */
using System;
using System.Text;

internal class FilterState
{
	private readonly bool ownOps;

	private readonly bool active;

	private readonly string filterText;

	internal bool OwnOps
	{
		get
		{
			return this.ownOps;
		}
	}

	internal bool Active
	{
		get
		{
			return this.active;
		}
	}

	internal string FilterText
	{
		get
		{
			return this.filterText;
		}
	}

	internal FilterState(bool ownOps, bool isActive, string filterText)
	{
		// Null filter text is rejected so the equality and empty-string checks below never meet
		// null; empty text is allowed.
		if (filterText == null)
		{
			throw new ArgumentNullException("filterText");
		}
		this.ownOps = ownOps;
		this.active = isActive;
		this.filterText = filterText;
	}

	internal bool MatchesState(FilterState other)
	{
		// Compares all three fields by value; other must not be null, or reading its properties
		// throws.
		return this.OwnOps == other.OwnOps && this.Active == other.Active && this.FilterText == other.FilterText;
	}

	internal string ToDisplayString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine(string.Format("$ownOps: {0}", FilterState.FormatBool(this.OwnOps)));
		stringBuilder.AppendLine(string.Format("active: {0}", FilterState.FormatBool(this.Active)));
		// Empty filter text adds no third line, so the output is then only the two flag lines.
		if (this.FilterText != string.Empty)
		{
			stringBuilder.AppendLine(this.FilterText);
		}
		return stringBuilder.ToString();
	}

	private static string FormatBool(bool value)
	{
		string result;
		if (!value)
		{
			result = "\"false\"";
		}
		else
		{
			result = "\"true\"";
		}
		return result;
	}
}
