/*
 * Carries an operation kind with an optional payload, and defines the exception raised when the
 * user aborts. Both kind and payload are set only at construction.
 */
using System;
internal class AbortedByUserException : System.Exception {
    internal AbortedByUserException() : base("Aborted by user request.") {
    }
}
internal class OperationContext {
    private OperationKind kind;
    private readonly object payload;
    /// <summary>
    /// The payload defaults to null when it is omitted.
    /// </summary>
    internal OperationContext(OperationKind kind, object payload = null) {
        this.payload = payload;
        SetKind(kind);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal OperationKind GetKind() {
        return kind;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetKind(OperationKind value) {
        kind = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal object GetPayload() {
        return payload;
    }
}
