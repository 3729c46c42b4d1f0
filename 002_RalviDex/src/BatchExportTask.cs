/*
 * Holds a list of grid views and, when changes are applied, calls DeleteIndex on the storage
 * service for each view in turn. SetItems stores the views and signals readiness. ApplyChanges
 * shows each failure through the error logger and moves on to the next item, then calls
 * CompleteLoad once the loop ends. GetNames projects each item to its tooltip text. SetItems must
 * run before ApplyChanges or GetNames, because items stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class BatchExportTask : StatefulBase, IPageNameList, IPageActions
{
   private readonly IStorageService storageService;

   private readonly IErrorLogger2 errorLogger;

   private List<IGridNodeView> items;

   public BatchExportTask(IStorageService storageService, IErrorLogger2 errorLogger)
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
   }

   public void SetItems(IEnumerable<IGridNodeView> views)
   {
      // Copies the sequence into a new list, so later changes to the caller's collection do not
      // alter what ApplyChanges walks.
      this.items = new List<IGridNodeView>(views);
      this.NotifyIfReady();
   }

   public override void ApplyChanges()
   {
      foreach (IGridNodeView current in this.items)
      {
         try
         {
            // The try sits inside the loop, so one failed deletion does not stop the deletions
            // after it.
            this.storageService.DeleteIndex(current);
         }
         catch (Exception ex)
         {
            this.errorLogger.ShowError(ex);
         }
      }
      this.CompleteLoad();
   }

   protected override bool CanRefresh()
   {
      return true;
   }

   public IEnumerable<string> GetNames()
   {
      return this.items.Select((IGridNodeView item) => item.GetTooltip());
   }
}
