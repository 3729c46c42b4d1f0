/// <summary>
/// Request pipeline configured against a server, reporting readiness and a settable version string.
/// </summary>
internal interface IConfigurable2 : IRequestPipeline {
    void Configure(IServer server);
    bool IsReady();
    string Version();
    void SetVersion(string version);
}
