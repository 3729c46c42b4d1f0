using System.Collections.Generic;

/// <summary>
/// The server editor's model as GeometryPresenter and RecordPropertyMapper see it: the host and
/// port fields, the SSH tunnel fields and the two test commands.
/// </summary>
internal interface IEntityFlags : IGroupedItems
{
	ColorBrush GetFlagSet();

	IntValue GetFlagMap();

	BoolSetting GetFlagList();

	ColorBrush GetFlagTable();

	IntValue GetFlagMatrix();

	ColorBrush GetFlagRows();

	ColorBrush GetFlagColumns();

	BoolSetting GetFlagValues();

	ColorBrush GetFlagKeys();

	ColorBrush GetFlagTitle();

	IDocument GetFlagMode();

	IDocument GetFlagState();

	IEnumerable<string> GetFlagNames();

	bool GetIsReadOnly();

	bool GetIsHidden();

	string GetFlagLabel();

	void SetFlagLabel(string password);

	string GetFlagCaption();

	void SetFlagCaption(string passphrase);
}
