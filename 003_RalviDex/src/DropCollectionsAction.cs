/*
 * Drops a batch of collections. Load copies the chosen collections and refreshes, CollectionNames
 * lists their titles for display, and Execute removes each one through the workspace. Load must
 * run before the others, since both of them read the copied list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
internal class DropCollectionsAction : CommandBase, ISourceGroup, IRequestPipeline {
    private List<IMongoStore> collections;
    private readonly IWorkspace workareaModel;
    private readonly IErrorLogger errorDialog;
    public DropCollectionsAction(IWorkspace workareaModel, IErrorLogger errorDialog) {
        if (workareaModel == null) {
            throw new System.ArgumentNullException("workareaModel");
        }
        if (errorDialog == null) {
            throw new System.ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
    }
    public override void Execute() {
        // Each removal has its own try block, so a failure is logged and the remaining removals
        // still run; Refreshed follows in every case.
        foreach (IMongoStore collection in collections) {
            try {
                workareaModel.RemoveCollection(collection);
            } catch (System.Exception ex) {
                errorDialog.LogException(ex);
            }
        }
        Refreshed();
    }
    public void Load(IEnumerable<IMongoStore> items) {
        // Copying into a new list means later changes to the caller's sequence do not affect
        // Execute.
        collections = new List<IMongoStore>(items);
        Refresh2();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public IEnumerable<string> CollectionNames() {
        // Returns a deferred projection over the stored list. The title selector delegate is
        // created on the first call and kept in a static field for reuse.
        return Enumerable.Select<IMongoStore, string>(collections, DropCollectionsAction.CollectionNameSelector.cachedNameSelector ?? (DropCollectionsAction.CollectionNameSelector.cachedNameSelector = new System.Func<IMongoStore, string>(DropCollectionsAction.CollectionNameSelector.instance.SelectName)));
    }
    [System.Serializable]
    private sealed class CollectionNameSelector {
        public static System.Func<IMongoStore, string> cachedNameSelector;
        public static readonly DropCollectionsAction.CollectionNameSelector instance = new DropCollectionsAction.CollectionNameSelector();
        public CollectionNameSelector() {
        }
        internal string SelectName(IMongoStore collection) {
            return collection.Title;
        }
    }
}
