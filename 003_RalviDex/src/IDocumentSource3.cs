/*
 * Public pipeline contract attached to an IMongoRepository under a name, with IsReady for state
 * and getter/setter pairs for mode, tags, title, owner and comment.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public interface IDocumentSource3 : IRequestPipeline
{
	void Attach(IMongoRepository repository, string name);

	bool IsReady();

	[SpecialName]
	ViewMode Mode();

	[SpecialName]
	void Mode(ViewMode mode);

	[SpecialName]
	IEnumerable<string> Tags();

	[SpecialName]
	void Tags(IEnumerable<string> tags);

	[SpecialName]
	string Title();

	[SpecialName]
	void Title(string value);

	[SpecialName]
	string Owner();

	[SpecialName]
	void Owner(string value);

	[SpecialName]
	string Comment();

	[SpecialName]
	void Comment(string value);

	/// <summary>
	/// Metadata, Keys and Ids are read-only; Ids yields BSON ObjectId values.
	/// </summary>
	[SpecialName]
	BooleanValue Metadata();

	[SpecialName]
	IEnumerable<string> Keys();

	[SpecialName]
	IEnumerable<MongoDB.Bson.BsonObjectId> Ids();
}
