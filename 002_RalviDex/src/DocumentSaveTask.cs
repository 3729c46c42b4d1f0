/*
 * Prepares a weight change for one role node and saves it through the storage service. AddScope
 * stores the node and its user store. It fills three text observables with the node's name, its
 * current weight and a proposed new weight, then signals readiness. ApplyChanges clones the node's
 * root query, sets the proposed weight on it and passes it to UpdateConstraint. AddScope must run
 * first, because ApplyChanges reads the stored node and weight.
 */
using System;
using System.Globalization;

internal sealed class DocumentSaveTask : StatefulBase, IStatsProvider, IPageActions
{
   private readonly TextObservable scopeRows;

   private readonly TextObservable scopeSpan;

   private readonly TextObservable scopeBounds;

   private readonly IStorageService storageService;

   private readonly IErrorLogger2 errorLogger;

   private INodeView2 node;

   private IUserStore userStore;

   /// <summary>
   /// Proposed weight: one more than the highest root-node weight among the store's roles, worked
   /// out in AddScope.
   /// </summary>
   private double nextWeight;

   public DocumentSaveTask(IStorageService storageService, IErrorLogger2 errorLogger)
   {
      if (storageService == null)
      {
         throw new ArgumentNullException("conController");
      }
      if (errorLogger == null)
      {
         throw new ArgumentNullException("operationLogger");
      }
      this.storageService = storageService;
      this.errorLogger = errorLogger;
      this.scopeRows = new TextObservable();
      this.scopeSpan = new TextObservable();
      this.scopeBounds = new TextObservable();
   }

   public void AddScope(INodeView2 view)
   {
      if (view == null)
      {
         throw new ArgumentNullException("fieldModel");
      }
      this.node = view;
      this.userStore = view.GetValue();
      this.GetScopeRows().SetValue(view.GetName());
      this.GetScopeRows().SetExpanded(true);
      // The invariant culture keeps the decimal separator a dot whatever the user's locale.
      this.GetScopeSpan().SetValue(view.GetRootNode().GetWeight().ToString(System.Globalization.CultureInfo.InvariantCulture));
      // Starting from zero means that no roles, or only zero or negative weights, give a result of
      // 1.
      this.nextWeight = 0.0;
      foreach (INodeView2 current in this.userStore.GetRoles())
      {
         if (current.GetRootNode().GetWeight() > this.nextWeight)
         {
            this.nextWeight = current.GetRootNode().GetWeight();
         }
      }
      // Example: role weights 2, 5 and 3 leave nextWeight at 5, so the proposed weight is 6.
      this.nextWeight += 1.0;
      this.GetScopeBounds().SetValue(this.nextWeight.ToString(CultureInfo.InvariantCulture));
      this.NotifyIfReady();
   }

   public override void ApplyChanges()
   {
      try
      {
         DocumentQuery query = (DocumentQuery)this.node.GetRootNode().Clone();
         query.SetWeight(this.nextWeight);
         this.storageService.UpdateConstraint(this.node, query);
         // Only reached when the update succeeds; on any exception the error is shown and
         // CompleteLoad is skipped.
         this.CompleteLoad();
      }
      catch (Exception ex)
      {
         this.errorLogger.ShowError(ex);
      }
   }

   protected override bool CanRefresh()
   {
      return true;
   }

   public TextObservable GetScopeRows()
   {
      return this.scopeRows;
   }

   public TextObservable GetScopeSpan()
   {
      return this.scopeSpan;
   }

   public TextObservable GetScopeBounds()
   {
      return this.scopeBounds;
   }
}
