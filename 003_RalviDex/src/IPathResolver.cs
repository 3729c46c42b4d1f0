/// <summary>
/// Resolves a relative path against a base path into a ref output. mustExist defaults to false.
/// </summary>
public interface IPathResolver
{
    bool TryResolve(string basePath, string relativePath, ref string resolvedPath, bool mustExist = false);
}
