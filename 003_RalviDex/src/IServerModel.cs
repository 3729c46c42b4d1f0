using System.Collections.Generic;

/// <summary>
/// The mongodump model as ServerWindowPresenter binds it (slots in the view's order: output folder,
/// database path, the repair / forceTableScan / dumpDbUsersAndRoles / directoryperdb / gzip flags,
/// archive file, parallel collections) and as the "mongodump" handler opens it. TitleText lists the
/// available collections and StatusText the selected ones; SetTitleText selects one and
/// SetStatusText deselects one.
/// </summary>
internal interface IServerModel : IExtendedStyledControl, IStyledControl
{
	void Open(IMongoRepository database, List<string> names);

	StringValue MainField();

	IEnumerable<string> MainFieldItems();

	StringValue SecondField();

	IEnumerable<string> SecondFieldItems();

	StringValue ThirdField();

	IEnumerable<string> ThirdFieldItems();

	BooleanValue Flag1();

	BooleanValue Flag2();

	BooleanValue Flag3();

	BooleanValue Flag4();

	BooleanValue Flag5();

	IntSetting Number();

	IEnumerable<string> TitleText();

	IEnumerable<string> StatusText();

	void SetTitleText(string name);

	void SetStatusText(string name);
}
