/// <summary>
/// A custom role's node under its database (FunctionNode2): the role it shows, replaced in place
/// by Bind after an update.
/// </summary>
public interface IDatabaseSource : IItem, IBindable2
{
	string Title { get; }

	DatabaseRef Role { get; }

	void Bind(DatabaseRef role);
}
