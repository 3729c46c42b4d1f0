using System;
using System.IO;

/// <summary>
/// The host of the program's hidden script resource (UsageLimit, SyntaxInfoAssist call their
/// functions by hidden names). Neither the resource nor its script engine is in any part, and the
/// hidden code is not rebuilt (README): GetResourceStream finds no resource, and every call into
/// the script host stops with an error naming the function asked for.
/// </summary>
internal static class ResourceHost
{
	private static readonly ScriptHost host = new ScriptHost();

	public static ScriptHost GetScriptHost()
	{
		return host;
	}

	public static Stream GetResourceStream()
	{
		// No part ships the script resource.
		return null;
	}

	internal sealed class ScriptHost
	{
		public object InvokeFunction(Stream script, string name, object[] args)
		{
			return Run(script, name);
		}

		public void InvokeAction(Stream script, string name, object[] args)
		{
			Run(script, name);
		}

		public object Execute(Stream script, string name, object[] args)
		{
			return Run(script, name);
		}

		private static object Run(Stream script, string name)
		{
			throw new NotSupportedException(string.Format("The script resource is not part of this build; '{0}' cannot run.", name));
		}
	}
}
