/*
 * Builds on entity events and a color source. It takes an IServer connection and registers named
 * databases from IMongoRepository sessions. It exposes color brushes, string lists, bool settings
 * and two int values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IRepository : IEntityEvents, IColorSource
{
	void SetConnection(IServer connection);

	void AddDatabase(IMongoRepository session, string name);

	/// <summary>
	/// The first getters come in four pairs: writer with names, reader with keys, filter with
	/// indexes, and sort with tags.
	/// </summary>
	[SpecialName]
	ColorBrush GetWriter();

	[SpecialName]
	IEnumerable<string> GetNames();

	[SpecialName]
	ColorBrush GetReader();

	[SpecialName]
	IEnumerable<string> GetKeys();

	[SpecialName]
	ColorBrush GetFilter();

	[SpecialName]
	IEnumerable<string> GetIndexes();

	[SpecialName]
	ColorBrush GetSort();

	[SpecialName]
	IEnumerable<string> GetTags();

	[SpecialName]
	BoolSetting GetLimit();

	[SpecialName]
	BoolSetting GetSkip();

	[SpecialName]
	BoolSetting GetBatch();

	[SpecialName]
	BoolSetting GetTimeout2();

	[SpecialName]
	BoolSetting GetRetry();

	[SpecialName]
	BoolSetting GetPool();

	[SpecialName]
	BoolSetting GetCache();

	[SpecialName]
	BoolSetting GetOptions();

	[SpecialName]
	ColorBrush GetSession();

	[SpecialName]
	BoolSetting GetMode();

	[SpecialName]
	ColorBrush GetState();

	[SpecialName]
	IEnumerable<string> GetLabels();

	/// <summary>
	/// GetHandlerOne and GetHandlerTwo are the only getters here that return IntValue rather than a
	/// brush, a list or a bool setting.
	/// </summary>
	[SpecialName]
	IntValue GetHandlerOne();

	[SpecialName]
	IntValue GetHandlerTwo();

	[SpecialName]
	BoolSetting GetFlag();

	[SpecialName]
	BoolSetting GetMarker();
}
