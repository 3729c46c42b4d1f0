/*
 * Hooks the process-wide unhandled-exception and application-exit events, loads dependency
 * assemblies embedded as manifest resources of the entry assembly, and appends timestamped lines
 * to a log file. Resolution builds resource names from the static resourcePrefix, and the log path
 * depends on whether the static settingsProvider is set.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

internal sealed partial class CrashReporter
{
  private readonly IConverterRegistry converterRegistry;
  private static ISettingsProvider settingsProvider;
  private static string resourcePrefix;

  public CrashReporter(IConverterRegistry registry)
  {
    if (registry == null)
      throw new ArgumentNullException("openDocMongoDBForm");

    converterRegistry = registry;
    AppDomain.CurrentDomain.UnhandledException +=
        new UnhandledExceptionEventHandler(OnUnhandledException);
    Application.ApplicationExit += OnApplicationExit;
  }

  public void Start()
  {
    Initialize();
  }

  private static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
  {
    var str = new AssemblyName(e.Name).Name + ".dll";
    try
    {
      var name =
          resourcePrefix + Convert.ToString('.') + str;
      using var manifestResourceStream = Assembly
          .GetEntryAssembly()
          .GetManifestResourceStream(name);

      if (manifestResourceStream != null)
      {
        var buffer = new byte[manifestResourceStream.Length];

        manifestResourceStream.Read(buffer, 0, buffer.Length);

        return Assembly.Load(buffer);
      }
    }
    catch (Exception ex)
    {
      // The failure is logged, then rethrown to the runtime's resolution call.
      WriteLog("Cannot resolve: " + str + ";" + ex.Message);
      throw;
    }
    // Returning null lets the runtime continue its normal failure path when no embedded resource
    // matches.
    return null;
  }

  private static void WriteLog(string text)
  {
    AppendToLog(new StringBuilder().Append(DateTime.Now)
            .Append(":")
            .Append(text).Append("\r\n")
            .ToString());
  }

  private static string AppendToLog(string text)
  {
    string logpath;
    try
    {
      // Without a settings provider the log sits beside the executable with its extension
      // replaced, so app.exe logs to app.log; otherwise the provider's GetDatabaseName result is
      // used as the path.
      logpath = settingsProvider == null
          ? Path
        .ChangeExtension(System.Diagnostics.Process.GetCurrentProcess()
                                                    .MainModule.FileName,
                                                     "log")
          : settingsProvider.GetDatabaseName();
      PathUtil.EnsureDirectoryExists(logpath);
      File.AppendAllText(logpath, text);
    }
    catch
    {
      // Any I/O failure is swallowed so logging never throws; the empty return signals that
      // nothing was written.
      logpath = string.Empty;
    }
    return logpath;
  }
}
