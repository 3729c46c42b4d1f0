using System;

internal class NamedResultWriter : IEventBus
{
	public NamedResultWriter(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
		this.Name = "result";
	}

	public void RegisterDatabase(IMongoStore propertyToProcess)
	{
		this.ShowResults(new CommandRequest(propertyToProcess), propertyToProcess.Title);
	}

	public void RegisterCollection(IDocumentStore propertyToProcess)
	{
		this.ShowResults(new CommandRequest(propertyToProcess), propertyToProcess.Title);
	}

	public void RegisterDatabaseWithOptions(IMongoStore propertyToProcess, MongoDB.Bson.BsonDocument query, MongoDB.Bson.BsonDocument fields, MongoDB.Bson.BsonDocument sort)
	{
		this.ShowResults(new CommandRequest(propertyToProcess, query, fields, sort), propertyToProcess.Title);
	}

	public void RegisterCollectionWithOptions(IDocumentStore propertyToProcess, MongoDB.Bson.BsonDocument query, MongoDB.Bson.BsonDocument fields, MongoDB.Bson.BsonDocument sort)
	{
		this.ShowResults(new CommandRequest(propertyToProcess, query, fields, sort), propertyToProcess.Title);
	}

	void IEventBus.Submit(IDocumentLoader operationResultsToProcess)
	{
		this.ShowResults(operationResultsToProcess, this.Name);
	}

	public string Name
	{
		get
		{
			return this.name;
		}
		set
		{
			this.name = value;
		}
	}

	private void ShowResults(IDocumentLoader operationResults, string destination)
	{
		this.diContainer.GetInstance<IDocumentService>().Subject().Bind(operationResults, destination);
	}

	private string name;

	private readonly IDiContainer diContainer;
}
