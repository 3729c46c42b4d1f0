using System;

/// <summary>
/// Name and tag can change after construction; the descriptor and server version are fixed.
/// </summary>
internal sealed class RequestContext
{
    /// <summary>
    /// Nome.
    /// </summary>
    private string name;

    private readonly DescriptorBase repository;

    private readonly ServerVersion2 logger;

    /// <summary>
    /// Etichetta.
    /// </summary>
    private string tag;

    /// <summary>
    /// Inizializza la classe.
    /// </summary>
    /// <param name="contextName">Nome.</param>
    internal RequestContext(string contextName, DescriptorBase descriptor, ServerVersion2 version)
    {
        // All three arguments are required, so a null throws before the object exists. Afterwards
        // SetName and SetTag accept null, and the tag stays null until it is set.
        SetName(contextName ?? throw new ArgumentNullException(StringLookup.GetString(-1399440758)));
        repository = descriptor ?? throw new ArgumentNullException(StringLookup.GetString(-1399440739));
        logger = version ?? throw new ArgumentNullException(StringLookup.GetString(-1399440736));
    }

    /// <summary>
    /// Restituisce il nome.
    /// </summary>
    internal string GetName() =>
        name;

    /// <summary>
    /// Imposta il nome.
    /// </summary>
    internal void SetName(string value) =>
        name = value;

    internal DescriptorBase GetRepository() =>
        repository;

    internal ServerVersion2 GetLogger() =>
        logger;

    /// <summary>
    /// Restituisce l'etichetta.
    /// </summary>
    internal string GetTag() =>
        tag;

    /// <summary>
    /// Imposta l'etichetta.
    /// </summary>
    /// <param name="value">Etichetta.</param>
    internal void SetTag(string value) =>
        tag = value;
}
