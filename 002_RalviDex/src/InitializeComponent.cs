using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal static class LevelConverter
{
	/// <summary>
	/// Built once when the type initializes, in the order Off, Strict, Moderate, from the same
	/// lookups that GetLevelName uses, so it matches what ParseLevel accepts.
	/// </summary>
	private static readonly string[] msg = new string[]
	{
		GetLevelText(ValidationMode.Off),
		GetLevelText(ValidationMode.Strict),
		GetLevelText(ValidationMode.Moderate)
	};

	internal static string GetLevelName(ValidationMode aL)
	{
		// Any value outside the three named members, for example a cast integer, throws
		// ArgumentOutOfRangeException rather than returning a default name.
		return aL switch
		{
			ValidationMode.Off => StringLookup.GetString(-1399440176), 
			ValidationMode.Strict => StringLookup.GetString(-1399440257), 
			ValidationMode.Moderate => StringLookup.GetString(-1399439988), 
			_ => throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399439981), aL, null), 
		};
	}

	/// <summary>
	/// Uses string equality, which is ordinal and case-sensitive, against the same keys as
	/// GetLevelName, so names round-trip exactly; a null or unmatched value throws.
	/// </summary>
	internal static ValidationMode ParseLevel(string value)
	{
		if (value == StringLookup.GetString(-1399440176))
		{
			return ValidationMode.Off;
		}
		if (value == StringLookup.GetString(-1399440257))
		{
			return ValidationMode.Strict;
		}
		if (value == StringLookup.GetString(-1399439988))
		{
			return ValidationMode.Moderate;
		}
		throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399439962), value, null);
	}

	internal static string GetLevelText(ValidationMode mode)
	{
		return GetLevelName(mode);
	}

	internal static ValidationMode ParseLevelText(string value)
	{
		return ParseLevel(value);
	}

	/// <summary>
	/// Returns the shared cached array itself, not a copy, so every caller sees the same instance.
	/// </summary>
	internal static string[] GetLevelNames()
	{
		return msg;
	}
}
internal sealed partial class ContextHolder4
{
	private readonly IConverterRegistry registry;

	public ContextHolder4(IConverterRegistry engine)
	{
		if (engine == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415461));
		}
		registry = engine;
	}
}
internal sealed class MessageHandler2 : IPageMapper
{
	private readonly IAccessor accessor;

	public MessageHandler2(IAccessor accessor)
	{
		if (accessor == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415661));
		}
		this.accessor = accessor;
	}

	public void MapRecord(INodeBase node, MenuNode menu)
	{
		IDocumentEntry entry = ElementHelpers.AsElementNode(node);
		// Only IUserEditor nodes supply their tooltip; every other node passes an empty string, so
		// Access never receives null here.
		string snippet = node is IUserEditor ? node.GetTooltip() : string.Empty;
		accessor.Access(entry, snippet);
	}
}
internal sealed class ProcessHelper
{
	public static bool IsAlreadyRunning()
	{
		using Process process = Process.GetCurrentProcess();
		// Ordinal, case-sensitive substring test on the current process name, not a search of
		// other running processes.
		return process.ProcessName.IndexOf(StringLookup.GetString(-1399411361), StringComparison.Ordinal) != -1;
	}

