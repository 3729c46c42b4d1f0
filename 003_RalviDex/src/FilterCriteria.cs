/*
 * Immutable holder for three filter settings: two flags and a text that must not be null. IsSameAs
 * compares all three by value, and Describe renders them as lines of text.
 */
using System;
using System.Text;

internal class FilterCriteria
{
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

	internal FilterCriteria(bool ownOps, bool active, string filterText)
	{
		if (filterText == null)
		{
			throw new ArgumentNullException("filterText");
		}
		this.ownOps = ownOps;
		this.active = active;
		this.filterText = filterText;
	}

	internal bool IsSameAs(FilterCriteria other)
	{
		// other must not be null; the text is compared by ordinal value.
		return this.OwnOps == other.OwnOps && this.Active == other.Active && this.FilterText == other.FilterText;
	}

	internal string Describe()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine(string.Format("$ownOps: {0}", FilterCriteria.FormatBoolean(this.OwnOps)));
		stringBuilder.AppendLine(string.Format("active: {0}", FilterCriteria.FormatBoolean(this.Active)));
		// Empty text adds no line, so the output then has exactly two lines, one per flag.
		if (this.FilterText != string.Empty)
		{
			stringBuilder.AppendLine(this.FilterText);
		}
		return stringBuilder.ToString();
	}

	private static string FormatBoolean(bool value)
	{
		// The quotes are part of the result, so true is written as "true" including the quote
		// characters.
		return (value ? "\"true\"" : "\"false\"");
	}

	private readonly bool ownOps;

	private readonly bool active;

	private readonly string filterText;
}
