/*
 * Assigns an IUserEditor to an entry, or removes that entry's user role.
 */
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IUserRoleEditor {
    void AssignUser( IDocumentEntry documentTab, IUserEditor user );
    void RemoveUserRole( IDocumentEntry documentTab );
}
