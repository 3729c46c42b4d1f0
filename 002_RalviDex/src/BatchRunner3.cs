/*
 * Drops each collection in a batch through the storage service and reports failures one by one.
 * Load copies the given handles into a list and signals readiness. ApplyChanges then walks that
 * list, and GetNames exposes each handle's tooltip text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Removes a batch of collections.
/// </summary>
internal sealed class BatchRunner3 : StatefulBase, IDataLoader, IPageActions
{
    #region Fields

    /// <summary>
    /// Null until Load runs, so Load must be called before ApplyChanges or GetNames.
    /// </summary>
    private List<ICollectionHandle> Collections;
    private readonly IStorageService StorageService;
    private readonly IErrorLogger2 ErrorLogger;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes instance.
    /// </summary>
    public BatchRunner3(IStorageService storageService, IErrorLogger2 errorLogger)
    {
        if (storageService == null) throw new ArgumentNullException(StringLookup.GetString(-1399420985));
        if (errorLogger == null) throw new ArgumentNullException(StringLookup.GetString(-1399420982));

        StorageService = storageService;
        ErrorLogger = errorLogger;
    }

    #endregion

    #region Methods

    public override void ApplyChanges()
    {
        foreach (ICollectionHandle collection in Collections)
        {
            try
            {
                StorageService.DropFunction(collection);
            }
            catch (Exception ex)
            {
                // Catching per item lets the loop continue, so one failed drop doesn't stop the
                // rest of the batch.
                ErrorLogger.ShowError(ex);
            }
        }
        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    /// <summary>
    /// Sets the collections to process.
    /// </summary>
    public void Load(IEnumerable<ICollectionHandle> collections)
    {
        // ToList takes a snapshot, so later changes to the passed sequence don't alter the batch.
        Collections = collections.ToList();
        NotifyIfReady();
    }

    /// <summary>
    /// Gets the names of the collections to process.
    /// </summary>
    public IEnumerable<string> GetNames()
    {
        return Collections.Select(collection => collection.GetTooltip());
    }

    #endregion
}
