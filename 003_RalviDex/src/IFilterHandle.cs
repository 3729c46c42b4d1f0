/// <summary>
/// A user's node under its database (UserItem): the user definition it shows, replaced in place
/// by SetFilterExpression.
/// </summary>
internal interface IFilterHandle : ITreeNode, IOwned
{
	UserBase FilterExpression { get; }

	void SetFilterExpression(UserBase filterExpression);
}
