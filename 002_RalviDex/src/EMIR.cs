/*
 * Holds small building blocks for translating parsed T-SQL into BSON values. FunctionCallHandler
 * checks a function call's argument count against the overloads a subclass allows, stores the
 * call, and hands the matched count to TranslateOverload, whose typed accessors read arguments
 * from that stored call. ExprKindChecker answers feature questions by combining an expression kind
 * with a server version. ExecuteStage and ItemProcessor are bindings that copy data from their
 * first object to their second when PushToView runs.
 */
using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MongoDB.Bson;

internal sealed class ExpressionException : Exception
{
    /// <summary>
    /// The caller's message is placed between two looked-up strings, so callers pass only the
    /// varying part.
    /// </summary>
    internal ExpressionException(string message)
        : base(StringLookup.GetString(-1399455483) + message + StringLookup.GetString(-1399454963))
    {
    }
}

internal sealed class ExecuteStage : BindingBase<SourceNode, IKeyCollector>, ICompilable, IHandlePair<SourceNode, IKeyCollector>
{
    public ExecuteStage(SourceNode source, IKeyCollector collector)
        : base(source, collector)
    {
    }

    /// <summary>
    /// Copies the ids reported as inserted by the source node into the collector's keys.
    /// </summary>
    protected override void PushToView()
    {
        GetSecond().SetKeys(GetFirst().GetInsertedIds());
    }
}

internal abstract class FunctionCallHandler
{
    private readonly string name;

    private readonly int[] parameterCounts;

    /// <summary>
    /// Set by each Dispatch before validation, so the accessors below read the call from the most
    /// recent Dispatch and are meaningful only inside TranslateOverload.
    /// </summary>
    private FunctionCall call;

    protected FunctionCallHandler(string name, params int[] parameterCounts)
    {
        this.name = name ?? throw new ArgumentNullException(StringLookup.GetString(-1399772357));
        this.parameterCounts = parameterCounts;
    }

    /// <summary>
    /// Picks the first allowed count equal to the call's argument count. For example, allowed
    /// counts {1, 3} with three arguments give 3; with two arguments no count matches and the error
    /// lists "1", a separator, then "3". With no allowed counts, only a call with zero arguments
    /// passes.
    /// </summary>
    internal BsonValue Dispatch(FunctionCall functionCall)
    {
        call = functionCall ?? throw new ArgumentNullException(StringLookup.GetString(-1399772338));
        int num = -1;
        if (parameterCounts.Length == 0 && functionCall.Parameters.Count == 0)
        {
            num = 0;
        }
        else
        {
            int[] array = parameterCounts;
            foreach (int item in array)
            {
                if (functionCall.Parameters.Count == item)
                {
                    num = item;
                    break;
                }
            }
        }

        if (num == -1)
        {
            // No allowed counts means a zero-argument function, so a different error is raised
            // than the overload list below.
            if (parameterCounts.Length == 0)
            {
                throw new ScriptParseException(FunctionName() + StringLookup.GetString(-1399772335), call);
            }

            string arg = string.Empty;
            int[] array = parameterCounts;
            foreach (int num2 in array)
            {
                // Puts the separator only before the second and later counts, so the list has no
                // leading separator.
                arg = (arg + ((arg.Length != 0) ? StringLookup.GetString(-1399772291) : string.Empty)) + $"{num2}";
            }

            throw new ScriptParseException(FunctionName() + StringLookup.GetString(-1399773056) + arg + StringLookup.GetString(-1399773039), call);
        }

        return TranslateOverload(num);
    }

    /// <summary>
    /// Throws a parse error at the argument when it can't be read as a long; the message gives the
    /// position as index + 1, so index 0 is reported as argument 1.
    /// </summary>
    protected long GetLong(int index)
    {
        long? num = ScalarExpressionExtensions.AsLong(call.Parameters[index]);
        if (!num.HasValue)
        {
            throw new ScriptParseException($"{FunctionName()}{StringLookup.GetString(-1399773010)}{index + 1}{StringLookup.GetString(-1399772998)}", call.Parameters[index]);
        }

        return num.Value;
    }

    /// <summary>
    /// Unlike GetLong, returns null instead of throwing, letting an overload accept optional or
    /// differently typed arguments.
    /// </summary>
    protected long? TryGetLong(int index)
    {
        return ScalarExpressionExtensions.AsLong(call.Parameters[index]);
    }

    protected int GetInt(int index)
    {
        int? num = ScalarExpressionExtensions.AsInt(call.Parameters[index]);
        if (!num.HasValue)
        {
            throw new ScriptParseException($"{FunctionName()}{StringLookup.GetString(-1399773010)}{index + 1}{StringLookup.GetString(-1399772964)}", call.Parameters[index]);
        }

        return num.Value;
    }

    protected int? TryGetInt(int index)
    {
        return ScalarExpressionExtensions.AsInt(call.Parameters[index]);
    }

