#pragma warning disable SA1649
using System;
using System.Collections.Generic;

/// <summary>
/// Панель редактирования задания.
/// </summary>
internal sealed class BackupJobEditor : StatefulBase, IFilterView, IPageActions
{
    #region Поля (закрытые)

    /// <summary>
    /// Имя.
    /// </summary>
    private TextObservable databaseName;

    /// <summary>
    /// Порт.
    /// </summary>
    private IntegerValue port;

    /// <summary>
    /// Тайм-аут.
    /// </summary>
    private DoubleSetting3 timeoutSeconds;

    /// <summary>
    /// Признак шифрования.
    /// </summary>
    private BoolSetting encryptionEnabled;

    /// <summary>
    /// Признак проверки сервера.
    /// </summary>
    private BoolSetting verifyServer;

    /// <summary>
    /// Признак пропуска проверки.
    /// </summary>
    private BoolSetting skipValidation;

    /// <summary>
    /// Количество повторов.
    /// </summary>
    private IntegerValue retryCount;

    /// <summary>
    /// Степень параллелизма.
    /// </summary>
    private IntegerValue parallelism;

    /// <summary>
    /// Путь к папке.
    /// </summary>
    private TextObservable folderPath;

    /// <summary>
    /// Команда сохранения.
    /// </summary>
    private StateNotifier saveCommand;

    /// <summary>
    /// Служба хранилища.
    /// </summary>
    private readonly IStorageService storageService;

    /// <summary>
    /// Редактор документов.
    /// </summary>
    private readonly IDocumentCollectionEditor documentEditor;

    /// <summary>
    /// Логгер.
    /// </summary>
    private readonly IErrorLogger2 errorLogger;

    /// <summary>
    /// Приёмник текста.
    /// </summary>
    private readonly IPlainTextSink textSink;

    /// <summary>
    /// Хранилище пользователей.
    /// </summary>
    private IUserStore userStore;

    /// <summary>
    /// Редактируемый элемент.
    /// </summary>
    private INodeView2 editedNode;

    /// <summary>
    /// Редактируется существующий элемент.
    /// </summary>
    private bool isEditing;

    #endregion

    #region Конструктор (открытый)

    /// <summary>
    /// Инициализирует новый экземпляр класса.
    /// </summary>
    /// <param name="a">Служба хранилища.</param>
    /// <param name="as">Редактор документов.</param>
    /// <param name="by">Логгер.</param>
    /// <param name="do">Приёмник текста.</param>
    public BackupJobEditor(IStorageService a, IDocumentCollectionEditor @as, IErrorLogger2 by, IPlainTextSink @do)
    {
        // All four services are required. Both the save command and ApplyChanges call into them
        // without further null checks.
        if (a == null)
        {
            throw new ArgumentNullException("Обработчик параметров не задан.");
        }

        if (@as == null)
        {
            throw new ArgumentNullException("Обработчик подключений не задан.");
        }

        if (by == null)
        {
            throw new ArgumentNullException("Логгер не задан.");
        }

        if (@do == null)
        {
            throw new ArgumentNullException("Коммуникатор не задан.");
        }

        this.storageService = a;
        this.documentEditor = @as;
        this.errorLogger = by;
        this.textSink = @do;
        // Each value is created before its change handler is attached, because the Get accessor
        // would otherwise return null.
        this.InitDatabaseName(new TextObservable());
        this.GetDatabaseName().AddChangedHandler(new ValueChangedHandler<string>(this.OnDatabaseNameChanged));
        this.InitPort(new IntegerValue());
        this.GetPort().AddChangedHandler(new ValueChangedHandler<int>(this.OnPortChanged));
        // Timeout, verification, validation, retry, parallelism and path have no handler. Only
        // name, port and the encryption flag trigger UpdateState.
        this.InitTimeoutSeconds(new DoubleSetting3(1D));
        this.InitEncryptionEnabled(new BoolSetting());
        this.GetEncryptionEnabled().AddChangedHandler(new ValueChangedHandler<bool>(this.OnEncryptionEnabledChanged));
        this.InitVerifyServer(new BoolSetting());
        this.InitSkipValidation(new BoolSetting());
        this.InitRetryCount(new IntegerValue());
        this.InitParallelism(new IntegerValue());
        this.InitFolderPath(new TextObservable());
        // The save command does not store anything. It turns the current values into a shell
        // command and passes it to the text sink.
        this.InitSaveCommand(new StateNotifier(new PageEndHandler(() =>
        {
            // Failures while building the query or script are shown through the logger instead of
            // escaping the command.
            try
            {
                DocumentQuery query = this.BuildQuery();
                ScriptBuilder2 builder =
                    new ScriptBuilder2(this.userStore);
                // When editing, the command is built to replace the stage of the existing root
                // node. Otherwise a command for a new entry is built.
                string script = this.isEditing
                                  ? builder
                                    .BuildShellCommandReplacingStage(
                                        query,
                                        this.editedNode.GetRootNode())
                                  : builder
                                    .BuildShellCommand(
                                        query);

                this.textSink
                    .WriteText(script);
            }
            catch (Exception ex)
            {
                this.errorLogger
                    .ShowError(ex.Message);
            }
        })));
    }

