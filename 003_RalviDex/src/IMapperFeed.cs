/*
 * Adds and removes mappers described by CollationOptions, flushes them, and exposes nine settings
 * objects, each either a ChoiceProperty or a BoolSetting.
 */
using System.Runtime.CompilerServices;

internal interface IMapperFeed
{
	void AddMapper(CollationOptions options);

	void RemoveMapper(CollationOptions options);

	void Flush();

	/// <summary>
	/// ChoiceProperty and BoolSetting getters are interleaved, so check each return type before
	/// changing a caller.
	/// </summary>
	[SpecialName]
	ChoiceProperty GetRecordSet();

	[SpecialName]
	ChoiceProperty GetWriteSet();

	[SpecialName]
	BoolSetting GetDocumentSet();

	[SpecialName]
	ChoiceProperty GetReadSet();

	[SpecialName]
	BoolSetting GetFilterSet();

	[SpecialName]
	ChoiceProperty GetSortSet();

	[SpecialName]
	ChoiceProperty GetTargetSet();

	[SpecialName]
	BoolSetting GetIndexSet();

	[SpecialName]
	BoolSetting GetKeySet();
}
