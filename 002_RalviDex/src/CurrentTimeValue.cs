using MongoDB.Bson;

/// <summary>
/// Fake column Fecha
/// </summary>
internal sealed class CurrentTimeValue : FunctionCallHandler {
    /// <summary>
    /// Init
    /// </summary>
    internal CurrentTimeValue() : base(StringLookup.GetString(-1399772368), System.Array.Empty<int>()) {
    }

    /// <summary>
    /// Every overload gives local time as read at the moment of the call.
    /// </summary>
    protected override BsonValue TranslateOverload(int index) {
        return new BsonDateTime(System.DateTime.Now);
    }
}
