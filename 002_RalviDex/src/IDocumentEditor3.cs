/*
 * Receives the IUserStore it works against through SetStore.
 */
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IDocumentEditor3 {
    void SetStore( IUserStore openWindow );
}
