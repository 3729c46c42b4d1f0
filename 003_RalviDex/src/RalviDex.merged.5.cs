using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Реализует сохранение и загрузку файла конфигурации в формате XML.
/// </summary>
/// <typeparam name="T">Тип конфигурации.</typeparam>
public class FileConfigStore<T> : IItemProvider<T> where T : OptionsBase, new() {
    /// <summary>
    /// Параметры приложения.
    /// </summary>
    private readonly IAppSettings appConsts;

    /// <summary>
    /// Последний созданный экземпляр хранилища.
    /// </summary>
    private static IItemProvider<T> instance;

    /// <summary>
    /// Инициализация нового экземпляра класса с указанием всех необходимых зависимостей (контекст).
    /// </summary>
    public FileConfigStore(IAppSettings appSettings) {
        // The constructor stores itself in a static field, so the most recently constructed store
        // replaces any earlier one.
        if (appSettings == null) {
            throw new ArgumentNullException("appConsts");
        }
        this.appConsts = appSettings;
        // Запоминаем ссылку на экземпляр.
        instance = this;
    }

    /// <summary>
    /// Загружает конфигурацию из файла.
    /// </summary>
    public T GetItem() {
        // Создаем новый объект конфигурации
        T config = Activator.CreateInstance<T>();
        // Запрашиваем имя файла конфигурации
        string path = this.appConsts.ConfigFilePath();
        // OnLoaded is called only for a fresh default object when no file exists. A loaded file
        // does not go through it here.
        if (File.Exists(path)) {
            try {
                // Открываем поток и десериализуем данные
                MemoryStream buffer = new MemoryStream();
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                    fileStream.CopyTo(buffer);
                    // The copy leaves the file stream at its end. Rewinding it lets the serializer
                    // start from the first byte.
                    fileStream.Position = 0L;
                    FileConfigStore<T>.CreateSerializer().SerializeToStream<T>(fileStream, config);
                }
                // Only schema version 3 or later is checked. A checksum mismatch does not fail the
                // load: the first-run date drops to DateTime.MinValue and the config is marked
                // modified.
                if (config.IsSchemaVersion3OrLater() && !FileConfigStore<T>.VerifyChecksum(buffer)) {
                    config.SetFirstRun(DateTime.MinValue);
                    config.SetIsModified(true);
                }
            } catch (Exception ex) {
                // Any failure while reading, deserializing or checking is rethrown with the file
                // path attached, including a malformed checksum trailer that makes Substring
                // throw.
                throw new ConfigLoadException(path, ex);
            }
        } else {
            config.OnLoaded();
        }
        return config;
    }

    /// <summary>
    /// Создает конфигурацию по умолчанию, предварительно сохраняя копию существующего файла.
    /// </summary>
    public T GetDefault() {
        // Запрашиваем имя файла конфигурации
        string path = this.appConsts.ConfigFilePath();
        // Сохраняем копию файла, если это возможно (ошибки игнорируем)
        if (File.Exists(path)) {
            // An existing backup is overwritten, for example "app.config" is copied to
            // "app.config.old". Errors are swallowed so a failed copy never keeps the defaults
            // from being returned.
            try {
                File.Copy(path, path + ".old", true);
            } catch {
                // Не получилось, мы ничего не можем сделать
            }
        }
        // Создаем новый объект конфигурации и возвращаем его
        return Activator.CreateInstance<T>();
    }

    /// <summary>
    /// Сохраняет конфигурацию в файл.
    /// </summary>
    public void SetDefault(T config) {
        // Запрашиваем имя файла конфигурации
        string path = this.appConsts.ConfigFilePath();
        // Создаем директорию при необходимости
        EnvironmentInfo.EnsureDirectoryExists(path);
        // Сериализуем данные и сохраняем в файл
        ObjectSerializer serializer = FileConfigStore<T>.CreateSerializer();
        // The whole file is built in memory first, so the target file is opened and truncated only
        // after serialization has succeeded.
        MemoryStream buffer = new MemoryStream();
        serializer.SerializeToStream(buffer, (IEntityWriter)config);
        // ToArray takes every byte written so far, so the hash covers the serialized body only and
        // never the trailer that follows.
        byte[] hash = FileConfigStore<T>.ComputeHash(buffer.ToArray());
        // The hash goes into an XML comment so the file stays well-formed XML. MD5 yields 16
        // bytes, which is 24 Base64 characters, so the trailer is always 31 bytes.
        string hashComment = string.Format("<!--{0}-->", Convert.ToBase64String(hash));
        byte[] hashBytes = Encoding.UTF8.GetBytes(hashComment);
        // The serializer leaves the position at the end, so the trailer is appended after the
        // body.
        buffer.Write(hashBytes, 0, hashBytes.Length);
        // FileMode.Create truncates an existing file rather than appending to it.
        using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write)) {
            buffer.Position = 0L;
            buffer.WriteTo(fileStream);
            fileStream.Flush();
            fileStream.Close();
        }
    }

    /// <summary>
    /// Создает сериализатор.
    /// </summary>
    private static ObjectSerializer CreateSerializer() {
        return new ObjectSerializer(new StringCipher());
    }

    /// <summary>
    /// Проверяет файл конфигурации.
    /// </summary>
    private static bool VerifyChecksum(MemoryStream memoryStream) {
        bool result;
        // Получаем тело файла без учета хэша
        string text = Encoding.UTF8.GetString(memoryStream.ToArray());
        // The last marker is taken, so XML comments inside the body do not interfere as long as
        // the trailer comes last.
        int num = text.LastIndexOf("<!--", StringComparison.InvariantCulture);
        if (num == -1)
            result = false;
        else {
            // The last three characters are assumed to be "-->". For a 100-character text with the
            // marker at 69, this gives 100 - 69 - 4 - 3 = 24 characters of Base64.
            string text2 = text.Substring(num + "<!--".Length, text.Length - num - "<!--".Length - "-->".Length);
            // The trailer "<!---->" holds no hash and is rejected.
            if (text2 == string.Empty) {
                result = false;
            } else {
                byte[] bytes;
                byte[] base64String;
                try {
                    // The body is re-encoded from the decoded text so it is hashed the same way
                    // SetDefault hashed the bytes it wrote.
                    bytes = Encoding.UTF8.GetBytes(text.Substring(0, num));
                    // Invalid Base64 throws FormatException, which is reported here as a failed
                    // check rather than an error.
                    base64String = Convert.FromBase64String(text2);
                } catch {
                    result = false;
                    return result;
                }
                byte[] bytes2 = FileConfigStore<T>.ComputeHash(bytes);
                // A hash of a different length can never match. Otherwise the first differing byte
                // ends the check.
                if (bytes2.Length != base64String.Length)
                    result = false;
                else {
                    for (int globalStart = 0; globalStart < bytes2.Length; globalStart++) {
                        if (bytes2[globalStart] != base64String[globalStart]) {
                            return false;
                        }
                    }
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Вычисляет хэш по заданным данным.
    /// </summary>
    private static byte[] ComputeHash(byte[] data) {
        // Returns a 16-byte MD5 digest. VerifyChecksum and SetDefault must both use this same
        // method.
        return MD5.Create().ComputeHash(data);
    }
}


/// <summary>
/// Создает форму настроек программы.
/// </summary>
public class DefaultPanelFactory : IContainerProvider {
    /// <summary>
    /// Контейнер зависимостей.
    /// </summary>
    private readonly IDiContainer diContainer;

    /// <summary>
    /// Инициализация нового экземпляра класса с указанием контейнера зависимостей.
    /// </summary>
    public DefaultPanelFactory(IDiContainer container) {
        if (container == null) {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = container;
    }

    /// <summary>
    /// Создает форму настроек программы.
    /// </summary>
    public IEventHost GetContainer() {
        // The state provider is resolved from the container on every call rather than cached.
        return this.diContainer.Resolve<IStateProvider>().GetState();
    }
}

/// <summary>
/// Описывает недавно использовавшиеся окна программы.
/// </summary>
public class WindowInfo {
    /// <summary>
    /// Название окна.
    /// </summary>
    private readonly string title;
    /// <summary>
    /// Описание окна.
    /// </summary>
    private readonly string description;
    /// <summary>
    /// Тип окна.
    /// </summary>
    private readonly string windowType;
    /// <summary>
    /// Объект, который соответствует окну.
    /// </summary>
    private readonly ActionRequest recentWindow;
    /// <summary>
    /// Специфичный для окна цвет.
    /// </summary>
    private readonly Color color;
    /// <summary>
    /// Окно является окном по умолчанию.
    /// </summary>
    private readonly bool isDefault;
    /// <summary>
    /// Инициализация экземпляра класса по указанным данным.
    /// </summary>
    public WindowInfo(string title, string description, string windowType, ActionRequest recentWindow, Color color, bool isDefault) {
        // All four reference arguments are required. The color and the default flag are value
        // types and cannot be null.
        if (title == null) {
            throw new ArgumentNullException("title");
        }
        if (description == null) {
            throw new ArgumentNullException("description");
        }
        if (windowType == null) {
            throw new ArgumentNullException("windowType");
        }
        if (recentWindow == null) {
            throw new ArgumentNullException("recentWindow");
        }
        this.title = title;
        this.description = description;
        this.windowType = windowType;
        this.recentWindow = recentWindow;
        this.color = color;
        this.isDefault = isDefault;
    }
    public string Title {
        get {
            return this.title;
        }
    }
    public string Description {
        get {
            return this.description;
        }
    }
    public string WindowType {
        get {
            return this.windowType;
        }
    }
    public ActionRequest RecentWindow {
        get {
            return this.recentWindow;
        }
    }
    public Color Color {
        get {
            return this.color;
        }
    }
    public bool IsDefault {
        get {
            return this.isDefault;
        }
    }
}
/// <summary>
/// Описывает избранный элемент.
/// </summary>
public class FavoriteItem {
    /// <summary>
    /// Текст избранного элемента.
    /// </summary>
    private string text;
    /// <summary>
    /// Название избранного элемента.
    /// </summary>
    private string favoriteName;
    /// <summary>
    /// Порядок отображения избранного элемента.
    /// </summary>
    private int id;
    /// <summary>
    /// Инициализация нового экземпляра класса по данным конфигурации.
    /// </summary>
    public FavoriteItem(int id, string favoriteName, string text) {
        // Null is rejected only here. The public setters store whatever they are given.
        if (text == null) {
            throw new ArgumentNullException("text");
        }
        if (favoriteName == null) {
            throw new ArgumentNullException("favoriteName");
        }
        this.SetId(id);
        this.SetText(text);
        this.SetFavoriteName(favoriteName);
    }

    /// <summary>
    /// Текст избранного элемента.
    /// </summary>
    public string GetText() {
        return this.text;
    }

    /// <summary>
    /// Текст избранного элемента.
    /// </summary>
    public void SetText(string value) {
        this.text = value;
    }

    /// <summary>
    /// Название избранного элемента.
    /// </summary>
    public string GetFavoriteName() {
        return this.favoriteName;
    }

    /// <summary>
    /// Название избранного элемента.
    /// </summary>
    public void SetFavoriteName(string value) {
        this.favoriteName = value;
    }

    /// <summary>
    /// Порядок отображения избранного элемента.
    /// </summary>
    public int GetId() {
        return this.id;
    }

    /// <summary>
    /// Only code in the same assembly may change the display order.
    /// </summary>
    internal void SetId(int value) {
        this.id = value;
    }

}
/// <summary>
/// Описывает скрипт.
/// </summary>
public class ScriptItem {
    /// <summary>
    /// Текст запроса.
    /// </summary>
    private string text;
    /// <summary>
    /// Порядок отображения скрипта.
    /// </summary>
    private int id;
    /// <summary>
    /// Инициализация нового экземпляра класса по заданному тексту запроса.
    /// </summary>
    public ScriptItem(string text)
        : this(-1, text) {
    }

    /// <summary>
    /// Инициализация нового экземпляра класса по данным конфигурации.
    /// </summary>
    public ScriptItem(int id, string text) {
        // The -1 id from the one-argument constructor marks a script with no order yet.
        // GetDisplayName then gives "Script -1".
        if (text == null) {
            throw new ArgumentNullException("text");
        }
        this.SetId(id);
        this.SetText(text);
    }

    /// <summary>
    /// Текст запроса.
    /// </summary>
    public string GetText() {
        return this.text;
    }

    /// <summary>
    /// Текст запроса.
    /// </summary>
    public void SetText(string value) {
        this.text = value;
    }

    /// <summary>
    /// Название запроса.
    /// </summary>
    public string GetDisplayName() {
        // The name is derived from the id, so changing the id renames the script.
        return string.Format("Script {0}", this.GetId());
    }

    /// <summary>
    /// Порядок отображения запроса.
    /// </summary>
    public int GetId() {
        return this.id;
    }

    internal void SetId(int value) {
        this.id = value;
    }

}
/// <summary>
/// Реализует выполнение скриптов MongoDB.
/// </summary>
public class ScriptRunner2 {
    /// <summary>
    /// Subscribers are added and removed with a compare-and-swap loop instead of a lock.
    /// </summary>
    private FinishedHandler3 finished;
    /// <summary>
    /// Источник потока данных скрипта.
    /// </summary>
    private readonly StreamReader scriptReader;
    /// <summary>
    /// Приемник вывода результатов выполнения.
    /// </summary>
    private readonly StreamWriter outputWriter;
    /// <summary>
    /// Прерывать скрипт при ошибках.
    /// </summary>
    private readonly bool abortOnError;
    /// <summary>
    /// Разбирает код скрипта на отдельные команды.
    /// </summary>
    private readonly IAsyncCommand statementParser;
    /// <summary>
    /// Выполнение команд.
    /// </summary>
    private readonly IValueTransformer statementExecuter;
    /// <summary>
    /// Контролирует состояние отмены операции.
    /// </summary>
    private CancellationToken cancellationToken;
    /// <summary>
    /// Выполняемые команды.
    /// </summary>
    private readonly Queue<string> statements;
    /// <summary>
    /// В очереди есть команды.
    /// </summary>
    private readonly ManualResetEvent statementsAvailable;
    /// <summary>
    /// Очередь команд не переполнена.
    /// </summary>
    private readonly ManualResetEvent queueNotFull;
    /// <summary>
    /// Счетчик количества команд.
    /// </summary>
    private int statementCount;
    /// <summary>
    /// Счетчик количества ошибок.
    /// </summary>
    private int errorCount;
    /// <summary>
    /// Объект синхронизации.
    /// </summary>
    private readonly object syncRoot = new object();

    /// <summary>
    /// Инициализация нового экземпляра класса с указанием контекста.
    /// </summary>
    /// <param name="reader">Источник тела запросов.</param>
    /// <param name="writer">Приемник вывода результата.</param>
    /// <param name="stopOnError">Прерывать скрипт при ошибках.</param>
    /// <param name="parser">Компонент разбора записей.</param>
    /// <param name="executer">Компонент выполнения команд.</param>
    public ScriptRunner2(StreamReader reader, StreamWriter writer, bool stopOnError, IAsyncCommand parser, IValueTransformer executer) {
        if (reader == null) {
            throw new ArgumentNullException("scriptReader");
        }
        if (parser == null) {
            throw new ArgumentNullException("statementParser");
        }
        if (executer == null) {
            throw new ArgumentNullException("statementExecuter");
        }
        this.scriptReader = reader;
        // The writer may be null. Every write below uses ?. so output is optional.
        this.outputWriter = writer;
        this.abortOnError = stopOnError;
        this.statementParser = parser;
        this.statementExecuter = executer;
        this.statements = new Queue<string>();
        // The queue starts empty, so "statements available" starts unset and "queue not full"
        // starts set.
        this.statementsAvailable = new ManualResetEvent(false);
        this.queueNotFull = new ManualResetEvent(true);
    }

    /// <summary>
    /// Запускает скрипт на выполнение.
    /// </summary>
    internal void Run(CancellationToken token) {
        this.cancellationToken = token;
        // This must be called on a thread with a synchronization context, such as the UI thread,
        // or it throws InvalidOperationException. The completion report then runs on that context.
        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        // Counters are reset before the task starts so the report covers this run only.
        this.statementCount = 0;
        this.errorCount = 0;
        // If the token is already cancelled, the task never runs and completes as Canceled.
        Task task = Task.Run(new Action(this.Execute), this.cancellationToken);
        task.ContinueWith(new Action<Task>(this.OnTaskCompleted), scheduler);
    }

    /// <summary>
    /// Выполняет команду.
    /// </summary>
    /// <param name="statement">Текст выполняемой команды.</param>
    private void ExecuteStatement(string statement) {
        // Every attempted statement is counted, including failed ones. The success count is
        // therefore statementCount - errorCount.
        this.statementCount++;
        try {
            string result = this.statementExecuter.TransformValue(statement);
            if (result != string.Empty) {
                this.outputWriter?.Write(result);
            }
        } catch (Exception ex) {
            this.errorCount++;
            // The statement number is 1-based because the counter was incremented before
            // execution.
            this.outputWriter?.WriteLine(string.Format("Statement #{0} failed.\r\nError: {1}", this.statementCount, ex.Message));
            if (this.abortOnError) {
                // This exception escapes Execute, so the task faults and the report shows it as an
                // error.
                throw new ScriptAbortedException();
            }
        }
    }

    /// <summary>
    /// Добавляет команду на выполнение в конец очереди.
    /// </summary>
    private void Enqueue(string statement) {
        // The producer waits outside the lock. Waiting inside it would keep the consumer from
        // dequeuing and releasing it.
        this.queueNotFull.WaitOne();
        lock (this.syncRoot) {
            this.statements.Enqueue(statement);
            // Setting the event under the same lock the consumer uses to Reset it means a new
            // statement can never be missed between the two.
            this.statementsAvailable.Set();
        }
    }

    internal void AddFinished(FinishedHandler3 handler) {
        FinishedHandler3 current = this.finished;
        FinishedHandler3 original;
        // The loop retries when another thread changed the delegate between the read and the swap.
        do {
            original = current;
            FinishedHandler3 combined = (FinishedHandler3)Delegate.Combine(original, handler);
            current = Interlocked.CompareExchange<FinishedHandler3>(ref this.finished, combined, original);
        } while (current != original);
    }

    internal void RemoveFinished(FinishedHandler3 handler) {
        FinishedHandler3 current = this.finished;
        FinishedHandler3 original;
        do {
            original = current;
            FinishedHandler3 remaining = (FinishedHandler3)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange<FinishedHandler3>(ref this.finished, remaining, original);
        } while (current != original);
    }

    /// <summary>
    /// Парсит и выполняет код скрипта.
    /// </summary>
    private void Execute() {
        // The handler is subscribed before parsing starts so no statement raised early is lost.
        this.statementParser.Completed += new CompletedHandler5(this.Enqueue);
        try {
            this.outputWriter?.WriteLine(string.Format("{0}: Started", System.DateTime.Now));

            // The whole script is read into memory. The loop below learns that parsing has ended
            // only by polling IsRunning.
            this.statementParser.ExecuteAsync(this.scriptReader.ReadToEnd(), this.cancellationToken);
            object obj;
            bool flag;
            while (this.statementParser.IsRunning) {
                // Throwing with this same token makes the task end as Canceled, which the report
                // shows as "Aborted".
                this.cancellationToken.ThrowIfCancellationRequested();
                obj = this.syncRoot;
                flag = false;
                string text;
                try {
                    Monitor.Enter(obj, ref flag);
                    // The event is cleared under the lock while the queue is empty, so the next
                    // Enqueue sets it again.
                    if (this.statements.Count == 0) {
                        text = null;
                        this.statementsAvailable.Reset();
                    } else {
                        text = this.statements.Dequeue();
                        // The limit is checked after each dequeue. With 1000 statements still
                        // queued, producers block. With 999, they are released.
                        if (this.statements.Count >= 1000) {
                            this.queueNotFull.Reset();
                        } else {
                            this.queueNotFull.Set();
                        }
                    }
                } finally {
                    if (flag) {
                        Monitor.Exit(obj);
                    }
                }
                if (text != null) {
                    // The statement runs outside the lock so the parser can keep queuing during a
                    // long statement.
                    this.ExecuteStatement(text);
                } else {
                    // The wait is capped at 50 ms so IsRunning and cancellation are rechecked even
                    // when nothing arrives.
                    this.statementsAvailable.WaitOne(50);
                }
            }
            obj = this.syncRoot;
            flag = false;
            try {
                Monitor.Enter(obj, ref flag);
                // After the parser stops, whatever is left in the queue is drained here, and
                // cancellation is still honoured between statements.
                while (this.statements.Count != 0) {
                    this.cancellationToken.ThrowIfCancellationRequested();
                    this.ExecuteStatement(this.statements.Dequeue());
                }
            } finally {
                if (flag) {
                    Monitor.Exit(obj);
                }
            }
            this.outputWriter?.WriteLine(string.Format("{0}: Finished", System.DateTime.Now));
        } finally {
            // Releases any producer still blocked in Enqueue after an error, abort or
            // cancellation.
            this.queueNotFull.Set();
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added at the start.
            this.statementParser.Completed -= new CompletedHandler5(this.Enqueue);
            // The reader is closed however Execute ends.
            this.scriptReader?.Close();
        }
    }

    /// <summary>
    /// Формирует отчет о выполнении скрипта.
    /// </summary>
    private void OnTaskCompleted(Task task) {
        string text;
        bool flag;
        // Cancellation is checked first. A cancelled task carries no exception, so it would
        // otherwise be reported as "Finished".
        if (task.IsCanceled) {
            text = "Aborted";
            flag = true;
        } else {
            flag = task.Exception != null;
            text = (flag ? ProcessHelper.GetAggregateText(task.Exception) : "Finished");
        }
        // For 10 attempted statements with 2 errors, the report reads 8 successful and 2 failed.
        text += string.Format("\r\nSuccessfully executed statements: {0}", this.statementCount - this.errorCount) + string.Format("\r\nFailed statements: {0}", this.errorCount);
        // Subscribers get the text before the writer is closed. The flag is true for an abort, a
        // cancellation or an error.
        this.finished?.Invoke(text, flag);
        this.outputWriter?.WriteLine(text);
        // The runner closes the writer it was given, so the writer cannot be reused after the
        // report.
        this.outputWriter?.Close();
    }


}
/// <summary>
/// Возникает если выполнение скрипта прервано из-за ошибки.
/// </summary>
public class ScriptAbortedException : Exception {
    /// <summary>
    /// Инициализация нового экземпляра класса.
    /// </summary>
    public ScriptAbortedException() : base("Script execution aborted.") {

    }
}
/// <summary>
/// Описывает блок текста.
/// </summary>
public class TextMatch {
    /// <summary>
    /// Блок текста.
    /// </summary>
    private string text;
    /// <summary>
    /// Начальная позиция блока.
    /// </summary>
    private int startPosition;
    /// <summary>
    /// Конечная позиция блока.
    /// </summary>
    private int endPosition;
    /// <summary>
    /// Начальное смещение блока.
    /// </summary>
    private int startOffset;
    /// <summary>
    /// Конечное смещение блока.
    /// </summary>
    private int endOffset;
    /// <summary>
    /// Признак отметки блока.
    /// </summary>
    private bool isMarked;
    /// <summary>
    /// Пользовательские данные.
    /// </summary>
    private object tag;
    /// <summary>
    /// Инициализация экземпляра класса по указанным данным.
    /// </summary>
    /// <param name="startPosition">Начальная позиция.</param>
    /// <param name="endPosition">Конечная позиция.</param>
    /// <param name="startOffset">Начальное смещение.</param>
    /// <param name="endOffset">Конечное смещение.</param>
    public TextMatch(string text, int startPosition, int endPosition, int startOffset, int endOffset) {
        if (text == null) {
            throw new ArgumentNullException("text");
        }
        this.SetText(text);
        this.SetStartPosition(startPosition);
        this.SetEndPosition(endPosition);
        this.SetStartOffset(startOffset);
        this.SetEndOffset(endOffset);
    }

    /// <summary>
    /// Инициализация экземпляра класса по тексту блока и пользовательским данным.
    /// </summary>
    public TextMatch(string text, object tag) {
        if (text == null) {
            throw new ArgumentNullException("text");
        }
        this.SetText(text);
        this.SetStartPosition(0);
        // The end position is inclusive: "abc" spans 0 to 2, and an empty text gives -1.
        this.SetEndPosition(text.Length - 1);
        this.SetStartOffset(0);
        // The end offset is one less than the line count, so text counted as 3 lines gives offsets
        // 0 to 2.
        this.SetEndOffset(TextUtil.CountLines(text) - 1);
        this.SetTag(tag);
    }

    /// <summary>
    /// Текст блока.
    /// </summary>
    public string GetText() {
        return this.text;
    }

    /// <summary>
    /// Текст блока.
    /// </summary>
    private void SetText(string value) {
        this.text = value;
    }

    /// <summary>
    /// Начальная позиция блока.
    /// </summary>
    public int GetStartPosition() {
        return this.startPosition;
    }

    /// <summary>
    /// Начальная позиция блока.
    /// </summary>
    private void SetStartPosition(int value) {
        this.startPosition = value;
    }

    /// <summary>
    /// Конечная позиция блока.
    /// </summary>
    public int GetEndPosition() {
        return this.endPosition;
    }

    /// <summary>
    /// Конечная позиция блока.
    /// </summary>
    private void SetEndPosition(int value) {
        this.endPosition = value;
    }

    /// <summary>
    /// Начальное смещение блока.
    /// </summary>
    public int GetStartOffset() {
        return this.startOffset;
    }

    /// <summary>
    /// Начальное смещение блока.
    /// </summary>
    private void SetStartOffset(int value) {
        this.startOffset = value;
    }

    /// <summary>
    /// Конечное смещение блока.
    /// </summary>
    public int GetEndOffset() {
        return this.endOffset;
    }

    /// <summary>
    /// Конечное смещение блока.
    /// </summary>
    private void SetEndOffset(int value) {
        this.endOffset = value;
    }

    /// <summary>
    /// Признак отметки блока.
    /// </summary>
    public bool GetIsMarked() {
        return this.isMarked;
    }

    /// <summary>
    /// Признак отметки блока.
    /// </summary>
    public void SetIsMarked(bool value) {
        this.isMarked = value;
    }

    /// <summary>
    /// Пользовательские данные.
    /// </summary>
    public object GetTag() {
        return this.tag;
    }

    /// <summary>
    /// Пользовательские данные.
    /// </summary>
    public void SetTag(object value) {
        this.tag = value;
    }
}

/// <summary>
/// Показывает окно информации о продукте и его регистрации.
/// </summary>
internal class RegistrationViewModel : ObservableModelBase, IGroupedItems, IEditorProperties {
    private string displayText;
    private string description;
    private int remainingDays;
    private int trialDays;
    private bool isEnabled;
    private IDocument buyAction;
    private IDocument enterCodeAction;
    /// <summary>
    /// Параметры приложения.
    /// </summary>
    private readonly IAppSettings appConsts;
    /// <summary>
    /// Информация о лицензии.
    /// </summary>
    private readonly AppLicense appLicense;
    /// <summary>
    /// Модель рабочей области.
    /// </summary>
    private readonly IDocumentEditor5 workareaModel;
    /// <summary>
    /// Действие ввода регистрационного кода.
    /// </summary>
    private readonly IStartable enterRegistrationCodeAction;
    /// <summary>
    /// Информация о продукте и его версии.
    /// </summary>
    private readonly IStatusInfo appInfo;
    /// <summary>
    /// Признак того, что пользователю предлагается продление обслуживания.
    /// </summary>
    private bool isRenewal;
    /// <summary>
    /// Описание механизма оплаты.
    /// </summary>
    private const string PaymentInfo = "We accept online payments by Credit Card (Visa, MasterCard, American Express), as well as Bank/Wire Transfer.<br><br>";
    /// <summary>
    /// Подпись.
    /// </summary>
    private const string Signature = "                                                                                                                   Sincerely yours,<br>                                                                                                          Example Tools Team";

    /// <summary>
    /// Инициализация нового экземпляра класса по переданным данным.
    /// </summary>
    public RegistrationViewModel(IAppSettings appSettings, AppLicense license, IDocumentEditor5 editor, IStartable enterCodeStarter, IStatusInfo statusInfo) {
        if (appSettings == null) {
            throw new ArgumentNullException("appConsts");
        }
        if (license == null) {
            throw new ArgumentNullException("appLicense");
        }
        if (editor == null) {
            throw new ArgumentNullException("workareaModel");
        }
        if (enterCodeStarter == null) {
            throw new ArgumentNullException("enterRegistrationCodeAction");
        }
        if (statusInfo == null) {
            throw new ArgumentNullException("appInfo");
        }
        this.appConsts = appSettings;
        this.appLicense = license;
        this.workareaModel = editor;
        this.enterRegistrationCodeAction = enterCodeStarter;
        this.appInfo = statusInfo;
        // Инициализируем переменные
        this.SetIsEnabled(false);
        this.SetDescription(string.Empty);
        // The buy button opens the purchase or renewal page. The second button starts registration
        // code entry.
        this.SetParentNode(new ObservableState(new ActionDelegate(this.OpenPurchasePage)));
        this.SetOwnerNode(new ObservableState(new ActionDelegate(this.EnterRegistrationCode)));
        this.isRenewal = false;
    }

    /// <summary>
    /// Закрывает окно с установленным признаком.
    /// </summary>
    public override void Pause() {
        // The flag is set before Stop so it is already true when the window closes.
        this.SetIsEnabled(true);
        this.Stop();
    }

    /// <summary>
    /// Настраивает окно для демонстрации информации по лицензиям.
    /// </summary>
    protected override void OnStarting() {
        // Базовый метод
        base.OnStarting();
        // The flag is cleared on every start so a renewal state from an earlier showing cannot
        // choose the page the buy button opens.
        this.isRenewal = false;
        // Наименование приложения
        this.SetDisplayText(this.appConsts.ProductDescription());
        this.SetIsEnabled(false);
        // The free-version text appears only when CheckForUpdates() is true and the copy is
        // unregistered. Every other case shows the license status.
        if (this.appConsts.CheckForUpdates() && !this.appLicense.IsRegistered()) {
            // Показываем описание условий бесплатной версии
            this.ShowFreeVersionInfo();
        } else {
            // Формируем информацию о статусе регистрации лицензии
            this.ShowLicenseInfo();
        }
    }

    /// <summary>
    /// Формирует описание бесплатной версии приложения.
    /// </summary>
    private void ShowFreeVersionInfo() {
        // Задаем заголовок и состояние кнопок
        this.Handle.SetName("Accept");
        // In the free-version path Handle is named "Accept" and always open.
        this.Handle.SetIsOpen(true);
        this.GetParentNode().SetName("Buy Professional");
        StringBuilder localStringBuilder = new StringBuilder();
        localStringBuilder.Append("<size=+2><b>Thank you for your choice!</b></size><br><br>");
        if (!this.appLicense.IsEvaluationOver()) {
            localStringBuilder.Append(string.Format("This is fully functional version of {0}.<br>", this.appConsts.ProductDescription()) + "You can use this version as long as you need but the professional features" + string.Format(" will be disabled when the {0} days evalution period is over.<br><br>", this.appConsts.TrialPeriodDays()));
        } else {
            localStringBuilder.Append(string.Format("This is freeware version of {0}.<br>", this.appConsts.ProductDescription()) + string.Format("You can use this version as long as you need but your {0}", this.appConsts.TrialPeriodDays()) + " days evalution period is over and the professional features are not available any more.<br><br>");
        }
        localStringBuilder.Append("After the purchase you will get numerous benefits including all the professional features, priority technical support, free minor and major upgrades during the Maintenance period.<br><br>");
        localStringBuilder.AppendFormat("To place a secure order for our product, push the Buy Professional button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", this.appConsts.PurchaseUrl());
        localStringBuilder.Append(PaymentInfo);
        localStringBuilder.Append("Enjoy our product!<br>");
        localStringBuilder.Append(Signature);
        this.SetDescription(localStringBuilder.ToString());
    }

    /// <summary>
    /// Формирует информацию о статусе регистрации лицензии для отображения пользователю.
    /// </summary>
    private void ShowLicenseInfo() {
        // Handle is open for a registered license that has not expired, or for an unregistered
        // copy whose evaluation is not over. Otherwise it is closed.
        this.Handle.SetIsOpen((this.appLicense.IsRegistered() && !this.appLicense.IsLicenseExpired()) || (!this.appLicense.IsRegistered() && !this.appLicense.IsEvaluationOver()));
        StringBuilder localStringBuilder = new StringBuilder();
        if (!this.appLicense.IsRegistered()) {
            this.SetDisplayText("Unregistered copy");
            // Zero trial days is checked first, so the expired message wins even on the first
            // start of the paid version.
            if (this.appLicense.TrialDaysLeft() == 0) {
                localStringBuilder.Append("<size=+1><b>Your evalution period has expired!</b></size><br><br>");
            } else if (this.workareaModel.CurrentOptions().GetFirstStartOfPaidVersion()) {
                localStringBuilder.Append("<size=+1><b>Thank you for your choice!</b></size><br><br>");
                // Only this branch renames Handle. The other branches keep whatever name it
                // already had.
                this.Handle.SetName(string.Format("Use {0}-days Trial", this.appLicense.TrialPeriodDays()));
            } else {
                localStringBuilder.AppendFormat("<size=+1><b>Thank you for evaluating {0}!</b></size><br><br>", this.appConsts.ProductDescription());
            }
            localStringBuilder.AppendFormat("This is a {0}-days trial version of {1}. To make this trial information go away, you should purchase a software license and register your software. After the purchase you will get numerous benefits including priority technical support, free minor and major upgrades during the Maintenance period.<br><br>", this.appLicense.TrialPeriodDays(), this.appConsts.ProductDescription());
            localStringBuilder.AppendFormat("To place a secure order for our product, push the Buy Now button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", this.appConsts.PurchaseUrl());
            localStringBuilder.Append(PaymentInfo);
            localStringBuilder.Append("Enjoy our product!<br><br>");
            localStringBuilder.Append(Signature);
            // Remaining and total trial days are set only for an unregistered copy, for example 12
            // of 30. The other branches leave earlier values in place.
            this.SetPriority(this.appLicense.TrialDaysLeft());
            this.SetMaxLength(this.appLicense.TrialPeriodDays());
        } else if (this.appLicense.IsLicenseExpired()) {
            localStringBuilder.Append("<size=+1><b>Your license has expired!</b></size><br><br>");
            localStringBuilder.AppendFormat("Your license has expired on {0}. This application was built on {1}. You can't use this version of the application.<br><br>", this.appLicense.RegistrationInfo().ExpirationDate().ToShortDateString(), this.appLicense.BuildDate().ToShortDateString());
            localStringBuilder.Append("To use this version of the software you need to reinitiate your maintenance. Until you reinitiate your maintenance, you will not be able to use this version of the software. Please contact us to purchase the Maintenance option to get technical support and updates.<br><br>");
            localStringBuilder.AppendFormat("To place a secure order for our product, push the Renew Maintenance button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", this.appConsts.MaintenanceUrl());
            localStringBuilder.Append(PaymentInfo);
            localStringBuilder.Append(Signature);
            // Every registered branch sets the renewal flag, so the buy button becomes "Renew
            // Maintenance" and links to the maintenance page.
            this.isRenewal = true;
        } else if (this.appLicense.MaintenanceDaysLeft() == 0) {
            localStringBuilder.Append("<size=+1><b>Your maintenance period has expired!</b></size><br><br>");
            localStringBuilder.AppendFormat("Your maintenance period has expired on {0}. Now you can't use any software update or upgrade. Neither are you entitled to receive technical support. To have your software up-to-date and get technical support, you need to reinitiate your maintenance.<br><br>", this.appLicense.RegistrationInfo().ExpirationDate().ToShortDateString());
            localStringBuilder.Append("Please contact us to purchase the Maintenance option to get technical support and updates.<br><br>");
            localStringBuilder.AppendFormat("To place a secure order for our product, push the Renew Maintenance button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", this.appConsts.MaintenanceUrl());
            localStringBuilder.Append(PaymentInfo);
            localStringBuilder.Append("<br><br>");
            localStringBuilder.Append(Signature);
            this.isRenewal = true;
        } else {
            localStringBuilder.AppendFormat("<size=+1><b>Your maintenance period will expire after {0} day(s).</b></size><br><br>", this.appLicense.MaintenanceDaysLeft());
            localStringBuilder.AppendFormat("Your maintenance period will expire on {0}. After your maintenance expires you will not be able to update your software or get technical support. To protect your investments and have your software up-to-date, you need to renew your maintenance.<br><br>", this.appLicense.RegistrationInfo().ExpirationDate().ToShortDateString());
            localStringBuilder.Append("Please contact us to renew the Maintenance option.<br><br>");
            localStringBuilder.AppendFormat("To place a secure order for our product, push the Renew Maintenance button in this dialog or visit our order web-page at <color=blue>{0}</color>.<br>After the purchase you will receive a confirmation email with the necessary registration information.<br><br>", this.appConsts.MaintenanceUrl());
            localStringBuilder.Append(PaymentInfo);
            localStringBuilder.Append("<br><br>");
            localStringBuilder.Append(Signature);
            this.isRenewal = true;
        }
        this.GetParentNode().SetName(this.isRenewal ? "Renew Maintenance" : "Buy Now");
        this.SetDescription(localStringBuilder.ToString());
    }

    /// <summary>
    /// Запускает ввод регистрационного кода.
    /// </summary>
    private void EnterRegistrationCode() {
        this.enterRegistrationCodeAction.Start();
        // The && conditions bind before ||. The window closes only for a registered license that
        // has not expired, or for a started trial whose evaluation is not over. Otherwise it stays
        // open after code entry.
        if (this.appLicense.IsRegistered() && !this.appLicense.IsLicenseExpired() || this.appLicense.IsTrialStarted() && !this.appLicense.IsEvaluationOver()) {
            this.SetIsEnabled(true);
            this.Stop();
        }
    }

    /// <summary>
    /// Открывает страницу покупки продукта в браузере.
    /// </summary>
    private void OpenPurchasePage() {
        string str2;
        if (this.isRenewal) {
            // Line breaks and spaces are removed from the key before it is appended to the query,
            // so "AB CD\r\nEF" becomes "ABCDEF".
            string str1 = this.workareaModel.CurrentOptions().GetLicenseKey().Replace("\r", "").Replace("\n", "").Replace(" ", "");
            str2 = this.appConsts.MaintenanceUrl() + "?key=" + str1;
        } else {
            str2 = this.appConsts.PurchaseUrl();
        }
        System.Diagnostics.Process.Start(str2);
    }

    /// <summary>
    /// Заголовок окна.
    /// </summary>
    public string GetDisplayText() {
        return this.displayText;
    }

    /// <summary>
    /// Заголовок окна.
    /// </summary>
    private void SetDisplayText(string value) {
        this.displayText = value;
    }

    /// <summary>
    /// Текст с информацией о лицензии.
    /// </summary>
    public string GetDescription() {
        return this.description;
    }

    /// <summary>
    /// Текст с информацией о лицензии.
    /// </summary>
    private void SetDescription(string value) {
        this.description = value;
    }

    /// <summary>
    /// Количество оставшихся дней пробного периода.
    /// </summary>
    public int GetPriority() {
        // Set only while showing an unregistered copy.
        return this.remainingDays;
    }

    /// <summary>
    /// Количество оставшихся дней пробного периода.
    /// </summary>
    private void SetPriority(int value) {
        this.remainingDays = value;
    }

    /// <summary>
    /// Продолжительность пробного периода в днях.
    /// </summary>
    public int GetMaxLength() {
        return this.trialDays;
    }

    /// <summary>
    /// Продолжительность пробного периода в днях.
    /// </summary>
    private void SetMaxLength(int value) {
        this.trialDays = value;
    }

    /// <summary>
    /// True only after Pause, or after code entry left a usable license or trial.
    /// </summary>
    public bool GetIsEnabled() {
        return this.isEnabled;
    }

    private void SetIsEnabled(bool value) {
        this.isEnabled = value;
    }

    /// <summary>
    /// Действие кнопки покупки.
    /// </summary>
    public IDocument GetParentNode() {
        return this.buyAction;
    }

    /// <summary>
    /// Действие кнопки покупки.
    /// </summary>
    private void SetParentNode(IDocument value) {
        this.buyAction = value;
    }

    /// <summary>
    /// Действие кнопки 'Enter Registration Code'.
    /// </summary>
    public IDocument GetOwnerNode() {
        return this.enterCodeAction;
    }

    /// <summary>
    /// Действие кнопки 'Enter Registration Code'.
    /// </summary>
    private void SetOwnerNode(IDocument value) {
        this.enterCodeAction = value;
    }

}
