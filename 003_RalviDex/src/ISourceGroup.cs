using System.Collections.Generic;

internal interface ISourceGroup : IRequestPipeline
{
    /// <summary>
    /// Sources are added as a sequence per call; names are read back as strings.
    /// </summary>
    void AddSources(IEnumerable<IMongoStore> sources);

    IEnumerable<string> SourceNames { get; }
}
