/*
 * Drops a batch of users in the same way as collection dropping. Load copies the chosen user nodes
 * and refreshes, UserNames lists their titles, and Execute removes each one through the
 * workspace's RemoveProcedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
internal class DropUsersAction : CommandBase, ITagCollection, IRequestPipeline {
    private readonly IWorkspace workareaModel;
    private readonly IErrorLogger errorDialog;
    private List<IUserNode> users;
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
    public void Load(IEnumerable<IUserNode> items) {
        // Takes a copy of the sequence; Load must come before Execute or UserNames.
        users = new List<IUserNode>(items);
        Refresh2();
    }
    public override void Execute() {
        // A failed removal is logged and the loop moves on, so Refreshed runs even when every
        // removal fails.
        foreach (IUserNode user in users) {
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
        // Returns a lazy sequence of titles. The selector delegate is built once and kept in a
        // static field.
        return Enumerable.Select<IUserNode, string>(users, DropUsersAction.UserNameSelector.cachedNameSelector ?? (DropUsersAction.UserNameSelector.cachedNameSelector = new System.Func<IUserNode, string>(DropUsersAction.UserNameSelector.instance.SelectName)));
    }
    [System.Serializable]
    private sealed class UserNameSelector {
        public static System.Func<IUserNode, string> cachedNameSelector;
        public static readonly DropUsersAction.UserNameSelector instance = new DropUsersAction.UserNameSelector();
        public UserNameSelector() {
        }
        internal string SelectName(IUserNode user) {
            return user.Title;
        }
    }
}