	public static Version GetProductVersion()
	{
		FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName);
		// Uses the Product* parts of the main module's version resource, which can differ from the
		// assembly version.
		return new Version(versionInfo.ProductMajorPart, versionInfo.ProductMinorPart, versionInfo.ProductBuildPart, versionInfo.ProductPrivatePart);
	}

	public static bool Is64Bit()
	{
		return Environment.Is64BitProcess;
	}

	public static string GetBaseDirectory()
	{
		return AppDomain.CurrentDomain.BaseDirectory;
	}

	public static string GetExceptionText(Exception ex)
	{
		// AggregateException.Handle calls the predicate once per inner exception and rethrows only
		// the ones that return false; AppendException always returns true, so nothing is rethrown
		// and every inner message is appended.
		ExceptionCollector collector = new ExceptionCollector();
		collector.Builder = new StringBuilder();
		if (ex is AggregateException aggregate)
		{
			aggregate.Handle(new Func<Exception, bool>(collector.Collect));
		}
		else
		{
			AppendException(ex, collector.Builder);
		}
		// AppendLine leaves a trailing newline after each message; trimming removes only the last,
		// so messages stay one per line.
		return collector.Builder.ToString().TrimEnd('\r', '\n');
	}

	public static string GetAggregateText(AggregateException ex)
	{
		MessageCollector obj = new MessageCollector();
		obj.Builder = new StringBuilder();
		ex.Handle(new Func<Exception, bool>(obj.Collect));
		return obj.Builder.ToString().TrimEnd('\r', '\n');
	}

	/// <summary>
	/// Returns the first inner exception assignable to T in Handle's order, or null if none match.
	/// </summary>
	public static T FindFirstException<T>(AggregateException ex) where T : Exception
	{
		FirstMatch<T> obj = new FirstMatch<T>();
		obj.Match = null;
		ex.Handle(new Func<Exception, bool>(obj.Capture));
		return obj.Match;
	}

	private static bool AppendException(Exception exception, StringBuilder builder)
	{
		// Nested aggregates recurse through GetAggregateText, and an empty result adds no blank
		// line.
		if (exception is AggregateException ex)
		{
			string text = GetAggregateText(ex);
			if (text != string.Empty)
			{
				builder.AppendLine(text);
			}
		}
		else if (exception.InnerException != null && !exception.Message.StartsWith(exception.InnerException.Message))
		{
			builder.AppendLine(exception.Message + StringLookup.GetString(-1399414113) + exception.InnerException.Message);
		}
		else
		{
			builder.AppendLine(exception.Message);
		}
		return true;
	}

	public static string GetUserEnvironmentVariable(string variable)
	{
		return Environment.GetEnvironmentVariables(EnvironmentVariableTarget.User)[variable] as string;
	}

	/// <summary>
	/// Looks in the user environment first and falls back to the machine environment; a missing key
	/// or non-string value gives null.
	/// </summary>
	public static string GetEnvironmentVariable(string variable)
	{
		object obj = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.User)[variable];
		if (obj is string)
		{
			return (string)obj;
		}
		obj = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine)[variable];
		if (obj is string)
		{
			return (string)obj;
		}
		return null;
	}

	public static string GetMachineEnvironmentVariable(string variable)
	{
		return Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine)[variable] as string;
	}

	/// <summary>
	/// Tries to start the target directly and, on any failure, retries through a platform-specific
	/// program; on platforms other than Windows, Linux and macOS the original exception is
	/// rethrown.
	/// </summary>
	public static void OpenTarget(string url)
	{
		try
		{
			Process.Start(url);
		}
		catch
		{
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				// On Windows the target is rewritten by a substring replacement and passed as part
				// of an argument string, with no console window shown.
				url = url.Replace(StringLookup.GetString(-1399671823), StringLookup.GetString(-1399411347));
				Process.Start(new ProcessStartInfo(StringLookup.GetString(-1399411338), StringLookup.GetString(-1399411336) + url)
				{
					CreateNoWindow = true
				});
			}
			else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
			{
				Process.Start(StringLookup.GetString(-1399414136), url);
			}
			else
			{
				if (!RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
				{
					throw;
				}
				Process.Start(StringLookup.GetString(-1399655145), url);
			}
		}
	}

	private sealed class MessageCollector
	{
		public StringBuilder Builder;

		internal bool Collect(Exception exception)
		{
			return AppendException(exception, Builder);
		}
	}

	private sealed class FirstMatch<T0> where T0 : Exception
	{
		public T0 Match;

		internal bool Capture(Exception exception)
		{
			// Keeps the first match only; later matches are ignored, and returning true keeps
			// Handle from rethrowing.
			if (Match == null && exception is T0 found)
			{
				Match = found;
			}
			return true;
		}
	}

	private sealed class ExceptionCollector
	{
		public StringBuilder Builder;

		internal bool Collect(Exception exception)
		{
			return AppendException(exception, Builder);
		}
	}
}
internal sealed partial class ContextConsumer
{
	private readonly IConverterRegistry registry;

	public ContextConsumer(IConverterRegistry dispatcher)
	{
		if (dispatcher == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399414523));
		}
		registry = dispatcher;
	}
}
public class TextObservable : ObservableValue<string>
{
	/// <summary>
	/// Multicast callback list raised by Fire and cleared by Deactivate.
	/// </summary>
	private Callback mpn;

	public TextObservable()
	{
		SetValue(string.Empty);
	}

	public TextObservable(string message)
	{
		if (message == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399679503));
		}
		SetValue(message);
	}

	public TextObservable(string message, ValueChangedHandler<string> handler)
	{
		if (message == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399679740));
		}
		if (handler == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399679729));
		}
		SetValue(message);
		// The handler is attached only after the initial value is in place.
		AddChangedHandler(handler);
	}

	public void Fire()
	{
		// The null-conditional reads the field once, so a concurrent RemoveHandler cannot null it
		// between the check and the call.
		mpn?.Invoke();
	}

	public override void Deactivate()
	{
		base.Deactivate();
		mpn = null;
	}

	public bool HasText()
	{
		return string.IsNullOrEmpty(GetValue());
	}

	public void AddHandler(Callback action)
	{
		// Lock-free add: builds a combined delegate from a snapshot and swaps it in only if the
		// field still holds that snapshot, retrying when another thread changed it in between.
		Callback action2 = mpn;
		Callback action3;
		do
		{
			action3 = action2;
			Callback value = (Callback)Delegate.Combine(action3, action);
			action2 = Interlocked.CompareExchange(ref mpn, value, action3);
		}
		while ((object)action2 != action3);
	}

	public void RemoveHandler(Callback action)
	{
		Callback action2 = mpn;
		Callback action3;
		do
		{
			action3 = action2;
			// Same compare-and-swap loop as AddHandler; removing a callback that is not in the
			// list leaves the list unchanged.
			Callback value = (Callback)Delegate.Remove(action3, action);
			action2 = Interlocked.CompareExchange(ref mpn, value, action3);
		}
		while ((object)action2 != action3);
	}
}
internal sealed class NamedSetting
{
	private string mpo;

	private string mpp;

	private bool mpq;

	public NamedSetting(string address, string title, bool active = true)
	{
		// Null and empty are both rejected with ArgumentNullException; the setters below do no
		// such check, so later calls can still store empty values.
		if (string.IsNullOrEmpty(address))
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399390709));
		}
		if (string.IsNullOrEmpty(title))
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399390690));
		}
		SetName(address);
		SetValue(title);
		SetEnabled(active);
	}

	internal string GetName()
	{
		return mpo;
	}

	internal void SetName(string value)
	{
		mpo = value;
	}

	internal string GetValue()
	{
		return mpp;
	}

	internal void SetValue(string value)
	{
		mpp = value;
	}

	internal bool IsEnabled()
	{
		return mpq;
	}

	internal void SetEnabled(bool value)
	{
		mpq = value;
	}
}
