using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

/// <summary>
/// Fonte de documents da sessão
/// </summary>
internal sealed class DocumentFeed : IDocumentBatch2, IDocumentSource2
{
    /// <summary>
    /// Informa se está habilitado
    /// </summary>
    private bool m_Enabled;

    /// <summary>
    /// Opções
    /// </summary>
    private IEditorState m_Options;

    /// <summary>
    /// Lista de documents
    /// </summary>
    private IList<BsonDocument> m_Documents;

    /// <summary>
    /// Serviço de armazenamento
    /// </summary>
    private readonly IStorageService m_Storage;

    /// <summary>
    /// Despachante
    /// </summary>
    private readonly Dispatcher m_Dispatcher;

    /// <summary>
    /// Inicializa uma nova instância
    /// </summary>
    /// <param name="storage">Serviço de armazenamento</param>
    /// <param name="dispatcher">Despachante</param>
    public DocumentFeed(IStorageService storage, Dispatcher dispatcher)
    {
        // The dispatcher is not checked, so a null one only fails later when options change.
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419009));
        }

        m_Storage = storage;
        m_Dispatcher = dispatcher;
        // Options are created here and never replaced from outside, so GetOptions is non-null
        // after construction.
        SetOptions(new StateNotifier(new PageEndHandler(OnOptionsChanged)));
        // The handler passed to RemoveClosedHandler in Flush is a new delegate for the same
        // method, so removal works only if the session compares handlers by target and method, as
        // delegate equality does.
        m_Storage.Host().GetSession().AddClosedHandler(new ClosedHandler2(OnClosed));
    }

    /// <summary>
    /// Acontece quando a lista mudou
    /// </summary>
    private event ChangeObserver Changed;

    /// <summary>
    /// Acontece quando tudo deve ser reiniciado
    /// </summary>
    private event ResetAllHandler ResetAll;

    /// <summary>
    /// Recebe a lista de documents
    /// </summary>
    /// <param name="documents">Lista de documents</param>
    public void AddDocuments(IList<BsonDocument> documents)
    {
        // The caller's list is stored as is, not copied, so later changes to it show through
        // GetDocuments.
        m_Documents = documents;
        OnChanged(BatchChangeKind.Loaded);
    }

    /// <summary>
    /// Libera a sessão
    /// </summary>
    public void Flush()
    {
        // After Flush a closed session no longer triggers ResetAll, but the document list is kept.
        m_Storage.Host().GetSession().RemoveClosedHandler(new ClosedHandler2(OnClosed));
        OnChanged(BatchChangeKind.Released);
    }

    /// <summary>
    /// Lista de documents
    /// </summary>
    public IList<BsonDocument> GetDocuments2()
    {
        return m_Documents;
    }

    /// <summary>
    /// Documents
    /// </summary>
    public IEnumerable<BsonDocument> GetDocuments()
    {
        return m_Documents;
    }

    /// <summary>
    /// Busca os nomes dos campos dos documents
    /// </summary>
    public async Task<IEnumerable<string>> GetNamesAsync()
    {
        // At most 1000 documents are scanned for field names; a null list is passed straight
        // through.
        return await BsonConverter.GetFieldPathsAsync(m_Documents, 1000);
    }

    /// <summary>
    /// Define os nomes dos campos
    /// </summary>
    /// <param name="names">Nomes</param>
    public void SetNames(IEnumerable<string> names)
    {
    }

    /// <summary>
    /// Informa se está habilitado
    /// </summary>
    public bool IsEnabled()
    {
        return m_Enabled;
    }

    /// <summary>
    /// Habilita ou desabilita
    /// </summary>
    /// <param name="enabled">Habilitado</param>
    public void SetEnabled(bool enabled)
    {
        m_Enabled = enabled;
    }

    /// <summary>
    /// Opções
    /// </summary>
    public IEditorState GetOptions()
    {
        return m_Options;
    }

    /// <summary>
    /// Define as opções
    /// </summary>
    /// <param name="options">Opções</param>
    private void SetOptions(IEditorState options)
    {
        m_Options = options;
    }

    /// <summary>
    /// Informa se a sessão está pronta
    /// </summary>
    public bool IsReady()
    {
        // Readiness, closure and connection are read live from the session each time, not cached
        // here.
        return m_Storage.Host().GetSession().IsReady();
    }

    /// <summary>
    /// Informa se a sessão está fechada
    /// </summary>
    public bool IsClosed()
    {
        return m_Storage.Host().GetSession().IsClosed();
    }

    /// <summary>
    /// Informa se a sessão está conectada
    /// </summary>
    public bool IsConnected()
    {
        return m_Storage.Host().GetSession().IsConnected();
    }

    /// <summary>
    /// Plataforma da sessão
    /// </summary>
    public Platform GetPlatform()
    {
        // Any runtime kind outside these four throws rather than mapping to a default platform.
        switch (m_Storage.Host().GetSession().GetRuntimeKind())
        {
            case RuntimeKind.Native:
                return Platform.Native;

            case RuntimeKind.Net:
                return Platform.Net;

            case RuntimeKind.Java:
                return Platform.Java;

            case RuntimeKind.Python:
                return Platform.Python;

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Tipo de tempo da sessão
    /// </summary>
    public TimeKind GetCursor()
    {
        return m_Storage.Host().GetSession().GetCursor();
    }

    /// <summary>
    /// Ordenação da sessão
    /// </summary>
    public SortMode GetResult()
    {
        return m_Storage.Host().GetSession().GetResult();
    }

    /// <summary>
    /// Credenciais da sessão
    /// </summary>
    public CredentialSet GetCredentials()
    {
        return m_Storage.Host().GetSession().GetCredentials();
    }

    /// <summary>
    /// Nome da sessão
    /// </summary>
    public string GetName()
    {
        return m_Storage.Host().GetSession().GetName();
    }

    /// <summary>
    /// Quantidade da sessão
    /// </summary>
    public int GetCount()
    {
        return m_Storage.Host().GetSession().GetCount();
    }

    /// <summary>
    /// Registra um observador de mudanças
    /// </summary>
    /// <param name="handler">Observador</param>
    public void Attach(ChangeObserver handler)
    {
        Changed += handler;
    }

    /// <summary>
    /// Remove um observador de mudanças
    /// </summary>
    /// <param name="handler">Observador</param>
    public void Detach(ChangeObserver handler)
    {
        Changed -= handler;
    }

    /// <summary>
    /// Registra um tratador de reinício
    /// </summary>
    /// <param name="handler">Tratador</param>
    public void AttachResetAll(ResetAllHandler handler)
    {
        ResetAll += handler;
    }

    /// <summary>
    /// Remove um tratador de reinício
    /// </summary>
    /// <param name="handler">Tratador</param>
    public void DetachResetAll(ResetAllHandler handler)
    {
        ResetAll -= handler;
    }

    /// <summary>
    /// Acontece quando as opções mudaram
    /// </summary>
    private void OnOptionsChanged()
    {
        m_Dispatcher.Dispatch(this);
    }

    /// <summary>
    /// Acontece quando a sessão fechou
    /// </summary>
    private void OnClosed()
    {
        // ResetAll fires only while the closed handler is registered, that is from construction
        // until Flush.
        ResetAll?.Invoke();
    }

    /// <summary>
    /// Avisa os observadores da mudança
    /// </summary>
    /// <param name="kind">Tipo da mudança</param>
    private void OnChanged(BatchChangeKind kind)
    {
        // Null-conditional invoke makes this a no-op when no observer is attached.
        Changed?.Invoke(new ContextHolder10(kind));
    }
}
