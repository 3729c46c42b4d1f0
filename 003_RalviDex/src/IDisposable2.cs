/// <summary>
/// One Dispose method that does not derive from System.IDisposable, so a using statement rejects
/// this type.
/// </summary>
internal interface IDisposable2 {
    void Dispose();
}
