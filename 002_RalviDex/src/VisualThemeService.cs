/*
 * Holds display data for the user interface: a fixed table of link entries, immutable legend
 * records, colour schemes and brush settings. DefaultEntries builds its nine LinkDescriptor values
 * once, when the class is first used, from looked-up strings. LegendEntry keeps the database name,
 * collection, text and owning CommandResult it was given, with a colour and a flag. ColorScheme
 * leaves its twelve colours to subclasses but fixes the autocomplete image indexes for all of
 * them. BrushSettings is a mutable holder whose constructor sets its starting values through its
 * own setters.
 */
using System;

internal static class DefaultEntries
{
	/// <summary>
	/// Every entry shares the same first argument; only the other three lookups differ per entry.
	/// </summary>
	internal static readonly LinkDescriptor[] Entries = new LinkDescriptor[9]
	{
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399616346), StringLookup.GetString(-1399616342), StringLookup.GetString(-1399616500)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399618903), StringLookup.GetString(-1399618873), StringLookup.GetString(-1399619055)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399618741), StringLookup.GetString(-1399618717), StringLookup.GetString(-1399619400)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399619077), StringLookup.GetString(-1399619299), StringLookup.GetString(-1399617916)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399617539), StringLookup.GetString(-1399617776), StringLookup.GetString(-1399617697)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399618102), StringLookup.GetString(-1399618076), StringLookup.GetString(-1399618187)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399588855), StringLookup.GetString(-1399588838), StringLookup.GetString(-1399588744)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399587145), StringLookup.GetString(-1399587134), StringLookup.GetString(-1399587083)),
		new LinkDescriptor(StringLookup.GetString(-1399616368), StringLookup.GetString(-1399613920), StringLookup.GetString(-1399587594), StringLookup.GetString(-1399587388))
	};
}
internal sealed class LegendEntry
{
	private readonly string name;

	private readonly string value;

	private readonly string category;

	/// <summary>
	/// The CommandResult this entry belongs to; the constructor rejects null, so GetOwner never
	/// returns null.
	/// </summary>
	private readonly CommandResult owner;

	private readonly System.Drawing.Color color;

	private readonly bool enabled;

	/// <summary>
	/// The constructor renames its inputs: dbName becomes name, dbCollection value, text category,
	/// doc owner and recordLog enabled; colour and flag are value types and need no null check.
	/// </summary>
	public LegendEntry(string dbName, string dbCollection, string text, CommandResult doc, System.Drawing.Color color, bool recordLog)
	{
		if (dbName == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399685013));
		}
		if (dbCollection == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399684994));
		}
		if (text == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399684735));
		}
		if (doc == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399684716));
		}
		name = dbName;
		value = dbCollection;
		category = text;
		owner = doc;
		this.color = color;
		enabled = recordLog;
	}

	public string GetName()
	{
		return name;
	}

	public string GetValue()
	{
		return value;
	}

	public string GetCategory()
	{
		return category;
	}

	public CommandResult GetOwner()
	{
		return owner;
	}

	public System.Drawing.Color GetColor()
	{
		return color;
	}

	public bool IsEnabled()
	{
		return enabled;
	}
}
/// <summary>
/// Subclasses supply the colours. The autocomplete image indexes below are fixed and the same for every scheme.
/// </summary>
internal abstract class ColorScheme
{
	internal abstract System.Drawing.Color GetBaseColor();

	internal abstract System.Drawing.Color GetHighlightColor();

	internal abstract System.Drawing.Color GetShadowColor();

	internal abstract System.Drawing.Color GetBorderColor();

	internal abstract System.Drawing.Color GetTextColor();

	internal abstract System.Drawing.Color GetAccentColor();

	internal abstract System.Drawing.Color GetHoverColor();

	internal abstract System.Drawing.Color GetCommentColor();

	internal abstract System.Drawing.Color GetDisabledColor();

	internal abstract System.Drawing.Color GetMarkerColor();

	internal abstract System.Drawing.Color GetFocusColor();

	internal abstract System.Drawing.Color GetErrorColor();

	/// <summary>
	/// Protected, so instances exist only through subclasses.
	/// </summary>
	protected ColorScheme()
	{
	}

	/// <summary>
	/// Snippets use image 5, entries 1, definitions 4 and plain text 2, whatever the subclass.
	/// </summary>
	internal int GetSnippetImageIndex()
	{
		return 5;
	}

	internal int GetEntryImageIndex()
	{
		return 1;
	}

	internal int GetDefinitionImageIndex()
	{
		return 4;
	}

	/// <summary>
	/// Keywords and types show no image (-1 is no image index in the autocomplete ImageList).
	/// </summary>
	internal int GetKeywordImageIndex()
	{
		return -1;
	}

	internal int GetTypeImageIndex()
	{
		return -1;
	}

	internal int GetTextImageIndex()
	{
		return 2;
	}
}
internal sealed class BrushSettings : ElementBase
{
	/// <summary>
	/// Opacity is stored as given; the setter does not clamp it, so values outside 0 to 1 are kept.
	/// </summary>
	private double opacity;

	private System.Windows.Media.Color fillColor;

	private System.Windows.Media.Color strokeColor;

	private double width;

	/// <summary>
	/// Starting state: fully opaque (1.0), green fill, transparent stroke and zero width; callers
	/// change these through the setters afterwards.
	/// </summary>
	public BrushSettings()
	{
		SetOpacity(1.0);
		SetFillColor(System.Windows.Media.Colors.Green);
		SetStrokeColor(System.Windows.Media.Colors.Transparent);
		SetWidth(0.0);
	}

	public double GetOpacity()
	{
		return opacity;
	}

	public void SetOpacity(double value)
	{
		opacity = value;
	}

	public System.Windows.Media.Color GetFillColor()
	{
		return fillColor;
	}

	public void SetFillColor(System.Windows.Media.Color value)
	{
		fillColor = value;
	}

	public System.Windows.Media.Color GetStrokeColor()
	{
		return strokeColor;
	}

	public void SetStrokeColor(System.Windows.Media.Color value)
	{
		strokeColor = value;
	}

	public double GetWidth()
	{
		return width;
	}

	public void SetWidth(double value)
	{
		width = value;
	}
}
