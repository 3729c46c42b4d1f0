/*
 * Declares a widget for editing roles. It adds and removes fields and exposes id, owner, parent
 * and text editors. It holds a settable list of RoleEditorDBRole entries and raises RoleChanged
 * and RoleRemoved.
 */
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;

public interface IRoleEditor : IWidget
{
	void AddFields(string[] fields);

	void RemoveField(string field);

	ITextEdit Id { get; }

	ITextEdit Owner { get; }

	ITextEdit Parent { get; }

	IEditorBinding Title { get; }

	IEditorBinding Caption { get; }

	IEditorBinding Subtitle { get; }

	ITextList Status { get; }

	List<RoleEditorDBRole> Roles { get; set; }

	event RoleChangedHandler RoleChanged;

	event RoleRemovedHandler RoleRemoved;
}
