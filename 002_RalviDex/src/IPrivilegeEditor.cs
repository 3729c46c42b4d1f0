/// <summary>
/// Reads a role editor privilege for an entry, and edits one and returns the result.
/// </summary>
internal interface IPrivilegeEditor
{
	SolbeDex.MongoDB.Common.RoleEditorPrivilege GetPrivilege(IDocumentEntry entry);

	SolbeDex.MongoDB.Common.RoleEditorPrivilege EditPrivilege(IDocumentEntry entry, SolbeDex.MongoDB.Common.RoleEditorPrivilege privilege);
}
