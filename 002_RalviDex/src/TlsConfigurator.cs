using System.Net;

/// <summary>
/// Turns on TLS 1.2 for web requests, which older framework defaults leave off; called before each download or upload.
/// </summary>
internal static class TlsConfigurator
{
	internal static void ConfigureTls()
	{
		ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
	}
}