    /// <summary>
    /// Accepts only string literals; a null result from AsStringLiteral is turned into a parse
    /// error naming the 1-based argument position.
    /// </summary>
    protected string GetString(int index)
    {
        string text = ScalarExpressionExtensions.AsStringLiteral(call.Parameters[index]);
        if (text == null)
        {
            throw new ScriptParseException($"{FunctionName()}{StringLookup.GetString(-1399773010)}{index + 1}{StringLookup.GetString(-1399772938)}", call.Parameters[index]);
        }

        return text;
    }

    protected string TryGetString(int index)
    {
        return ScalarExpressionExtensions.AsStringLiteral(call.Parameters[index]);
    }

    protected Decimal128? TryGetDecimal128(int index)
    {
        return ScalarExpressionExtensions.AsDecimal128(call.Parameters[index]);
    }

    protected Decimal128 GetDecimal128(int index)
    {
        Decimal128? decimal128 = ScalarExpressionExtensions.AsDecimal128(call.Parameters[index]);
        if (!decimal128.HasValue)
        {
            throw new ScriptParseException($"{FunctionName()}{StringLookup.GetString(-1399773010)}{index + 1}{StringLookup.GetString(-1399772998)}", call.Parameters[index]);
        }

        return decimal128.Value;
    }

    internal string FunctionName()
    {
        return name;
    }

    protected abstract BsonValue TranslateOverload(int parameterCount);
}

internal sealed class ContextHolder
{
    private readonly IConverterRegistry converterRegistry;

    public ContextHolder(IConverterRegistry registry)
    {
        converterRegistry = registry ?? throw new ArgumentNullException(StringLookup.GetString(-1399682276));
    }
}

internal sealed class ExprKindChecker
{
    private readonly ServerVersion2 serverVersion;

    private readonly ExprKind kind;

    public ExprKindChecker(ServerVersion2 version, ExprKind exprKind)
    {
        serverVersion = version ?? throw new ArgumentNullException(StringLookup.GetString(-1399410743));
        kind = exprKind;
    }

    /// <summary>
    /// Query kinds depend on IsMajorAtLeast6, Insert, Delete and Update kinds on IsAtLeast100_10,
    /// and any other kind gives false.
    /// </summary>
    public bool IsNullableOrNumeric()
    {
        if (Kind() == ExprKind.Query)
        {
            return Info().IsMajorAtLeast6();
        }

        if (IsNonZeroKind())
        {
            return Info().IsAtLeast100_10();
        }

        return false;
    }

    /// <summary>
    /// Both conditions must hold: the version check and a Query kind.
    /// </summary>
    public bool IsZeroKind()
    {
        if (Info().IsAtLeast4_1())
        {
            return Kind() == ExprKind.Query;
        }

        return false;
    }

    public bool IsTextKind()
    {
        if (Kind() == ExprKind.Query)
        {
            return Info().IsAtLeast3_6();
        }

        return false;
    }

    /// <summary>
    /// Gives false for Query and other kinds outside Insert, Delete and Update, whatever the
    /// version.
    /// </summary>
    public bool IsKindOneToThree()
    {
        if (IsNonZeroKind())
        {
            return Info().IsVersion100_2();
        }

        return false;
    }

    public bool IsIntegerKind()
    {
        if (Kind() == ExprKind.Query)
        {
            return Info().IsMajorAtLeast100();
        }

        return false;
    }

    /// <summary>
    /// Returns true for Insert, Delete and Update. For example, Update fails both inequality tests
    /// only if it were Insert or Delete, so it reaches the Update comparison and returns true;
    /// Query reaches it and returns false.
    /// </summary>
    public bool IsNonZeroKind()
    {
        if (Kind() != ExprKind.Insert && Kind() != ExprKind.Delete)
        {
            return Kind() == ExprKind.Update;
        }

        return true;
    }

    public ServerVersion2 Info()
    {
        return serverVersion;
    }

    public ExprKind Kind()
    {
        return kind;
    }
}

internal sealed class ItemProcessor : BindingBase<IPermissionSet, IPageNameCollection>, IItemHandler, IBindingSource<IPermissionSet, IPageNameCollection>
{
    public ItemProcessor(IPermissionSet permissions, IPageNameCollection names)
        : base(permissions, names)
    {
    }

    /// <summary>
    /// Runs the base step first, then copies the second object's names into the first object's
    /// permissions, the reverse of PushToView.
    /// </summary>
    protected override void OnBeforeResync()
    {
        base.OnBeforeResync();
        GetFirst().SetPermissions(GetSecond().GetNames());
    }

    /// <summary>
    /// Sends permissions to names and denied permissions to aliases, both on the second object.
    /// </summary>
    protected override void PushToView()
    {
        GetSecond().SetNames(GetFirst().GetPermissions());
        GetSecond().SetAliases(GetFirst().GetDeniedPermissions());
    }
}

internal sealed class ErrorSink
{
    private readonly IConverterRegistry converterRegistry;

    /// <summary>
    /// Rejects a null registry at construction, so the field is never null.
    /// </summary>
    public ErrorSink(IConverterRegistry registry)
    {
        converterRegistry = registry ?? throw new ArgumentNullException(StringLookup.GetString(-1399413031));
    }
}
