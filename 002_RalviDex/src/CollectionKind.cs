/// <summary>
/// A collection's kind as the server lists it (its "type" field); a plain collection is the default.
/// </summary>
internal enum CollectionKind : int
{
    Regular = 0,
    TimeSeries = 1,
}

/// <summary>
/// CollectionOptions3's compression setting; only its default is ever held (nothing reads it from
/// the server).
/// </summary>
internal enum CompressionMode : int
{
    None = 0,
}
