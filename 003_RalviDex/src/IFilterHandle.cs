/// <summary>
/// A user node in the explorer: the user it stands for, its title and (through IOwned) its database.
/// </summary>
internal interface IFilterHandle : IOwned
{
	UserBase FilterExpression { get; }

	string Title { get; }
}
