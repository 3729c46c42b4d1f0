/// <summary>
/// The "LinqQuery" command: opens (or brings back) the database's LINQ query window, as
/// MapReduceEditHandler does for the map-reduce editor.
/// </summary>
internal class LinqQueryHandler : IActionHandler {
public LinqQueryHandler(IEntityChecker linqQueryAction) {
if (linqQueryAction == null) {
throw new System.ArgumentNullException("linqQueryAction");
}
this.linqQueryAction = linqQueryAction;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
string nodeName = NodeExtensions.GetNodeName(item);
linqQueryAction.Check(database, nodeName);
}
private readonly IEntityChecker linqQueryAction;
}
