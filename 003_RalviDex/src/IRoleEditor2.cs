/*
 * Role editor on IColorSource, fed by an IMongoRepository and filtered by an IEntityCriteria. It
 * holds lists of RoleEditorDBRole and RoleEditorPrivilege, each with a getter and a setter, plus
 * view, toolbar and tree parts. Name and alias lookups come in filtered and unfiltered forms.
 * Saved and loaded events have add/remove pairs.
 */
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;

internal interface IRoleEditor2 : IColorSource
{
	void AssignSource(IMongoRepository session);

	void AssignFilter(IEntityCriteria criteria);

	IDocument GetPrimaryView();

	IDocument GetSecondaryView();

	IDocument GetToolbar();

	ColorBrush GetRoleTree();

	ColorBrush GetRoleNodes();

	BoolSetting GetPrivilegeTree();

	IntValue GetRoleGrid();

	List<RoleEditorDBRole> GetDbRoles();

	void SetDbRoles(List<RoleEditorDBRole> roles);

	List<RoleEditorPrivilege> GetPrivileges();

	void SetPrivileges(List<RoleEditorPrivilege> privileges);

	/// <summary>
	/// Takes a filter string and returns an array of names; GetNames is the form without a filter.
	/// </summary>
	string[] FindNames(string filter);

	string[] FindAliases(string filter);

	string[] GetNames();

	string[] GetAliases();

	string GetTitle();

	void AddSaved(ItemChangedHandler handler);

	void RemoveSaved(ItemChangedHandler handler);

	void AddLoaded(ItemEventHandler handler);

	void RemoveLoaded(ItemEventHandler handler);
}
