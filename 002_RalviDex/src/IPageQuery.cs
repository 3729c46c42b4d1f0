/*
 * Query form holding a tree of node names, five option checkboxes, folder, format and page lists,
 * and a count spinner. Path-changed and message events are subscribed through Add and Remove
 * pairs.
 */
using System.Collections.Generic;

internal interface IPageQuery : IPageTimer, IWidget
{
	void SetTreeNodes(IEnumerable<string> nodes);

	void AddTreeNodesSilently(IEnumerable<string> nodes);

	IFieldList GetFolderPathBinding();

	CheckBinding GetOptionOneBinding();

	CheckBinding GetOptionTwoBinding();

	CheckBinding GetOptionThreeBinding();

	IFieldList GetFormatBinding();

	CheckBinding GetOptionFourBinding();

	CheckBinding GetOptionFiveBinding();

	IFieldList GetPageBinding();

	SpinBinding GetCountBinding();

	void AddPathChanged(PathHandler handler);

	void RemovePathChanged(PathHandler handler);

	void AddMessageRaised(TextCallback handler);

	void RemoveMessageRaised(TextCallback handler);
}
