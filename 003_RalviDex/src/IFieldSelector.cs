/// <summary>
/// Declares a node whose field names and enabled and required state can be set, with label, hint,
/// tooltip and title bindings and three check bindings.
/// </summary>
public interface IFieldSelector : INode
{
	void SetEnabled(bool value);

	void SetFields(string[] value);

	void SetRequired(bool value);
	
	string[] FieldNames { get; set; }
	
	IEditorBinding Label { get; }
	
	IEditorBinding Hint { get; }
	
	IEditorBinding Tooltip { get; }
	
	ICheckBinding Values { get; }
	
	ICheckBinding Defaults { get; }
	
	ICheckBinding Allowed { get; }
	
	IEditorBinding Title { get; }
}
