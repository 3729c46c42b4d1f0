/*
 * Runs a five-step container reconfiguration on a BackgroundWorker against the store taken from
 * the session given to Initialize. The steps check that the store is connected, send a
 * replSetReconfig command, poll progressMillis until it reaches zero, update per-component status
 * records through another session, and finally send the reconfiguration again. Worker-thread code
 * only calls ReportProgress, and the percentage value picks the channel: 0 carries a StatusInfo2
 * for the step table and 1 carries a log line. The shared fields currentStep and
 * replicationFinished let a failure name its step and let later steps skip their work. When the
 * run completes, the worker is discarded and the store's documents are passed to the storage
 * service.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

internal sealed class PageSyncJob : CommandBase2, ISortEditor, IDataNode
{
    /// <summary>
    /// Built in the constructor around Start, so invoking this command launches the run; Start
    /// unlocks it.
    /// </summary>
    private IEditorState startCommand;
    /// <summary>
    /// Built in the constructor around Stop; unlocked when a run starts and locked again in
    /// Worker_RunWorkerCompleted.
    /// </summary>
    private IEditorState stopCommand;
    /// <summary>
    /// Receives step title, status and detail for every percentage-0 report; changed only through
    /// the compare-exchange add and remove methods.
    /// </summary>
    private TripleCallback progressUpdated;

    /// <summary>
    /// Receives each percentage-1 log line, always with the flag false.
    /// </summary>
    private NamedFlagHandler statusChanged;
    /// <summary>
    /// Written on the worker thread; the catch in Worker_DoWork reads it to know which step failed,
    /// so each step must set it before doing anything that can throw.
    /// </summary>
    private volatile int currentStep;

    /// <summary>
    /// Set when polling sees the non-"ok" finished state; steps 3 and 4 then report done without
    /// sending anything.
    /// </summary>
    private bool replicationFinished;

    private readonly IStorageService storageService;
    private readonly IErrorLogger2 errorLogger;

    private ISessionContext session;

    private IUserStore userStore;
    private BackgroundWorker worker;

    /// <summary>
    /// Indexed by StatusInfo2 code in Worker_ProgressChanged, so its order and length must match
    /// the five step methods and stepDescriptions.
    /// </summary>
    private readonly string[] stepTitles = new string[]
    {
        "Чтение текущей конфигурации",
        "Подлюключение к целевому контейнеру",
        "Ожидания перевода контейнера в режим SECONDARY",
        "Отключение процессов определения приоритета",
        "Отправка новой конфигурации контейнеру"
    };
    private readonly string[] stepDescriptions = new string[]
    {
        "считывая текущую конфигурацию",
        "устанавливая подключение к целевому контейнеру",
        "ожидая перевода контейнера в режим SECONDARY",
        "отключая процессы определения приоритета",
        "отправляя новую конфигурацию контейнеру"
    };

    public PageSyncJob(IStorageService storageService, IErrorLogger2 errorLogger)
    {
        if (storageService == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419511));
        }

        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399419492));
        }

        this.storageService = storageService;
        this.errorLogger = errorLogger;

        SetStartCommand(new StateNotifier(new PageEndHandler(Start)));
        SetStopCommand(new StateNotifier(new PageEndHandler(Stop)));
    }

    /// <summary>
    /// Must run before Start, because every step, GetStyle and WorkspaceName dereference session or
    /// userStore.
    /// </summary>
    public void Initialize(ISessionContext context)
    {
        session = context;
        userStore = context.GetValue();

        UpdateText();

        base.Reset();
    }

    protected override bool CanExecute()
    {
        // A new run is allowed only when no worker exists or the existing one is idle.
        return worker == null || !worker.IsBusy;
    }

    protected override void Execute()
    {
    }

    protected override string GetTitle2()
    {
        // Depends on GetStyle, which dereferences session, so it fails before Initialize.
        return ElementHelpers.BuildDescription(GetStyle());
    }

    private void Start()
    {
        // One run at a time: the worker is set until its run has completed.
        if (worker != null)
        {
            return;
        }

        // Both commands are unlocked for the duration of the run; only the stop command is
        // relocked on completion.
        StartCommand().SetLocked(false);
        StopCommand().SetLocked(false);

        worker = new BackgroundWorker();
        worker.WorkerSupportsCancellation = true;
        // Required, otherwise every ReportProgress call in the steps would throw
        // InvalidOperationException.
        worker.WorkerReportsProgress = true;

        worker.DoWork += Worker_DoWork;
        worker.ProgressChanged += Worker_ProgressChanged;
        worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

        worker.RunWorkerAsync();
    }

    /// <summary>
    /// Steps run strictly in order and the first exception skips the rest. For a failure in
    /// WaitForReplication, currentStep is 2: step 2 is marked as an error, the log reads step 3
    /// with the message, and steps 3 and 4 get the pending status. The exception is swallowed, so
    /// RunWorkerCompleted never sees an Error.
    /// </summary>
    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Reset on each run because the same instance can start again after a completed run.
        currentStep = 0;

        replicationFinished = false;

        try
        {
            CheckConfiguration();
            ConnectToTarget();
            WaitForReplication();
            DisablePriorityProcesses();
            SendConfiguration();
        }
        catch (Exception ex)
        {
            worker.ReportProgress(0, new StatusInfo2(currentStep, "Ошибка", ex.Message));

            worker.ReportProgress(1, $"{StringLookup.GetString(-1399419481)}{currentStep + 1}. {ex.Message}");

            for (int i = currentStep + 1; i < stepTitles.Length; i++)
            {
                worker.ReportProgress(0, new StatusInfo2(i, StringLookup.GetString(-1399810610), string.Empty));
            }
        }
    }

    private void CheckConfiguration()
    {
        currentStep = 0;

        BeginStep(currentStep);

        worker.ReportProgress(1, "Производится проверка существования конфигурации текущего контейнера.");

        // Fails the whole run before any command is sent if the store reports no connection.
        if (!userStore.IsConnected())
        {
            throw new Exception("Конфигурация невалидна. Операция прервана.");
        }

        worker.ReportProgress(1, "Конфигурация существует. Проверка пройдена успешно.");

        worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));
    }

    private void ConnectToTarget()
    {
        currentStep = 1;

        BeginStep(currentStep);

        // The reconfig here is sent with logging on, and only an "ok" status lets the run
        // continue.
        if (GetStatus(SendReconfig(userStore, true)) != "ok")
        {
            throw new Exception(string.Format(StringLookup.GetString(-1399419577)));
        }

        worker.ReportProgress(1, "Контейнер ответил со статусом \"ok\". Проверка пройдена успешно.");

        worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));
    }

    /// <summary>
    /// Polling loop with no iteration limit: it ends only on zero progress, on the alternative
    /// finished state, or on an exception. Every pass resends the reconfig; only the first pass
    /// logs the request and response.
    /// </summary>
    private void WaitForReplication()
    {
        currentStep = 2;

        BeginStep(currentStep);

        bool firstRequest = true;

        bool finished = false;

        // Sentinel so the first progress value is always logged. For example, values 3000, 3000, 0
        // log 3000 once, then 0.
        long lastProgress = long.MinValue;

        while (!finished)
        {
            BsonDocument response = SendReconfig(userStore, firstRequest);

            string state = GetStatus(response);

            if (state == "ok")
            {
                BsonValue status;

                // Each malformed response is logged in full before throwing, so the log shows what
                // the container actually returned.
                if (!response.TryGetValue("status", out status))
                {
                    worker.ReportProgress(1, StringLookup.GetString(-1399422458) + response.ToJson());

                    throw new Exception("В ответе текущего контейнера отсутствует статус с ключом status.");
                }

                if (!status.IsBsonDocument)
                {
                    worker.ReportProgress(1, StringLookup.GetString(-1399422458) + response.ToJson());

                    throw new Exception("Значение статуса отличается от типа BsonDocument.");
                }

                BsonValue progress;

                if (!status.AsBsonDocument.TryGetValue("progressMillis", out progress))
                {
                    worker.ReportProgress(1, StringLookup.GetString(-1399422458) + response.ToJson());

                    throw new Exception("В ответе текущего контейнера отсутствует прогресс с ключом progressMillis.");
                }

                if (!progress.IsInt32 && !progress.IsInt64 && !progress.IsDouble)
                {
                    worker.ReportProgress(1, StringLookup.GetString(-1399422458) + response.ToJson());

                    throw new Exception("Значение прогресса отличается от типов: Int32, Int64, Double.");
                }

                if (firstRequest)
                {
                    worker.ReportProgress(1, "Контейнер ответил со статусом \"ok\".");
                }

                if (lastProgress != progress.ToInt64())
                {
                    worker.ReportProgress(1, $"Текущий прогресс контейнера = {progress.ToInt64()}");
                    lastProgress = progress.ToInt64();
                }

                // A nonzero progress waits 1.5 s and polls again, while zero ends the step without
                // setting replicationFinished, so steps 3 and 4 still run.
                if (progress.ToInt64() != 0L)
                {
                    Thread.Sleep(1500);
                }
                else
                {
                    finished = true;

                    worker.ReportProgress(1, StringLookup.GetString(-1399422118));
                    worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));
                }
            }
            else if (state == StringLookup.GetString(-1399422234))
            {
                finished = true;

                replicationFinished = true;

                worker.ReportProgress(1, StringLookup.GetString(-1399422118));
                worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));
            }
            else
            {
                throw new Exception(StringLookup.GetString(-1399422841));
            }

            firstRequest = false;
        }
    }

    /// <summary>
    /// Finds the component names registered in Live for this session's service name, then writes a
    /// status command per component naming another session's container.
    /// </summary>
    private void DisablePriorityProcesses()
    {
        currentStep = 3;

        BeginStep(currentStep);

        if (replicationFinished)
        {
            worker.ReportProgress(1, "Процесс остановлен по завершению внутренней операции репликации.");

            worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));

            return;
        }

        IFindFluent<BsonDocument, BsonDocument> documents = userStore.GetDatabase("Live").GetCollection<BsonDocument>("liveCheck.liveCheckCollection").Find(FilterFactory.ByField<string>("fsm_service_name", session.GetTooltip()));

        List<string> list = new List<string>();

        foreach (BsonDocument document in documents.ToEnumerable())
        {
            if (document.TryGetValue("fsm_component_name", out BsonValue value))
            {
                // AsString throws if the field is not a string, which aborts the run at this step.
                list.Add(value.AsString);
            }
        }

        if (list.Count == 0)
        {
            worker.ReportProgress(1, "Контейнер пуст. Процесс определения приоритета отключать не нужно.");

            worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));

            return;
        }

        ISessionContext targetContext = null;

        // Takes the first session that is not this same instance by reference; with several other
        // sessions only that first one is used.
        foreach (ISessionContext item in userStore.GetCollections())
        {
            if (item != session)
            {
                targetContext = item;

                break;
            }
        }

        if (targetContext == null)
        {
            throw new Exception("Не найден контейнер для отправки статуса лайв-чекера у других текущему. Операция прервана.");
        }

        foreach (string serviceName in list)
        {
            worker.ReportProgress(1, $"Обновление статуса отключения процесса определения приоритета сервиса \"{serviceName}\" в контейнере \"{targetContext.GetTooltip()}\".");

            BsonDocument filter = new BsonDocument
            {
                { "fsm_service_name", serviceName },
                { "fsm_container_name", targetContext.GetTooltip() }
            };

            // One command per component, keyed by service name and target container name; each
            // response is logged but not checked.
            BsonDocument bsonDocument = userStore.RunCommand(filter);

            worker.ReportProgress(1, StringLookup.GetString(-1399422458) + bsonDocument.ToJson());
        }

        worker.ReportProgress(1, $"Обновление статуса завершено. Отключено процессов определения приоритета: {list.Count}.");

        worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));
    }

    private void SendConfiguration()
    {
        currentStep = 4;

        BeginStep(currentStep);

        if (replicationFinished)
        {
            worker.ReportProgress(1, "Отправка новой конфигурации не требуется. Операция прервана по завершению внутренней операции репликации.");
            worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));

            return;
        }

        // Unlike ConnectToTarget, success here requires the alternative finished state, not "ok".
        if (GetStatus(SendReconfig(userStore, true)) != StringLookup.GetString(-1399422234))
        {
            throw new Exception("При загрузке новой конфигурации докер ответил состоянием ");
        }

        worker.ReportProgress(1, StringLookup.GetString(-1399422595));
        worker.ReportProgress(0, new StatusInfo2(currentStep, StringLookup.GetString(-1399671521), string.Empty));
    }

    /// <summary>
    /// Builds a single-field document {replSetReconfig: session tooltip} and runs it on the given
    /// store; report only toggles logging of the request and the raw response.
    /// </summary>
    private BsonDocument SendReconfig(IUserStore store, bool report)
    {
        if (report)
        {
            string message = "Отправка новой конфигурации контейнеру \"" + session.GetTooltip() + "\". ";

            worker.ReportProgress(1, message);
        }

        BsonDocument bsonDocument = new BsonDocument("replSetReconfig", session.GetTooltip());

        BsonDocument result = store.RunCommand(bsonDocument);

        if (report)
        {
            worker.ReportProgress(1, StringLookup.GetString(-1399422458) + result.ToJson());
        }

        return result;
    }

    /// <summary>
    /// Returns the "ok" field only when it is a BSON string; a missing field or any other type
    /// throws, failing the current step.
    /// </summary>
    private static string GetStatus(BsonDocument response)
    {
        if (!response.TryGetValue("ok", out var value))
        {
            throw new Exception("В ответе текущего контейнера отсутствует значение с ключом \"ok\".");
        }

        if (!value.IsString)
        {
            throw new Exception("В ответе текущего контейнера не Int32.");
        }

        return value.AsString;
    }

    /// <summary>
    /// Runs on completion whether or not a step failed. Unsubscribing and nulling worker lets Start
    /// and CanExecute accept a new run. Errors while applying the store's documents go to the error
    /// logger instead of propagating.
    /// </summary>
    private void Worker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs? e)
    {
        worker.DoWork -= Worker_DoWork;
        worker.ProgressChanged -= Worker_ProgressChanged;
        worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;

        worker = null;

        StopCommand().SetLocked(true);

        try
        {
            ICollection<Change> changes = userStore.GetAllDocuments();

            storageService.ApplyChanges(changes);
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex.Message);
        }
    }

    private void Worker_ProgressChanged(object? sender, ProgressChangedEventArgs? e)
    {
        // The percentage is a channel tag, not a percent: 0 means UserState is a StatusInfo2, 1
        // means a string, and any other value is ignored.
        switch (e.ProgressPercentage)
        {
            case 0:
                StatusInfo2 statusInfo = (StatusInfo2)e.UserState;

                // An out-of-range status code would throw here, on the thread that raised the
                // event.
                progressUpdated?.Invoke(stepTitles[statusInfo.GetCode()], statusInfo.GetMessage(), statusInfo.GetDetail());
                break;

            case 1:
                string message = (string)e.UserState;

                statusChanged?.Invoke(message, false);
                break;
        }
    }

    /// <summary>
    /// Marks the step as started, then logs a separator (skipped for the first step), a timestamp,
    /// and the step number plus description; step 2 logs as 3 with stepDescriptions[2].
    /// </summary>
    private void BeginStep(int step)
    {
        worker.ReportProgress(0, new StatusInfo2(step, "Запущен", string.Empty));

        if (step != 0)
        {
            worker.ReportProgress(1, "Переход к следующему шагу.");
        }

        worker.ReportProgress(1, GetTimestamp());

        worker.ReportProgress(1, $"{StringLookup.GetString(-1399419481)}{step + 1}, {stepDescriptions[step]}");
    }

    private static string GetTimestamp()
    {
        // Uses the current culture's default date and time format.
        return $"{DateTime.Now}";
    }

    private void UpdateText()
    {
        // Falls back to a fixed placeholder text when Initialize has not set a session.
        SetText(session != null ? (session.GetValue().GetTooltip() + ".") : "Значение пустое");
    }

    public override Color? GetColor()
    {
        // Null when there is no store or no connection yet, rather than throwing.
        return userStore?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return session.GetValue();
    }

    public IEditorState StartCommand()
    {
        return startCommand;
    }

    private void SetStartCommand(IEditorState state)
    {
        startCommand = state;
    }

    public IEditorState StopCommand()
    {
        return stopCommand;
    }

    private void SetStopCommand(IEditorState state)
    {
        stopCommand = state;
    }

    public string WorkspaceName()
    {
        return session.GetTooltip();
    }

    /// <summary>
    /// Lock-free subscribe: reads the field, combines, and swaps only if the field is unchanged,
    /// retrying otherwise, so concurrent adds are not lost. Combining with a null field yields just
    /// the handler.
    /// </summary>
    public void AddProgressUpdated(TripleCallback handler)
    {
        TripleCallback current = progressUpdated;
        TripleCallback original;
        do
        {
            original = current;
            TripleCallback combined = (TripleCallback)Delegate.Combine(original, handler);
            current = Interlocked.CompareExchange(ref progressUpdated, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Same compare-exchange retry as the add method; removing a handler that is not subscribed
    /// leaves the delegate unchanged.
    /// </summary>
    public void RemoveProgressUpdated(TripleCallback handler)
    {
        TripleCallback current = progressUpdated;
        TripleCallback original;
        do
        {
            original = current;
            TripleCallback remaining = (TripleCallback)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange(ref progressUpdated, remaining, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Same retrying compare-exchange pattern, applied to the log-line event.
    /// </summary>
    public void AddStatusChanged(NamedFlagHandler handler)
    {
        NamedFlagHandler current = statusChanged;
        NamedFlagHandler original;
        do
        {
            original = current;
            NamedFlagHandler combined = (NamedFlagHandler)Delegate.Combine(original, handler);
            current = Interlocked.CompareExchange(ref statusChanged, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Mirrors RemoveProgressUpdated for the log-line event.
    /// </summary>
    public void RemoveStatusChanged(NamedFlagHandler handler)
    {
        NamedFlagHandler current = statusChanged;
        NamedFlagHandler original;
        do
        {
            original = current;
            NamedFlagHandler remaining = (NamedFlagHandler)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange(ref statusChanged, remaining, original);
        }
        while (current != original);
    }

    private void Stop()
    {
        IsActive();
    }
}
