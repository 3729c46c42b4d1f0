/*
 * Widget contract for filter setup. Callers push a mode, included and excluded value lists, start
 * and end ranges and RequestOptions conditions, read back cell, operand and operator bindings, and
 * subscribe to changed, applied and cleared notifications.
 */
using System.Collections.Generic;

public interface IFilterController : IWidget
{
	void SetFilterMode(ViewPageKind accessState);

	void SetIncludedValues(IEnumerable<string> childTableName);

	/// <summary>
	/// Start and end values arrive as two separate sequences, not as pairs.
	/// </summary>
	void SetRange(IEnumerable<string> startValues, IEnumerable<string> endValues);

	void SetExcludedValues(IEnumerable<string> foreignTableName);

	void SetConditions(IEnumerable<RequestOptions> keyIndex);

	ITextEdit GetStartCell();

	ITextEdit GetEndCell();

	ITextEdit GetMinCell();

	ITextEdit GetMaxCell();

	ICheckBinding GetLeftOperand();

	ICheckBinding GetRightOperand();

	/// <summary>
	/// The And and Or operators are numeric bindings, while the left, right and not operands are
	/// check bindings.
	/// </summary>
	INumericBinding GetAndOperator();

	INumericBinding GetOrOperator();

	ICheckBinding GetNotOperand();

	ITreeNodeEvents GetFilterResult();

	ITreeNodeAccessor GetFilterSummary();

	void SetFilterName(string text);

	void AddFilterChangedHandler(LabelHandler handler);

	void RemoveFilterChangedHandler(LabelHandler handler);

	void AddFilterAppliedHandler(CaptionHandler handler);

	void RemoveFilterAppliedHandler(CaptionHandler handler);

	void AddFilterClearedHandler(AttributeSetter handler);

	void RemoveFilterClearedHandler(AttributeSetter handler);
}