    #endregion

    /// <summary>
    /// Подготавливает панель к созданию нового элемента.
    /// </summary>
    /// <param name="a">Хранилище пользователей.</param>
    public void PrepareNew(IUserStore a)
    {
        // Requires a user store. GetNextRank and UpdateState both read it.
        if (a == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399417890));
        }

        // The store must be assigned before any SetValue call. Setting the name fires UpdateState,
        // which dereferences userStore.
        this.userStore = a;
        this.GetDatabaseName().SetValue(StringLookup.GetString(-1399679682));
        // 27017 is the standard MongoDB port.
        this.GetPort().SetValue(27017);
        this.GetTimeoutSeconds().SetValue(1D);
        this.GetEncryptionEnabled().SetValue(false);
        this.GetVerifyServer().SetValue(true);
        this.GetSkipValidation().SetValue(false);
        this.GetRetryCount().SetValue(0);
        this.GetParallelism().SetValue(1);
        this.GetFolderPath().SetValue(StringLookup.GetString(-1399417887));
        // Set after the values so that BuildQuery later takes a fresh rank from GetNextRank.
        this.isEditing = false;
        this.NotifyIfReady();
    }

    /// <summary>
    /// Заполняет панель из существующего элемента.
    /// </summary>
    /// <param name="a">Элемент.</param>
    public void LoadFromItem(INodeView2 a)
    {
        // Loads an existing node. editedNode and userStore are assigned first because the SetValue
        // calls below trigger UpdateState.
        if (a == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399417877));
        }

        this.editedNode = a;
        this.userStore = a.GetValue();
        this.GetDatabaseName().SetValue(a.GetRootNode().GetKey());
        this.GetPort().SetValue(a.GetRootNode().GetLimit());
        this.GetTimeoutSeconds().SetValue(a.GetRootNode().GetWeight());
        this.GetEncryptionEnabled().SetValue(a.GetRootNode().IsEnabled());
        this.GetVerifyServer().SetValue(a.GetRootNode().IsVisible());
        this.GetSkipValidation().SetValue(a.GetRootNode().IsReadOnly());
        this.GetRetryCount().SetValue(a.GetRootNode().GetSkip());
        this.GetParallelism().SetValue(a.GetRootNode().GetTake());
        this.GetFolderPath().SetValue(a.GetRootNode().ToJsonText());
        // Marks edit mode, so BuildQuery keeps the node's own rank and saving updates editedNode
        // instead of adding a new entry.
        this.isEditing = true;
        this.NotifyIfReady();
    }

    #region Методы (переопределяемые, защищённые)

    /// <summary>
    /// Применяет изменения.
    /// </summary>
    public override void ApplyChanges()
    {
        // Any failure is shown through the logger, and CompleteLoad is then skipped, so the panel
        // stays open with its values.
        try
        {
            // The host's current name is set before the query is built and stored.
            this.storageService
                .Host()
                .AddRecentHost(
                    this.GetDatabaseName().GetValue());

            DocumentQuery query = this.BuildQuery();

            if (this.isEditing)
            {
                this.storageService
                    .UpdateConstraint(
                        this.editedNode,
                        query);
            }
            else
            {
                // A newly added node is selected in the document editor. An updated node keeps its
                // current selection state.
                INodeView2 node =
                    this.storageService
                    .AddConstraint(
                        this.userStore,
                        query);

                this.documentEditor
                    .SetDocumentSelected(
                        node,
                        true);
            }

            this.CompleteLoad();
        }
        catch (Exception ex)
        {
            this.errorLogger
                .ShowError(ex);
        }
    }

    /// <summary>
    /// Возвращает признак возможности обновления.
    /// </summary>
    /// <returns>Всегда <c>true</c>.</returns>
    protected override bool CanRefresh()
    {
        return true;
    }

    #endregion

    /// <summary>
    /// Собирает запрос из значений панели.
    /// </summary>
    /// <returns>Запрос.</returns>
    private DocumentQuery BuildQuery()
    {
        // The query is built from the name and port. The remaining fields are applied afterwards
        // through setters.
        DocumentQuery result =
            new DocumentQuery(
                this.GetDatabaseName()
                .GetValue(),
                this.GetPort()
                .GetValue());

        // Editing keeps the node's existing rank. A new entry goes after the highest existing
        // rank.
        result.SetRank(
            this.isEditing
                ? this.editedNode
                .GetRootNode()
                .GetRank()
                : this.GetNextRank());

        result.SetWeight(
            this.GetTimeoutSeconds()
                .GetValue());

        result.SetEnabled(
            this.GetEncryptionEnabled()
                .GetValue());

        result.SetVisible(
            this.GetVerifyServer()
                .GetValue());

        result.SetReadOnly(
            this.GetSkipValidation()
                .GetValue());

        result.SetSkip(
            this.GetRetryCount()
                .GetValue());

        result.SetTake(
            this.GetParallelism()
                .GetValue());

        // The path text is handed to ParseFilter, so parsing errors surface to the callers' catch
        // blocks.
        result.ParseFilter(
            this.GetFolderPath()
                .GetValue());

        return result;
    }

    /// <summary>
    /// Обновляет доступность элементов панели.
    /// </summary>
    private void UpdateState()
    {
        // Apply and save are locked together whenever the name has no text.
        this.PrimaryStage()
            .SetLocked(
            !this.GetDatabaseName()
            .HasText());

        this.GetSaveCommand()
            .SetLocked(
            !this.GetDatabaseName()
            .HasText());

        // The timeout stays editable unless encryption is on and the store's logger supports
        // encryption. Example: encryption off gives enabled. Encryption on with support gives
        // disabled. Encryption on without support gives enabled.
        this.GetTimeoutSeconds().SetEnabled(
            !this
            .GetEncryptionEnabled()
            .GetValue()
            || !this
            .userStore
            .GetLogger()
            .SupportsEncryption());
    }

    /// <summary>
    /// Возвращает следующий свободный порядковый номер.
    /// </summary>
    /// <returns>Порядковый номер.</returns>
    private int GetNextRank()
    {
        // Starting at -1 makes an empty role list return 0. Example: ranks 0, 3 and 1 give 4. Gaps
        // are not reused.
        int result = -1;

        foreach (INodeView2 node in
            this
            .userStore
            .GetRoles())
        {
            if (result < node
                .GetRootNode()
                .GetRank())
            {
                result = node.GetRootNode()
                    .GetRank();
            }
        }

        return result + 1;
    }

    /// <summary>
    /// Редактируется ли существующий элемент.
    /// </summary>
    /// <returns>Признак редактирования.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public bool IsEditing()
    {
        return this.isEditing;
    }

    /// <summary>
    /// Возвращает доступные имена.
    /// </summary>
    /// <returns>Доступные имена.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IEnumerable<string> AvailableNames()
    {
        return this.storageService.Host().GetRecentHosts();
    }

    /// <summary>
    /// Возвращает значение имени.
    /// </summary>
    /// <returns>Значение имени.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public TextObservable GetDatabaseName()
    {
        return this.databaseName;
    }

    private void InitDatabaseName(TextObservable a)
    {
        this.databaseName = a;
    }

    /// <summary>
    /// Возвращает значение порта.
    /// </summary>
    /// <returns>Значение порта.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IntegerValue GetPort()
    {
        return this.port;
    }

    private void InitPort(IntegerValue a)
    {
        this.port = a;
    }

    /// <summary>
    /// Возвращает значение тайм-аута.
    /// </summary>
    /// <returns>Значение тайм-аута.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public DoubleSetting3 GetTimeoutSeconds()
    {
        return this.timeoutSeconds;
    }

    private void InitTimeoutSeconds(DoubleSetting3 a)
    {
        this.timeoutSeconds = a;
    }

    /// <summary>
    /// Возвращает признак шифрования.
    /// </summary>
    /// <returns>Признак шифрования.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetEncryptionEnabled()
    {
        return this.encryptionEnabled;
    }

    private void InitEncryptionEnabled(BoolSetting a)
    {
        this.encryptionEnabled = a;
    }

    /// <summary>
    /// Возвращает признак проверки сервера.
    /// </summary>
    /// <returns>Признак проверки сервера.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetVerifyServer()
    {
        return this.verifyServer;
    }

    private void InitVerifyServer(BoolSetting a)
    {
        this.verifyServer = a;
    }

    /// <summary>
    /// Возвращает признак пропуска проверки.
    /// </summary>
    /// <returns>Признак пропуска проверки.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetSkipValidation()
    {
        return this.skipValidation;
    }

    private void InitSkipValidation(BoolSetting a)
    {
        this.skipValidation = a;
    }

    /// <summary>
    /// Возвращает количество повторов.
    /// </summary>
    /// <returns>Количество повторов.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IntegerValue GetRetryCount()
    {
        return this.retryCount;
    }

    private void InitRetryCount(IntegerValue a)
    {
        this.retryCount = a;
    }

    /// <summary>
    /// Возвращает степень параллелизма.
    /// </summary>
    /// <returns>Степень параллелизма.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IntegerValue GetParallelism()
    {
        return this.parallelism;
    }

    private void InitParallelism(IntegerValue a)
    {
        this.parallelism = a;
    }

    /// <summary>
    /// Возвращает путь к папке.
    /// </summary>
    /// <returns>Путь к папке.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public TextObservable GetFolderPath()
    {
        return this.folderPath;
    }

    private void InitFolderPath(TextObservable a)
    {
        this.folderPath = a;
    }

    /// <summary>
    /// Возвращает команду сохранения.
    /// </summary>
    /// <returns>Команда сохранения.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public StateNotifier GetSaveCommand()
    {
        return this.saveCommand;
    }

    private void InitSaveCommand(StateNotifier a)
    {
        this.saveCommand = a;
    }

    /// <summary>
    /// Name, port and encryption changes all recompute the locked and enabled state. The new value
    /// itself is unused.
    /// </summary>
    private void OnDatabaseNameChanged(string a)
    {
        this.UpdateState();
    }

    private void OnPortChanged(int a)
    {
        this.UpdateState();
    }

    private void OnEncryptionEnabledChanged(bool a)
    {
        this.UpdateState();
    }
}
#pragma warning restore SA1649
