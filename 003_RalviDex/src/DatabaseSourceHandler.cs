/// <summary>
/// A role was saved; the argument is its node.
/// </summary>
internal delegate void DatabaseSourceHandler(IDatabaseSource source);
