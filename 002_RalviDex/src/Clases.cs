/*
 * Collects several unrelated helpers built on DevExpress bars, the MongoDB BSON library and the
 * T-SQL script parser. They are a one-argument function translator that yields BSON binary data, a
 * typed binding over a bar edit item, a loader that connects to a server, checks its version and
 * gathers its catalogue, and a node dispatcher. The rest are a builder of command text from key
 * and option settings, a streaming 64-byte-block hash, a mapper from T-SQL UPDATE statements to
 * query requests, and a two-way binding between a view and a result grid. The classes share no
 * state; each works only on the objects passed to its constructor or methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using DevExpress.XtraBars;
using MongoDB.Bson;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// Translates a function call whose arity, as passed to the base constructor, is one argument.
/// </summary>
internal sealed class NamedValueBuilder : FunctionCallHandler
{
    internal NamedValueBuilder()
        : base(StringLookup.GetString(-1399771671), new int[] { 1 })
    { }

    /// <summary>
    /// Reads argument 0 as a string, normalizes its name form, wraps it between two fixed fragments
    /// and parses the whole text as BSON binary data; the overload index does not change the
    /// result.
    /// </summary>
    protected override BsonValue TranslateOverload(int indice)
    {
        string cadenaConexion = GetString(0);
        return BsonConverter.ParseBinaryData(StringLookup.GetString(-1399771652) + TextEscaper.NormalizeName(cadenaConexion) + StringLookup.GetString(-1399669886));
    }
}

/// <summary>
/// Exposes a BarEditItem as a typed value holder: caption, hint, enabled state, read-only state and
/// visibility map straight onto the item, and value edits are forwarded to value-changed
/// subscribers.
/// </summary>
internal abstract class BarEditItemBinding<T> : IValueHolder4<T>, IPageFlags
{
    private VisibilityChangedHandler m_manejadorVisibilidad;
    private ResultHandler3<T> m_invocadorEvento;
    private readonly BarEditItem m_control;
    /// <summary>
    /// Nesting counter; while it is above zero, edits caused by SetValue are not reported to
    /// value-changed subscribers.
    /// </summary>
    private int m_evitarCambios;

    protected BarEditItemBinding (BarEditItem control)
    {
        if (control == null)
            throw new ArgumentNullException (StringLookup.GetString(-1399705385));
        m_control = control;
        // Subscribed once for the binding's lifetime; only edits made outside SetValue reach the
        // subscribers.
        m_control.EditValueChanged += (_, _) =>
        {
            if (m_evitarCambios == 0 && m_invocadorEvento != null)
                m_invocadorEvento (this);
        };
    }

    public virtual void SelectAll()
    { }

    public void Reset() 
    { }

    public string GetHint() => m_control.Hint;

    public void SetHint (string valor)
    {
        m_control.Hint = valor;
    }

    public string GetName() => m_control.Caption;

    public void SetName (string valor)
    {
        m_control.Caption = valor;
    }

    public bool IsEnabled() => m_control.Enabled;

    public void SetEnabled (bool valor)
    {
        m_control.Enabled = valor;
    }

    public bool IsHidden() => m_control.Visibility == BarItemVisibility.Always;

    public void SetHidden (bool valor)
    {
        m_control.Visibility = valor ? BarItemVisibility.Always : BarItemVisibility.Never;
        // Visibility subscribers are told after the item has changed, receiving this binding.
        m_manejadorVisibilidad?.Invoke (this);
    }

    public bool IsLocked() => m_control.Edit.ReadOnly;

    public void SetLocked (bool valor)
    {
        m_control.Edit.ReadOnly = valor;
    }

    public void AddHandler (VisibilityChangedHandler manejador)
    {
        m_manejadorVisibilidad += manejador;
    }

    public void RemoveHandler (VisibilityChangedHandler manejador)
    {
        m_manejadorVisibilidad -= manejador;
    }

    /// <summary>
    /// Direct cast of EditValue; a value of another type throws, and so does null when T is a value
    /// type.
    /// </summary>
    public T GetValue() => (T) m_control.EditValue;

    public void SetValue (T valor)
    {
        // A counter rather than a flag, so a nested SetValue from a listener does not re-enable
        // notification early; the finally restores the count even if the assignment throws.
        ++m_evitarCambios;
        try
        {
            m_control.EditValue = valor;
        }
        finally
        {
            --m_evitarCambios;
        }
    }

    protected BarEditItem GetEditItem() => m_control;

    public void AddValueChanged (ResultHandler3<T> manejador)
    {
        m_invocadorEvento += manejador;
    }

    public void RemoveValueChanged (ResultHandler3<T> manejador)
    {
        m_invocadorEvento -= manejador;
    }
}

/// <summary>
/// Connects to the server described by a ServerProfile and gathers its databases, collections,
/// roles and capabilities. Retry shows the connection and validates the server, ResetRetry loads
/// the catalogue into this object's lists, and StopRetry detaches and hides the connection;
/// messages from the connector and loader are relayed to StateHandler subscribers.
/// </summary>
internal sealed class ProjectScriptBuilder : IRetryPolicy
{
    private StateHandler m_manejadorMensaje;
    /// <summary>
    /// True only while Retry runs; CanRetry reports it.
    /// </summary>
    private bool m_enEjecucion;
    private readonly MongoConnector m_consulta;
    private readonly List<NamedReference> m_bases;
    private readonly ServerProfile m_conexion;
    private readonly bool m_base;
    private readonly bool m_colección;
    private readonly List<DocumentQuery> m_colecciones;
    private readonly List<SnapshotRecord> m_roles;
    private ExportSettings2 m_declaraciones;

    internal ProjectScriptBuilder (ServerProfile conexion, bool base_, bool colección)
    {
        m_conexion = conexion ?? throw new ArgumentNullException (StringLookup.GetString(-1399453210));
        m_base = base_;
        m_colección = colección;
        m_consulta = new MongoConnector();
        m_bases = new List<NamedReference>();
        m_colecciones = new List<DocumentQuery>();
        m_roles = new List<SnapshotRecord>();
        m_declaraciones = new ExportSettings2();

        // The profile's options are copied into the connector first; an empty placeholder is then
        // replaced by a fixed default.
        ConnectionSettingsMapper2.ApplyConnectionSettings (conexion.Options, m_consulta);
        if (m_consulta.GetPlaceholder() == string.Empty)
            m_consulta.SetPlaceholder(StringLookup.GetString(-1399710014));
    }

    /// <summary>
    /// The running flag is cleared in finally, so a version or replica check that throws still
    /// leaves CanRetry false.
    /// </summary>
    public void Retry()
    {
        IniciarAsyncOp(true);
        try
        {
            IniciarSync();
        }
        finally
        {
            IniciarAsyncOp(false);
        }
    }

    void IniciarSync()
    {
        m_consulta.AddHandler (new ToggleStateHandler (MiembroIniciarEncargado));
        m_consulta.ClearLogCapture();
        m_consulta.Show();
        // Only versions from 2.6 to 8.2 inclusive pass: 2.4 fails this test (major 2, minor 4 <
        // 6), 8.3 fails the next one, while 2.6 and 8.2 pass both. The connector is hidden before
        // each throw.
        if (m_consulta.GetLayout().Major() < 2 || m_consulta.GetLayout().Major() == 2 && m_consulta.GetLayout().Minor() < 6)
        {
            string mensaje = $"{StringLookup.GetString(-1399453207)}{m_consulta.GetLayout()}{StringLookup.GetString(-1399453192)}" + StringLookup.GetString(-1399453421);
            m_consulta.Hide();
            throw new ResourceException (mensaje);
        }
        if (m_consulta.GetLayout().Major() > 8 || m_consulta.GetLayout().Major() == 8 && m_consulta.GetLayout().Minor() > 2)
        {
            string mensaje = $"{StringLookup.GetString(-1399453207)}{m_consulta.GetLayout()}{StringLookup.GetString(-1399453192)}" + StringLookup.GetString(-1399452016);
            m_consulta.Hide();
            throw new ResourceException (mensaje);
        }
        // Reached only after both version tests pass.
        RevisarEstadoReplica();
    }

    /// <summary>
    /// Each list is cleared before refilling, so a repeated call replaces rather than appends;
    /// loader messages reach the same subscribers as connector messages.
    /// </summary>
    public void ResetRetry()
    {
        ServerInfoLoader2 cargador = new ServerInfoLoader2(m_conexion, m_consulta, m_base, m_colección);
        cargador.Register(new FlagHandler2(MiembroIniciarEncargado));
        cargador.Reset();
        m_declaraciones = cargador.GetCapabilities();
        m_bases.Clear();
        m_bases.AddRange(cargador.GetDatabases());
        m_colecciones.Clear();
        m_colecciones.AddRange(cargador.GetCollections());
        m_roles.Clear();
        m_roles.AddRange(cargador.GetRoles());
        cargador.Unregister(new FlagHandler2(MiembroIniciarEncargado));
        m_consulta.Focus();
    }

    public void StopRetry()
    {
        m_consulta.RemoveHandler(new ToggleStateHandler(MiembroIniciarEncargado));
        m_consulta.Hide();
    }

    /// <summary>
    /// Uses a fresh loader that fetches only database names, leaving the stored lists untouched.
    /// </summary>
    internal IEnumerable<string> GetNames()
    {
        ServerInfoLoader2 cargador = new ServerInfoLoader2(m_conexion, m_consulta, m_base, m_colección);
        cargador.LoadDatabaseNames();
        return cargador.GetDatabases().Select(baseDatos => baseDatos.GetName());
    }

    public void AddRetryState (StateHandler manejador)
    {
        m_manejadorMensaje += manejador;
    }

    public void RemoveRetryState (StateHandler manejador)
    {
        m_manejadorMensaje -= manejador;
    }

    /// <summary>
    /// Runs a command through the connector and rejects the server if an array field of the reply
    /// contains a given string; if the command itself fails, the check is skipped and the server
    /// passes.
    /// </summary>
    void RevisarEstadoReplica()
    {
        BsonDocument documento;
        try
        {
            documento = m_consulta.GetDocument(StringLookup.GetString(-1399717376), StringLookup.GetString(-1399673872));
        }
        catch (Exception)
        {
            return;
        }

        // A missing field or a non-array value also lets the check pass.
        if (documento.IsBsonDocument && documento.AsBsonDocument.TryGetValue(StringLookup.GetString(-1399452126), out BsonValue valor)
            && valor.IsBsonArray && valor.AsBsonArray.Contains((BsonValue)StringLookup.GetString(-1399678888)))
        {
            m_consulta.Hide();
            throw new ImportFailedException();
        }
    }

    void MiembroIniciarEncargado (string mensaje, bool valor)
    {
        m_manejadorMensaje?.Invoke(mensaje, valor);
    }

    public bool CanRetry() => m_enEjecucion;

    void IniciarAsyncOp (bool valor)
    {
        m_enEjecucion = valor;
    }

    internal IPageDetails GetConnection() => m_consulta;

    internal IEnumerable<NamedReference> GetScriptEntries() => m_bases;

    internal IEnumerable<DocumentQuery> GetDependencies() => m_colecciones;

    internal IEnumerable<SnapshotRecord> GetKeys() => m_roles;

    internal ExportSettings2 GetMetadata() => m_declaraciones;
}

/// <summary>
/// Routes a node to the dispatcher by the interface it implements; nodes implementing neither
/// interface are ignored.
/// </summary>
internal sealed class EventDispatcher : IPageMapper
{
    private readonly Dispatcher m_despachador;

    public EventDispatcher (Dispatcher despachador)
    {
        if (despachador == null)
            throw new ArgumentNullException (StringLookup.GetString(-1399414940));
        m_despachador = despachador;
    }

    public void MapRecord (INodeBase nodo, MenuNode menu)
    {
        // Tested first, so a node implementing both interfaces is dispatched only as an editor.
        if (nodo is IUserEditor editor)
        {
            m_despachador.Dispatch(editor);
            return;
        }
        if (nodo is ICollectionHandle coleccion)
            m_despachador.Dispatch(coleccion);
    }
}

internal sealed partial class ContextHolder7
{
    private readonly IConverterRegistry m_registro;

    /// <summary>
    /// A null registry is rejected here, so m_registro is never null afterwards.
    /// </summary>
    public ContextHolder7 (IConverterRegistry registro)
    {
        if (registro == null)
            throw new ArgumentNullException (StringLookup.GetString(-1399413545));
        m_registro = registro;
    }
}

/// <summary>
/// Produces command text on a collection: the key fields become one JSON document and the set
/// options another, each placed between fixed fragments.
/// </summary>
internal sealed class QueryTextBuilder
{
    internal QueryTextBuilder()
    { }

    internal string BuildQuery (QueryState estado, string coleccion, ProductVersion version)
    {
        BsonConverter convertidor = new BsonConverter();
        string filtro = convertidor.ToJson(ToDocument(estado));
        string opciones = convertidor.ToJson(CrearOpciones(estado, version));
        return $"{StringLookup.GetString(-1399774433)}{coleccion}{StringLookup.GetString(-1399448254)}{filtro}{StringLookup.GetString(-1399676856)}{opciones}{StringLookup.GetString(-1399669886)}";
    }

    /// <summary>
    /// Fields keep the order GetKeys yields, which BSON documents preserve.
    /// </summary>
    internal static BsonDocument ToDocument (QueryState estado)
    {
        BsonDocument documento = new BsonDocument();
        foreach (BsonFieldView campo in estado.GetKeys())
            documento.Add(campo.GetName(), campo.GetValue());
        return documento;
    }

    /// <summary>
    /// Adds only options that are set: empty strings, false flags, null weights, absent numbers and
    /// an empty extra document are left out, and some entries also depend on the version.
    /// </summary>
    private static BsonDocument CrearOpciones (QueryState estado, ProductVersion version)
    {
        BsonDocument opciones = new BsonDocument();
        if (estado.GetName() != string.Empty)
            opciones.Add(StringLookup.GetString(-1399710458), estado.GetName());
        if (estado.GetSparse())
            opciones.Add(StringLookup.GetString(-1399448232), true);
        if (estado.GetUnique())
        {
            opciones.Add(StringLookup.GetString(-1399738266), true);
            // Considered only when unique is set, and only for versions where IsAtLeast3 is false.
            if (estado.GetDropDuplicates() && !version.IsAtLeast3())
                opciones.Add(StringLookup.GetString(-1399448215), true);
        }
        if (estado.GetBackground())
            opciones.Add(StringLookup.GetString(-1399448200), true);
        if (estado.GetTextOptions().GetDefaultLanguage() != string.Empty)
            opciones.Add(StringLookup.GetString(-1399450995), estado.GetTextOptions().GetDefaultLanguage());
        if (estado.GetTextOptions().GetLanguageOverride() != string.Empty)
            opciones.Add(StringLookup.GetString(-1399450972), estado.GetTextOptions().GetLanguageOverride());
        if (estado.GetTextOptions().GetWeights() != null)
            opciones.Add(StringLookup.GetString(-1399450948), estado.GetTextOptions().GetWeights());
        // Added only when IsBelow5 holds and a bucket size is present.
        if (version.IsBelow5() && estado.GetBucketSize().HasValue())
            opciones.Add(StringLookup.GetString(-1399450942), estado.GetBucketSize().GetValue());
        if (estado.GetGeoOptions().HasBits())
            opciones.Add(StringLookup.GetString(-1399450925), estado.GetGeoOptions().GetBits());
        if (estado.GetGeoOptions().HasMin())
            opciones.Add(StringLookup.GetString(-1399450906), estado.GetGeoOptions().GetMin());
        if (estado.GetGeoOptions().HasMax())
            opciones.Add(StringLookup.GetString(-1399450904), estado.GetGeoOptions().GetMax());
        // Added only when IsAtLeast3_2 holds and the extra document has at least one element.
        if (version.IsAtLeast3_2() && estado.GetExtraOptions().ElementCount != 0)
            opciones.Add(StringLookup.GetString(-1399450894), estado.GetExtraOptions());
        // Written whenever expiry is enabled, including a seconds value of zero.
        if (estado.GetExpireEnabled())
            opciones.Add(StringLookup.GetString(-1399451120), estado.GetExpireAfterSeconds());
        return opciones;
    }
}

/// <summary>
/// Streaming 128-bit hash: input is gathered into 64-byte blocks, each full block goes to
/// Md5Core.ProcessBlock with the chaining state, and HashFinal passes the partial block and total
/// bit length to Md5Core.FinalizeHash.
/// </summary>
internal sealed class Md5HashAlgorithm : HashAlgorithm
{
    /// <summary>
    /// Holds the m_pendientes bytes that do not yet form a full block.
    /// </summary>
    private byte[] m_bufer;
    private Rect m_estado;
    /// <summary>
    /// Total bytes hashed; multiplied by 8 in HashFinal to give the bit length.
    /// </summary>
    private long m_longitud;
    private int m_pendientes;

    public Md5HashAlgorithm()
    {
        HashSizeValue = 128;
        Initialize();
    }

    public override void Initialize()
    {
        m_bufer = new byte[64];
        m_pendientes = 0;
        m_longitud = 0L;
        // Four-word chaining state kept in the Left, Top, Right and Bottom fields of a Rect.
        m_estado = new Rect { Left = 0x67452301u, Top = 0xEFCDAB89u, Right = 0x98BADCFEu, Bottom = 0x10325476u };
    }

    protected override void HashCore (byte[] datos, int inicio, int cantidad)
    {
        int posicion = inicio;
        // Example: 10 pending bytes plus 100 new gives 110; 54 bytes complete the buffered block,
        // the remaining 56 are under 64, so they are stored and m_pendientes becomes 56.
        int restantes = m_pendientes + cantidad;
        if (restantes >= 64)
        {
            Array.Copy(datos, posicion, m_bufer, m_pendientes, 64 - m_pendientes);
            Md5Core.ProcessBlock(m_bufer, ref m_estado, 0);
            posicion += 64 - m_pendientes;
            restantes -= 64;
            while (restantes >= 64)
            {
                Array.Copy(datos, posicion, m_bufer, 0, 64);
                // Later full blocks are processed straight from the input at posicion.
                Md5Core.ProcessBlock(datos, ref m_estado, posicion);
                restantes -= 64;
                posicion += 64;
            }
            m_pendientes = restantes;
            // The tail goes to the start of the buffer for the next call or for HashFinal.
            Array.Copy(datos, posicion, m_bufer, 0, restantes);
        }
        else
        {
            // Under 64 bytes in total: appended after the pending bytes without processing.
            Array.Copy(datos, posicion, m_bufer, m_pendientes, cantidad);
            m_pendientes = restantes;
        }
        m_longitud += cantidad;
    }

    protected override byte[] HashFinal()
    {
        HashValue = Md5Core.FinalizeHash(m_bufer, 0, m_pendientes, m_estado, m_longitud * 8L);
        return HashValue;
    }
}

/// <summary>
/// Turns a parsed T-SQL UPDATE into a QueryRequest: TableTargetResolver applies the target, each
/// SET assignment becomes a named value and the WHERE clause becomes the filter document.
/// </summary>
internal static class UpdateStatementMapper
{
    internal static NamedItem4 BuildUpdate (StatementInfo sentencia)
    {
        // The statement must be an UpdateStatement; any other type makes the cast throw.
        UpdateSpecification especificacion = ((UpdateStatement)sentencia.GetStatement()).UpdateSpecification;
        QueryRequest consulta = new QueryRequest();
        TableTargetResolver.ApplyTableTarget(especificacion.Target, consulta);
        AgregarAsignaciones(especificacion.SetClauses, consulta);
        WhereClauseConverter convertidor = new WhereClauseConverter(especificacion.WhereClause);
        consulta.SetFilterDocument(convertidor.ToBson());
        return consulta;
    }

    private static void AgregarAsignaciones (IList<SetClause> clausulas, QueryRequest consulta)
    {
        foreach (SetClause clausula in clausulas)
        {
            if (clausula is AssignmentSetClause asignacion)
            {
                // The column's multi-part identifier is joined into one name and the new value
                // converted to BSON; pairs are appended in SET order to the list GetSortFields
                // returns.
                NamedValue2 valor = new NamedValue2(SqlNameHelper.JoinIdentifiersSkippingMatch(asignacion.Column.MultiPartIdentifier, string.Empty), ScalarExpressionExtensions.ToBsonValue(asignacion.NewValue));
                consulta.GetSortFields().Add(valor);
            }
            else
            {
                // Any SET clause other than a column assignment stops the mapping with an error
                // naming its type and carrying the clause.
                throw new ScriptParseException(StringLookup.GetString(-1399771904) + clausula.GetType().Name + StringLookup.GetString(-1399670158), clausula);
            }
        }
    }
}

/// <summary>
/// Two-way binding between a configuration view (first) and a result grid (second): the constructor
/// links editors, PushToView copies first to second, and ApplyViewValues copies second back to
/// first when the first raises its apply notification.
/// </summary>
internal abstract class DualSourceBinding<T0, T1> : BindingBase<T0, T1>, IViewBinding<T0, T1>, IHandlePair<T0, T1>
    where T0 : class, IConfigView
    where T1 : class, IResultGrid
{
    protected DualSourceBinding (T0 vista, T1 resultado) : base(vista, resultado)
    {
        // Subscribed before the editors are bound; OnBeforeResync removes this handler again.
        GetFirst().AddApplyHandler(new NotifyHandler2(ApplyViewValues));
        BindingExtensions3.BindEditor(GetFirst().GetValues(), resultado.FieldList());
        BindingExtensions3.BindEditor(GetFirst().GetSecondPanel(), resultado.ExtraOption());
        BindingExtensions3.BindEditor(GetFirst().GetFirstLabel(), GetSecond().FirstComboValue());
        BindingExtensions3.BindEditor(GetFirst().GetSecondLabel(), GetSecond().SecondComboValue());
        BindingExtensions3.BindEditor(GetFirst().GetThirdPanel(), GetSecond().ListOption());
    }

    protected override void PushToView()
    {
        // Two selector values and the enabled flag go to the second's confirm, cancel and
        // current-user fields; ApplyViewValues reverses the same three mappings.
        GetSecond().ConfirmCommand().SetValue(GetFirst().GetFirstSelector().GetFirstValue());
        GetSecond().CancelCommand().SetValue(GetFirst().GetFirstSelector().GetSecondValue());
        GetSecond().UseCurrentUser(GetFirst().IsEnabled());
    }

    protected override void OnBeforeResync()
    {
        base.OnBeforeResync();
        // Detaches the apply handler after base cleanup, so the first object no longer calls back
        // into this binding.
        GetFirst().RemoveApplyHandler(new NotifyHandler2(ApplyViewValues));
    }

    protected virtual void ApplyViewValues()
    {
        GetFirst().GetFirstSelector().SetFirstValue(GetSecond().ConfirmCommand().GetValue());
        GetFirst().GetFirstSelector().SetSecondValue(GetSecond().CancelCommand().GetValue());
        GetFirst().SetEnabled(GetSecond().UseCurrentUser());
    }
}
