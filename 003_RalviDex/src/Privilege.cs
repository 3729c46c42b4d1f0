/*
 * Models one privilege of a role as a resource plus a list of action strings. The resource is a
 * kind together with database and collection names. Because the setters are private, the resource
 * is fixed once a factory or the copy constructor has built it. The action list stays open, and
 * callers fill it through GetActions, since no factory takes actions.
 */
using System;
using System.Collections.Generic;

internal class Privilege
{
	private PrivilegeResourceType resourceKind;

	private string database;

	private string collection;

	private List<string> actions;

	#region Constructor

	/// <summary>
	/// Starts every instance with empty database and collection names and an empty action list, so
	/// cluster and any-resource privileges never hold null strings.
	/// </summary>
	private Privilege()
	{
		this.SetResourceKind(PrivilegeResourceType.const_0);
		this.SetDatabase(string.Empty);
		this.SetCollection(string.Empty);
		this.SetActions(new List<string>());
	}

	internal Privilege(Privilege source)
	{
		this.SetResourceKind(source.GetResourceKind());
		this.SetDatabase(source.GetDatabase());
		this.SetCollection(source.GetCollection());
		// A new list is built so the copy's actions can change without touching the source's.
		this.SetActions(new List<string>(source.GetActions()));
	}

	#endregion Constructor

	#region Methods

	internal static Privilege ClusterResource()
	{
		var privilege = new Privilege();
		privilege.SetResourceKind(PrivilegeResourceType.const_1);
		return privilege;
	}

	internal static Privilege AnyResource()
	{
		var privilege = new Privilege();
		privilege.SetResourceKind(PrivilegeResourceType.const_2);
		return privilege;
	}

	internal static Privilege CollectionResource(string database, string collection)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		if (collection == null)
		{
			throw new ArgumentNullException("collection");
		}
		var privilege = new Privilege();
		privilege.SetResourceKind(PrivilegeResourceType.const_0);
		privilege.SetDatabase(database);
		privilege.SetCollection(collection);
		return privilege;
	}

	/// <summary>
	/// True only when the kind, both names and the action lists (as ListEquality judges them) all
	/// match. The other privilege must not be null.
	/// </summary>
	internal bool IsSameAs(Privilege other)
	{
		return this.GetResourceKind() == other.GetResourceKind()
			&& this.GetDatabase() == other.GetDatabase()
			&& this.GetCollection() == other.GetCollection()
			&& ListEquality.AreEqual(this.GetActions(), other.GetActions());
	}

	/// <summary>
	/// The resource as the role editor shows it: db and collection, cluster or anyResource.
	/// </summary>
	internal string Describe()
	{
		switch (this.GetResourceKind())
		{
			case PrivilegeResourceType.Collection:
				return string.Format("db: \"{0}\", collection: \"{1}\"", this.GetDatabase(), this.GetCollection());
			case PrivilegeResourceType.Cluster:
				return "cluster: true";
			case PrivilegeResourceType.AnyResource:
				return "anyResource: true";
		}
		// Any resource kind without a case above throws.
		throw new ArgumentOutOfRangeException();
	}

	/// <summary>
	/// The actions quoted and joined with ", "; an empty list gives an empty string.
	/// </summary>
	internal string JoinNames()
	{
		string result = string.Empty;
		foreach (string action in this.GetActions())
		{
			if (result != string.Empty)
			{
				// The separator is added only once something has been written, so a one-action
				// list has no comma. For example, ["find", "insert"] gives "find", "insert", each
				// wrapped in double quotes.
				result = result + ", ";
			}
			result = result + "\"" + action + "\"";
		}
		return result;
	}

	#endregion Methods

	#region Properties

	internal PrivilegeResourceType GetResourceKind()
	{
		return this.resourceKind;
	}

	private void SetResourceKind(PrivilegeResourceType resourceKind)
	{
		this.resourceKind = resourceKind;
	}

	internal string GetDatabase()
	{
		return this.database;
	}

	private void SetDatabase(string database)
	{
		this.database = database;
	}

	internal string GetCollection()
	{
		return this.collection;
	}

	private void SetCollection(string collection)
	{
		this.collection = collection;
	}

	/// <summary>
	/// Returns the live list, not a copy, so adding to it changes this privilege.
	/// </summary>
	internal List<string> GetActions()
	{
		return this.actions;
	}

	private void SetActions(List<string> actions)
	{
		this.actions = actions;
	}

	#endregion Properties
}
