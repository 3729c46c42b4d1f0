/*
 * Holds a list of collection handles and, when paused, asks the database session to drop each
 * one's column set, logs any failure and then signals finish; SetItems loads the list and signals
 * start.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class BatchExecutor : ObservableModelBase, IExecutionModel, IGroupedItems
{
    private List<ICollectionHandle> items;

    private readonly IDatabaseSession2 workareaModel;

    private readonly ILogger errorDialog;

    public BatchExecutor(IDatabaseSession2 workareaModel, ILogger errorDialog)
    {
        if (workareaModel == null) throw new ArgumentNullException("workareaModel");
        if (errorDialog == null) throw new ArgumentNullException("errorDialog");

        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
    }

    public override void Pause()
    {
        foreach (var collectionHandle in this.items)
        {
            try
            {
                this.workareaModel.DropColumnSet(collectionHandle);
            }
            catch (Exception e)
            {
                // A failing drop is logged and the loop moves on, so one bad handle does not stop
                // the rest or the final Stop call.
                this.errorDialog.LogError(e);
            }
        }

        Stop();
    }

    /// <summary>
    /// Copies the sequence with ToList, so later changes to the source do not reach items; it must
    /// run before Pause or ItemNames, because items is null until then.
    /// </summary>
    public void SetItems(IEnumerable<ICollectionHandle> items)
    {
        this.items = items.ToList();
        Start();
    }

    public IEnumerable<string> ItemNames
    {
        get
        {
            return this.items.Select(item => item.Title);
        }
    }
}
