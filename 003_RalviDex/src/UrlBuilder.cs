/// <summary>Address of the activation request.</summary>
internal static class UrlBuilder
{
	/// <summary>The activation page's address followed by the given query string.</summary>
	internal static string smethod_1(string query)
	{
		return new ProEdition().ActivationUrl() + query;
	}
}
