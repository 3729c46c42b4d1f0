using System;

/// <summary>
/// Roteador de eventos das páginas
/// </summary>
internal sealed class EventRouter
{
    /// <summary>
    /// Registro de conversores
    /// </summary>
    private readonly IConverterRegistry m_Converters;

    /// <summary>
    /// Árvore de documents
    /// </summary>
    private readonly IDocumentTree m_DocumentTree;

    /// <summary>
    /// Inicializa uma nova instância
    /// </summary>
    /// <param name="converters">Registro de conversores</param>
    /// <param name="documentTree">Árvore de documents</param>
    public EventRouter(IConverterRegistry converters, IDocumentTree documentTree)
    {
        // Both dependencies are checked before either field is set, so a failed construction never
        // leaves a half-initialized router.
        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415752));
        }

        if (documentTree == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415741));
        }

        // The fields are readonly, so these two references stay fixed for the router's lifetime.
        m_Converters = converters;
        m_DocumentTree = documentTree;
    }
}
