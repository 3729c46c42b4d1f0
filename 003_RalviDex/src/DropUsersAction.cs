using System;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// Drops a batch of users loaded through Load, which must be called before Execute or UserNames.
/// </summary>
internal class DropUsersAction : CommandBase, ITagCollection, IRequestPipeline {
    private readonly IWorkspace workareaModel;
    private readonly IErrorLogger errorDialog;
    private List<IDocumentNode> users;
    public DropUsersAction(IWorkspace workareaModel, IErrorLogger errorDialog) {
        if (workareaModel == null) {
            throw new System.ArgumentNullException("workareaModel");
        }
        if (errorDialog == null) {
            throw new System.ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
    }
    public void Load(IEnumerable<IDocumentNode> items) {
        // Copies the items, so the drop list is fixed at load time.
        users = new List<IDocumentNode>(items);
        Refresh2();
    }
    /// <summary>
    /// Each removal is tried on its own, so a failure is logged and the others continue. The
    /// refresh always runs afterwards.
    /// </summary>
    public override void Execute() {
        foreach (IDocumentNode user in users) {
            try {
                workareaModel.RemoveProcedure(user);
            } catch (System.Exception ex) {
                errorDialog.LogException(ex);
            }
        }
        Refreshed();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public IEnumerable<string> UserNames() {
        // The selector delegate is created on first use and cached for later calls.
        return Enumerable.Select<IDocumentNode, string>((IEnumerable<IDocumentNode>)users, DropUsersAction.UserNameSelector.cachedNameSelector ?? (DropUsersAction.UserNameSelector.cachedNameSelector = new System.Func<IDocumentNode, string>(DropUsersAction.UserNameSelector.instance.SelectName)));
    }
    [System.Serializable]
    private sealed class UserNameSelector {
        public static System.Func<IDocumentNode, string> cachedNameSelector;
        public static readonly DropUsersAction.UserNameSelector instance = new DropUsersAction.UserNameSelector();
        public UserNameSelector() {
        }
        internal string SelectName(IDocumentNode user) {
            return user.Name;
        }
    }
}
