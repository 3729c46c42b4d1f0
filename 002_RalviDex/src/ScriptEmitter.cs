/*
 * Resolves a wizard page from the converter registry for an entry and attaches it to the document
 * tree only when the page accepts the entry. RemoveUserRole does the same with no user.
 */
using System;

internal sealed partial class ScriptEmitter : IUserRoleEditor
{
    private readonly IConverterRegistry converters;
    private readonly IDocumentTree documentTree;

    public ScriptEmitter(IConverterRegistry converters, IDocumentTree documentTree)
    {
      if (converters == null)
        throw new ArgumentNullException(StringLookup.GetString(-1399412953));
      if (documentTree == null)
        throw new ArgumentNullException(StringLookup.GetString(-1399412950));
      this.converters = converters;
      this.documentTree = documentTree;
    }

    /// <summary>
    /// Opens the import page on the database; a given collection is preselected as the target.
    /// </summary>
    public void AssignUser(IDocumentEntry entry, IUserEditor user)
    {
      IWizardPage page = converters.Resolve<IWizardPage>();
      // A page whose AddServer returns false is never placed in the tree.
      if (page.AddServer(entry, user))
        documentTree.SetParentNode(page);
    }

    public void RemoveUserRole(IDocumentEntry entry)
    {
      AssignUser(entry, null);
    }
}
