/*
 * Keeps one collection's query panel state: the row limit, whether a query is applied, the query,
 * projection and order texts, panel visibility and height, recent queries and the page last
 * opened. SaveTo writes each value under its key, and LoadFrom reads the values back. For most
 * keys LoadFrom passes the current values as fallbacks, so a key missing from the store leaves the
 * value the instance held before loading. The recent query list and the page mode are not stored
 * as plain scalars: the list goes through WriteObjectList/ReadObjectList and the page through its
 * section name.
 */
using System.Collections.Generic;

/// <summary>
/// Settings for one collection's query panel, persisted under the key names written below;
/// LoadFrom reads the same keys back.
/// </summary>
[ClassId(1)]
internal class CollectionQueryOptions : IEntityWriter
{
	/// <summary>
	/// Readonly and passed to ReadObjectList instead of being reassigned, so RecentQueries always
	/// returns this same list object.
	/// </summary>
	private readonly List<QueryOptions> recentQueries;

	public CollectionQueryOptions()
	{
		this.CollectionName = string.Empty;
		this.Limit = 100;
		this.UseQuery = false;
		// The three texts default to "{}", and LoadFrom passes them as fallbacks, so a store
		// lacking these keys leaves them at "{}".
		this.Query = "{}";
		this.Projection = "{}";
		this.Order = "{}";
		this.FilterPanelHeight2 = 0;
		this.ShowQueryPanel = true;
		this.recentQueries = new List<QueryOptions>();
		this.RecentPage = PageOpenMode.Filter;
	}

	public string CollectionName { get; set; }

	public int Limit { get; set; }

	public bool UseQuery { get; set; }

	public string Query { get; set; }

	public string Projection { get; set; }

	public string Order { get; set; }

	public bool ShowQueryPanel { get; set; }

	public PageOpenMode RecentPage { get; set; }

	public List<QueryOptions> RecentQueries
	{
		get { return this.recentQueries; }
	}

	public int FilterPanelHeight2 { get; set; }

	public void SaveTo(ISettingsWriter persister)
	{
		persister.Write("CollectionName", this.CollectionName, false);
		persister.Write("Limit", this.Limit, false);
		persister.Write("UseQuery", this.UseQuery);
		persister.Write("Query", this.Query, false);
		persister.Write("Projection", this.Projection, false);
		persister.Write("Order", this.Order, false);
		persister.Write("FilterPanelHeight2", this.FilterPanelHeight2, false);
		persister.Write("ShowQueryPanel", this.ShowQueryPanel);
		persister.WriteObjectList<QueryOptions>("RecentQueries", this.recentQueries);
		persister.Write("RecentPage", SettingsSections.GetSectionName(this.RecentPage), false);
	}

	public void LoadFrom(ISettingsStore persister, int dataVersion)
	{
		// Read without a fallback value, unlike the keys below.
		this.CollectionName = persister.Read("CollectionName", false);
		this.Limit = persister.Read("Limit", this.Limit);
		this.UseQuery = persister.ReadBool("UseQuery", this.UseQuery);
		this.Query = persister.Read("Query", this.Query, false);
		this.Projection = persister.Read("Projection", this.Projection, false);
		this.Order = persister.Read("Order", this.Order, false);
		this.FilterPanelHeight2 = persister.Read("FilterPanelHeight2", this.FilterPanelHeight2);
		this.ShowQueryPanel = persister.ReadBool("ShowQueryPanel", this.ShowQueryPanel);
		persister.ReadObjectList<QueryOptions>(this.recentQueries, "RecentQueries");

		string text;
		PageOpenMode page;

		// RecentPage is saved as a section name (see SaveTo). Empty or unparsable text keeps the
		// current value, which is Filter on a new instance.
		text = persister.Read("RecentPage", string.Empty, false);
		if ((text != string.Empty) && SettingsSections.TryParseSection(text, out page))
		{
			this.RecentPage = page;
		}
	}
}
