/*
 * Sends role-changing commands to the database. Each method builds a BSON command document and
 * passes it to RunCommand, adding a writeConcern field only when one is given.
 */
using WriteConcern = MongoDB.Driver.WriteConcern;
using MongoDB.Bson;

internal class RoleCommands : IRelationWriter
{
	private readonly IDatabase database;

	#region Constructor

	internal RoleCommands(IDatabase database)
	{
		if (database == null)
		{
			throw new System.ArgumentNullException("databaseEngine");
		}
		this.database = database;
	}

	#endregion Constructor

	#region Methods

    /// <summary>
    /// Despite its name, this drops the role named by criteria.Title.
    /// </summary>
    public void SetRelation(IEntityCriteria criteria, WriteConcern writeConcern)
	{
        var document = new BsonDocument { { "dropRole", criteria.Title } };
		if (writeConcern != null)
		{
			document.Add("writeConcern", writeConcern.ToBsonDocument());
		}
		this.database.RunCommand(document);
	}

    public void UpdateRelation(IEntityCriteria criteria, RoleDefinition role, WriteConcern writeConcern)
	{
		var document = new BsonDocument();
		// The command name must be the first field of the document, so it is added before the
		// role's own fields from AppendTo.
		document.Add("updateRole", criteria.Title);
		role.AppendTo(document);
		if (writeConcern != null)
		{
			document.Add("writeConcern", writeConcern.ToBsonDocument());
		}
		this.database.RunCommand(document);
	}

	public void AddRelation(RoleDefinition role, WriteConcern writeConcern)
	{
		var document = new BsonDocument();
		document.Add("createRole", role.GetName());
		role.AppendTo(document);
		if (writeConcern != null)
		{
			document.Add("writeConcern", writeConcern.ToBsonDocument());
		}
		this.database.RunCommand(document);
	}

	#endregion Methods
}
