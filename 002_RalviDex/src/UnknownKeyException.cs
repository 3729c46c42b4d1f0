internal sealed class UnknownKeyException : System.Exception {
    /// <summary>
    /// The key is formatted into a looked-up message template.
    /// </summary>
    internal UnknownKeyException(string key) : base(string.Format(StringLookup.GetString(-1399396690), key)) {
    }
}
