/// <summary>
/// Holds a scope, session, resolver and key that are fixed at construction and read back only
/// through the four getters; values are stored as given, including null.
/// </summary>
internal sealed class BindingContext
{
	internal BindingContext(EntryKind _scope, ActionFilter _session, ProductVersion _resolver, string _key)
	{
		this.scope = _scope;
		this.session = _session;
		this.resolver = _resolver;
		this.key = _key;
	}

	internal EntryKind GetScope()
	{
		return this.scope;
	}

	internal ActionFilter GetSession()
	{
		return this.session;
	}

	internal ProductVersion GetResolver()
	{
		return this.resolver;
	}

	internal string GetKey()
	{
		return this.key;
	}

	private readonly EntryKind scope;

	private readonly ActionFilter session;

	private readonly ProductVersion resolver;

	private readonly string key;
}
